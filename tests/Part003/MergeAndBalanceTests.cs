// Part 003: the rules the merge and accounting windows rest on: which merge rows are duplicates
// (of a person and address, of an e-mail address), how households are combined, and an account's
// balance worked out from its beginning balance and the receipts and disbursements booked to it.
using System.Collections.Generic;
using XSharp;
using Xunit;
using Data = Tests.Part005.Data;
using Zip = ZipCodes.Functions;

namespace Tests.Part003
{
    /// <summary>
    /// xUnit runs every class in the "work areas" collection one after another, never in parallel;
    /// this matters because these tests replace program-wide globals such as Zip.GLOoIVLETWRK and
    /// Zip.GLOoIVGLACCT.
    /// </summary>
    [Collection("work areas")]
    public class MergeAndBalanceTests
    {
        /// <summary>Runs fPass on a merge file of the rows given (field/value pairs each) and returns the rows left, their field cShow.</summary>
        private static List<string> MergePass(System.Action<XMergeComb> fPass, string cShow, params object[][] aRows)
        {
            var aLeft = new List<string>();
            // All work is done inside a Data scope, and that scope is disposed even when the pass
            // or an assertion throws.
            using (new Data())
            {
                // The merge passes do not take the file as an argument: they read the global
                // Zip.GLOoIVLETWRK. So the global is set here before fPass runs and cleared again
                // afterwards.
                Zip.GLOoIVLETWRK = new XUseFile("IVLET000", "", false, false, 0, false);
                foreach (object[] aRow in aRows)
                {
                    // Each row is a flat list of field name and value pairs. Rows are appended in
                    // the order given, so record n is aRows[n-1].
                    Data.Add(Zip.GLOoIVLETWRK, aRow);
                }
                // XMergeComb is built with NIL. It reaches the rows only through the global set
                // above.
                fPass(new XMergeComb(__Usual._NIL));
                // Every record number from 1 to LastRec is visited, including deleted ones.
                // Records are dropped by their Deleted flag, so the result keeps record order.
                for (uint n = 1; n <= (uint)Zip.GLOoIVLETWRK.LastRec; n++)
                {
                    Zip.GLOoIVLETWRK.GoTo(n);
                    // The value is trimmed because character fields come back padded to their
                    // field width.
                    if (!(bool)Zip.GLOoIVLETWRK.Deleted) aLeft.Add(((string)Zip.GLOoIVLETWRK.FIELDGET(cShow)).Trim());
                }
                // The file is closed and the global set to null, so no open work area is left
                // behind for the next class in the collection.
                Zip.GLOoIVLETWRK.Close();
                Zip.GLOoIVLETWRK = null;
            }
            return aLeft;
        }

        [Fact]
        public void APersonTwiceAtOneAddressIsADuplicateButNotAtAnotherAddressOrAnotherPerson()
        {
            // Rows 1 and 2 have the same FILENUM and POS, and their addresses differ only in case,
            // so row 2 goes. Row 3 has the same FILENUM but a different POS and address. Row 4 has
            // the same address but another FILENUM.
            List<string> aLeft = MergePass(o => o.RemoveDups(), "DESC",
                new object[] { "FILENUM", "      1", "POS", "1", "ADDRESS1", "12 Oak St", "ZIP", "43215", "DESC", "Ann" },
                new object[] { "FILENUM", "      1", "POS", "1", "ADDRESS1", "12 OAK ST", "ZIP", "43215", "DESC", "Ann again" },
                new object[] { "FILENUM", "      1", "POS", "2", "ADDRESS1", "9 Work Rd", "ZIP", "43204", "DESC", "Ann at work" },
                new object[] { "FILENUM", "      2", "POS", "1", "ADDRESS1", "12 Oak St", "ZIP", "43215", "DESC", "Bob" });

            // Of two duplicates, the first is kept, and the rows left stay in record order.
            Assert.Equal(new[] { "Ann", "Ann at work", "Bob" }, aLeft);
        }

        [Fact]
        public void AnEmailAddressMetAgainIsADuplicateWhateverItsCaseAndBlankOnesAreKept()
        {
            // Rows 3 and 4 set no EMAIL1. Both stay, although their blank addresses are equal to
            // each other.
            List<string> aLeft = MergePass(o => o.RemoveEmailDups(), "FILENUM",
                new object[] { "FILENUM", "1", "EMAIL1", "Coles@Example.org" },
                new object[] { "FILENUM", "2", "EMAIL1", "coles@example.org" },
                new object[] { "FILENUM", "3" },
                new object[] { "FILENUM", "4" });

            Assert.Equal(new[] { "1", "3", "4" }, aLeft);
        }

        [Fact]
        public void AHouseholdIsCombinedByLastNameFirstThenByAddress()
        {
            // Every row shares ADDRESS1 and ZIP, so only LASTNAME and KEY set the households
            // apart. ENVNAME is built as greeting, a space, then last name.
            object[] Person(string cFile, string cKey, string cLast, string cGreet) => new object[] {
                "FILENUM", cFile, "KEY", cKey, "LASTNAME", cLast, "GREETING", cGreet, "ENVNAME", cGreet + " " + cLast, "ADDRESS1", "12 Oak St", "ZIP", "43215-1234" };
            // There are two rows with the same last name, one with another last name, and one with
            // KEY "P" and an empty last name.
            object[][] aRows = { Person("1", "I", "Adams", "Ann"), Person("2", "I", "Adams", "Bob"), Person("3", "I", "Cole", "Carl"), Person("4", "P", "", "Acme") };

            // With 1, the two rows that share a last name become one, their greetings joined by
            // "and". The other two rows are left as they were.
            Assert.Equal(new[] { "Ann and Bob", "Carl", "Acme" }, MergePass(o => o.CombineEm(1), "GREETING", aRows));
            // By address alone all three are one household; the first two are named.
            Assert.Equal(new[] { "Ann Adams and Bob Adams", "Acme" }, MergePass(o => o.CombineEm(2), "ENVNAME", aRows));
        }

        [Fact]
        public void ABalanceIsTheBeginningBalanceWithWhatWasBookedToTheAccountBeforeTheDate()
        {
            // The Data scope is given the tables GLA, ROPN and EOPN.
            using (new Data("GLA", "ROPN", "EOPN"))
            {
                __Date D(string c) => XSharp.RT.Functions.CToD(c);
                XUseFile oGla = Data.Open("GLA", "");
                // Code "10" is a prefix of "1000". This is what the petty-cash assertion below
                // relies on.
                Data.Add(oGla, "FCODE", "1000", "FDESC", "Checking", "FCASH", "Y", "FBEGBAL", 5000);
                Data.Add(oGla, "FCODE", "10", "FDESC", "Petty cash", "FCASH", "Y", "FBEGBAL", 70);
                XUseFile oRopn = Data.Open("ROPN", "");
                // FBRANCH must equal Zip.GLOnBRANCHNO for a receipt to count toward the balance.
                Data.Add(oRopn, "ODATE", D("03/01/2024"), "OAMT", 100, "OCCI", "C", "ODR", "1000", "OCR", "4000", "FBRANCH", (int)Zip.GLOnBRANCHNO);
                Data.Add(oRopn, "ODATE", D("05/01/2024"), "OAMT", 1000, "OCCI", "C", "ODR", "1000", "OCR", "4000", "FBRANCH", (int)Zip.GLOnBRANCHNO);
                // another committee's receipt counts for nothing
                Data.Add(oRopn, "ODATE", D("03/02/2024"), "OAMT", 40, "OCCI", "C", "ODR", "1000", "OCR", "4000", "FBRANCH", Zip.GLOnBRANCHNO + 1);
                XUseFile oEopn = Data.Open("EOPN", "");
                // This disbursement credits account 1000 (OCR), so it is subtracted from that
                // account's balance.
                Data.Add(oEopn, "ODATE", D("03/10/2024"), "OAMT", 150, "OCCI", "C", "ODR", "5000", "OCR", "1000", "FBRANCH", (int)Zip.GLOnBRANCHNO);
                // The receipt and disbursement files are closed before any balance is worked out.
                // Only the account file stays open, through the global.
                oRopn.Close();
                oEopn.Close();
                // The global account file is swapped for this test's file, and the finally block
                // puts the old one back.
                XUseFile oOldGla = Zip.GLOoIVGLACCT;
                Zip.GLOoIVGLACCT = oGla;
                try
                {
                    // The code as the files hold it, followed by "~" (BalRecalcWindow, TransRepWin).
                    oGla.GoTo(1);
                    // The code is read from the record rather than typed in, so it carries the
                    // field's padding before the "~".
                    string cChecking = (string)oGla.FIELDGET("FCODE") + "~";
                    oGla.GoTo(2);
                    string cPetty = (string)oGla.FIELDGET("FCODE") + "~";
                    // On 03/01 the receipt dated 03/01 is not yet counted, so only the beginning
                    // balance of 5000 shows.
                    Assert.Equal(5000m, (decimal)(double)Zip.XBalanceCalc(cChecking, D("03/01/2024")));
                    // On 03/11: 5000 + 100 − 150 = 4950. The 40 booked to another branch is left
                    // out.
                    Assert.Equal(4950m, (decimal)(double)Zip.XBalanceCalc(cChecking, D("03/11/2024")));
                    // By 01/01/2025 the receipt of 05/01 has been added too: 4950 + 1000 = 5950.
                    Assert.Equal(5950m, (decimal)(double)Zip.XBalanceCalc(cChecking, D("01/01/2025")));
                    // Petty cash, whose code begins the checking account's, keeps its own balance.
                    Assert.Equal(70m, (decimal)(double)Zip.XBalanceCalc(cPetty, D("01/01/2025")));
                }
                finally
                {
                    Zip.GLOoIVGLACCT = oOldGla;
                    oGla.Close();
                }
            }
        }
    }
}
