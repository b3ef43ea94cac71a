/*
 * Builds a fixed table that pairs upper-case full first names with their common short forms and
 * returns it as an X# array of two-element rows. The one method fills the table row by row with
 * AAdd. Only when nSort is 2 does it sort the table by the nickname column before handing it back.
 * Nothing is cached or shared between calls: every call allocates and fills a fresh array, so
 * calls need no particular order, and each call repeats the full build. The static import of the
 * runtime's Functions is what lets AAdd and ASort be called here without a class prefix.
 */
using XSharp;
using static XSharp.RT.Functions;

namespace ZipCodes
{
    public static partial class Functions
    {

        /// <summary>
        /// Returns a new array of two-element rows, each holding a full first name at index 1 and a
        /// nickname at index 2, both in upper case. Each call builds a fresh array, so callers may
        /// change or sort the result without affecting later calls.
        /// </summary>
        public static __Array XNickName(byte nSort)
        {
            // aNennnamen is the only local, and it is both the table being built and the return
            // value. When nSort is 2, ASort rearranges this same array in place rather than
            // producing a new one.
            __Array aNennnamen;

            // Start empty and grow with AAdd, so a row can be added or removed anywhere in the
            // list without keeping a length count in step.
            aNennnamen = new __Array(new __Usual[0]);
            // Rows go in roughly by full name. Lookups cannot assume strict order by either
            // column, because some rows break it (DAN follows DANIEL) and nSort 2 reorders
            // everything.
            AAdd(aNennnamen, new __Array(new __Usual[] { "ALAN", "AL" }));
            // ALAN and the six rows from here through ALLEN all share the nickname AL, so looking
            // up AL in the second column yields seven full names rather than one.
            AAdd(aNennnamen, new __Array(new __Usual[] { "ALBERT", "AL" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "ALBERTO", "AL" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "ALEXANDER", "ALEX" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "ALFRED", "AL" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "ALFREDO", "AL" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "ALLAN", "AL" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "ALLEN", "AL" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "ANDREW", "ANDY" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "ANTHONY", "TONY" }));
            // TONY is shared by ANTHONY and ANTONIO, another case where one nickname leads back to
            // more than one full name.
            AAdd(aNennnamen, new __Array(new __Usual[] { "ANTONIO", "TONY" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "ARTHUR", "ART" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "BARBARA", "BARB" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "BENJAMIN", "BEN" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "BERNARD", "BERNIE" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "BEVERLY", "BEV" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "BONITA", "BONNIE" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "BRADLEY", "BRAD" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "CALVIN", "CAL" }));
            // CATHERINE maps to CATHY, while the KATHERINE, KATHLEEN and KATHRYN rows use KATHY.
            // Because the strings differ, an exact match on one spelling never reaches the other
            // group.
            AAdd(aNennnamen, new __Array(new __Usual[] { "CATHERINE", "CATHY" }));
            // A full name may have several nicknames, each on its own row with the full name
            // repeated. CHARLES has two rows here, ELIZABETH four and WILLIAM five. Code that
            // matches both ways has to look at every row, not stop at the first hit.
            AAdd(aNennnamen, new __Array(new __Usual[] { "CHARLES", "CHARLIE" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "CHARLES", "CHUCK" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "CHRISTIAN", "CHRIS" }));
            // CHRIS ends both this row and the CHRISTIAN row above, so a nickname lookup for CHRIS
            // returns two full names.
            AAdd(aNennnamen, new __Array(new __Usual[] { "CHRISTOPHER", "CHRIS" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "CLAYTON", "CLAY" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "CLIFFORD", "CLIFF" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "CLINTON", "CLINT" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "CONSTANCE", "CONNIE" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "CURTIS", "CURT" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "CYNTHIA", "CINDY" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "DANIEL", "DAN" }));
            // DANNY sits in the nickname column here and again under DAN just below, so the same
            // nickname can come back paired with different full names.
            AAdd(aNennnamen, new __Array(new __Usual[] { "DANIEL", "DANNY" }));
            // A nickname also appears here as a full name, which lets DAN link to DANNY in one
            // step. Matching does not have to chain rows to get from DANIEL through DAN.
            AAdd(aNennnamen, new __Array(new __Usual[] { "DAN", "DANNY" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "DAVID", "DAVE" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "DEBORAH", "DEBBIE" }));
            // DEBBIE is the nickname for both DEBORAH and DEBRA.
            AAdd(aNennnamen, new __Array(new __Usual[] { "DEBRA", "DEBBIE" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "DENNIS", "DENNY" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "DONALD", "DON" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "DONALD", "DONNIE" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "DOROTHY", "DOT" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "DOUGLAS", "DOUG" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "EDGAR", "ED" }));
            // ED serves three full names: EDGAR, EDWARD and EDWIN.
            AAdd(aNennnamen, new __Array(new __Usual[] { "EDWARD", "ED" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "EDWIN", "ED" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "ELIZABETH", "BETSY" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "ELIZABETH", "BETTY" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "ELIZABETH", "LIZ" }));
            // PEGGY belongs to ELIZABETH here, while MARGARET further down gets PEG; as separate
            // strings they do not match each other.
            AAdd(aNennnamen, new __Array(new __Usual[] { "ELIZABETH", "PEGGY" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "ERNEST", "ERNIE" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "EUGENE", "GENE" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "EVERETT", "EV" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "FRANCES", "FRAN" }));
            // FRANK, not FRAN, is the nickname of FRANCIS, and FRANCISCO and FRANKLIN share it;
            // FRANCES on the row above gets FRAN. Names that differ by one letter can have
            // different nicknames, so matches must use the whole string.
            AAdd(aNennnamen, new __Array(new __Usual[] { "FRANCIS", "FRANK" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "FRANCISCO", "FRANK" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "FRANKLIN", "FRANK" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "FREDERICK", "FRED" }));
            // RICK appears here under FREDERICK and again under RICHARD, so a reverse lookup for
            // RICK returns two unrelated full names.
            AAdd(aNennnamen, new __Array(new __Usual[] { "FREDERICK", "RICK" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "GERALD", "JERRY" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "GILBERT", "GIL" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "GORDON", "GORDIE" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "GREGORY", "GREG" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "GWENDOLYN", "GWEN" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "HAROLD", "HARRY" }));
            // HAL comes after HARRY, so the rows for one full name are not ordered by nickname
            // either. Code must not assume the nicknames of a name arrive alphabetically.
            AAdd(aNennnamen, new __Array(new __Usual[] { "HAROLD", "HAL" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "HENRY", "HANK" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "HERBERT", "HERB" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "HERMAN", "HERM" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "JACQUELINE", "JACKIE" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "JACOB", "JAKE" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "JAMES", "JIM" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "JAMES", "JIMMY" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "JEFFERY", "JEFF" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "JENNIFER", "JEN" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "JENNIFER", "JENNIE" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "JENNIFER", "JENNY" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "JESSICA", "JESS" }));
            // JACK is the only short form given for JOHN; no row maps JOHN to any other nickname.
            AAdd(aNennnamen, new __Array(new __Usual[] { "JOHN", "JACK" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "JONATHAN", "JON" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "JOSE", "JOE" }));
            // JOE pairs with both JOSE and JOSEPH, while JOEY belongs to JOSEPH alone.
            AAdd(aNennnamen, new __Array(new __Usual[] { "JOSEPH", "JOE" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "JOSEPH", "JOEY" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "JOSEPHINE", "JO" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "JOSHUA", "JOSH" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "JUDITH", "JUDY" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "JULIA", "JULIE" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "KATHERINE", "KATHY" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "KATHERINE", "KATE" }));
            // KATHERINE has three rows. KATE is also used by KATHLEEN, and KATHY by KATHLEEN and
            // KATHRYN, so these three full names overlap on more than one nickname.
            AAdd(aNennnamen, new __Array(new __Usual[] { "KATHERINE", "KATIE" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "KATHLEEN", "KATE" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "KATHLEEN", "KATHY" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "KATHRYN", "KATHY" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "KENNETH", "KEN" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "KIMBERLY", "KIM" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "LAURA", "LAURIE" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "LAWRENCE", "LARRY" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "LEONARD", "LEN" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "LESLIE", "LES" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "LEWIS", "LEW" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "LOUIS", "LOU" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "MARGARET", "PEG" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "MARTIN", "MARTY" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "MARVIN", "MARV" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "MATTHEW", "MATT" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "MAURICE", "MAURY" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "MELVIN", "MEL" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "MICHAEL", "MIKE" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "MICHEAL", "MIKE" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "MICHELLE", "SHELLY" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "MILTON", "MILT" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "MITCHELL", "MITCH" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "NANCY", "NAN" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "NATHAN", "NATE" }));
            // NATE is shared by NATHAN and NATHANIEL. NATHAN is also a prefix of NATHANIEL, so
            // comparing only leading letters would blur the two full names.
            AAdd(aNennnamen, new __Array(new __Usual[] { "NATHANIEL", "NATE" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "NICHOLAS", "NICK" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "NORMAN", "NORM" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "PAMELA", "PAM" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "PATRICIA", "PAT" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "PATRICIA", "PATSY" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "PATRICIA", "TRISH" }));
            // PAT is shared by PATRICIA and PATRICK, so the nickname column alone cannot tell
            // which of the two was meant.
            AAdd(aNennnamen, new __Array(new __Usual[] { "PATRICK", "PAT" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "PEDRO", "PETE" }));
            // PETE links PEDRO and PETER.
            AAdd(aNennnamen, new __Array(new __Usual[] { "PETER", "PETE" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "PHILIP", "PHIL" }));
            // PHIL links PHILIP and PHILLIP, two spellings that meet only through their shared
            // nickname.
            AAdd(aNennnamen, new __Array(new __Usual[] { "PHILLIP", "PHIL" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "PHYLLIS", "PHYL" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "RANDALL", "RANDY" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "RAYMOND", "RAY" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "REBECCA", "BECKY" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "REGINALD", "REGGIE" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "RICHARD", "RICK" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "RICHARD", "RIC" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "RICHARD", "DICK" }));
            // RICHARD has four rows: RICK, RIC, DICK and RICH.
            AAdd(aNennnamen, new __Array(new __Usual[] { "RICHARD", "RICH" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "ROBERT", "BOB" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "ROBERT", "ROB" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "ROBERT", "BOBBY" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "ROBERT", "ROBBY" }));
            // BOB links ROBERT and ROBERTO, while ROB, BOBBY and ROBBY belong only to ROBERT.
            AAdd(aNennnamen, new __Array(new __Usual[] { "ROBERTO", "BOB" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "RODNEY", "ROD" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "RONALD", "RON" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "RUSSELL", "RUSS" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "SAMUEL", "SAM" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "SERGIO", "SERGE" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "STANLEY", "STAN" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "STEPHEN", "STEVE" }));
            // STEVE links STEPHEN and STEVEN in the same way.
            AAdd(aNennnamen, new __Array(new __Usual[] { "STEVEN", "STEVE" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "SUSAN", "SUE" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "SUZANNE", "SUZY" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "TERENCE", "TERRY" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "TERESA", "TERRY" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "TERRANCE", "TERRY" }));
            // TERRY is the nickname of four full names: TERENCE, TERESA, TERRANCE and TERRENCE.
            AAdd(aNennnamen, new __Array(new __Usual[] { "TERRENCE", "TERRY" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "THEODORE", "TED" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "THOMAS", "TOM" }));
            // THOM sits beside TOM as a second short form of THOMAS, so expanding THOMAS means
            // collecting both rows.
            AAdd(aNennnamen, new __Array(new __Usual[] { "THOMAS", "THOM" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "TYLER", "TY" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "VERNON", "VERN" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "VICTOR", "VIC" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "VICTORIA", "VICKIE" }));
            // VICKIE and VICKY each have their own row. A comparison of whole strings treats the
            // two spellings as different nicknames, so a single row would not match the other
            // spelling.
            AAdd(aNennnamen, new __Array(new __Usual[] { "VICTORIA", "VICKY" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "VINCENT", "VINCE" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "WALLACE", "WALLY" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "WALTER", "WALT" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "WESLEY", "WES" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "WILLIAM", "BILL" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "WILLIAM", "BILLY" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "WILLIAM", "WILL" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "WILLIAM", "WILLY" }));
            AAdd(aNennnamen, new __Array(new __Usual[] { "WILLIAM", "WILLIE" }));
            // This is the last row. With it the table holds 170 rows, each built as a new
            // two-element array, so every call creates 170 row arrays plus the outer one. With
            // nSort 2, the code block compares only the nickname. Rows that share a nickname, such
            // as the seven AL rows, therefore get no order from it relative to each other.
            AAdd(aNennnamen, new __Array(new __Usual[] { "ZACHARY", "ZACK" }));

            // Only 2 triggers sorting. Ordering by full name has no branch, so callers wanting
            // that rely on the insertion order.
            if (nSort == 2)
            {
                // The code block compares element 2 of each row. X# arrays are 1-based, so element
                // 2 is the nickname. The string argument is the code block's source text, kept
                // alongside the compiled delegate.
                ASort(aNennnamen, __Usual._NIL, __Usual._NIL,
                    new __Usual((object)new CodeBlock2(
                        new TwoArgDelegate<__Usual, __Usual, __Usual>((x, y) => x[1] < y[1]),
                        " { |x,y| x[2] < y[2] }")));
            }

            // The caller receives the array itself. Nothing else keeps a reference to it.
            return aNennnamen;
        }
    }
}
