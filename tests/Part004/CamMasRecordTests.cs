// Part 004: the rules CamMasRecord (the master record window) applies when a new record is saved:
// the account number range, a taken number moved past the highest one, and the demo-mode limit.
using System;
using System.Collections.Generic;
using XSharp;
using Xunit;
using static XSharp.RT.Functions;
using Zip = ZipCodes.Functions;

namespace Tests.Part004
{
    /// <summary>
    /// Each test builds a Run: a temporary data folder with IVSETSYS and MASTER tables, a master
    /// file seeded with records numbered 1 to n, and message boxes answered automatically with one
    /// value and their texts recorded. A fresh CamMasRecord gets an account number and names put
    /// straight into its boxes, then SaveEdits is called; each test checks the false result, the
    /// messages shown and that the master's record count did not grow. The collection keeps these
    /// tests off the globals other tests share at the same time.
    /// </summary>
    [Collection("work areas")]
    public class CamMasRecordTests
    {
        private sealed class Run : IDisposable
        {
            public readonly DataFolder Data = new DataFolder("IVSETSYS", "MASTER");
            public readonly XUseFile Master;
            public readonly List<string> Messages = new List<string>();
            /// <summary>
            /// Field initializers run before the constructor body, so these hold the demo flag and
            /// setup table from before the Run replaced them, for Dispose to put back.
            /// </summary>
            private readonly bool lDemo = Zip.GLOlDEMO;
            private readonly XUseFile oSetSys = Zip.GLOoIVSETSYS;

            /// <summary>The data folder with master records 1..nRecords; message boxes answered with nAnswer.</summary>
            public Run(int nRecords, int nAnswer)
            {
                Zip.GLOoIVSETSYS = DataFolder.Open("IVSETSYS", "");
                Master = DataFolder.Open("MASTER", "FILE");
                for (int i = 1; i <= nRecords; i++)
                {
                    DataFolder.AddMaster(Master, i, "2", "ANN", "OLDER" + i);
                }
                // Every dialog gets nAnswer as its answer, but only message boxes add their text
                // to Messages.
                VO.GuiTestHooks.AutoAnswer = o =>
                {
                    if (o is VO.GuiTestHooks.MessageBoxRequest m) Messages.Add(m.Text);
                    return nAnswer;
                };
            }

            /// <summary>The window as a new record is entered in it: account number and last name typed.</summary>
            public CamMasRecord NewRecord(int nAccount, string cLast)
            {
                var w = new CamMasRecord(__Usual._NIL);
                w.IvMaster = Master;
                w.EditMode = 0;
                object oTab = __Usual.ToObject(w.TabMas1);
                // The Buffer values are set directly, so no typing or focus events run before
                // SaveEdits.
                IVarPut(__Usual.ToObject(IVarGet(oTab, "AccSLE")), "Buffer", nAccount);
                IVarPut(__Usual.ToObject(IVarGet(oTab, "LNameSLE")), "Buffer", cLast);
                IVarPut(__Usual.ToObject(IVarGet(oTab, "FNameSLE")), "Buffer", "NEW");
                return w;
            }

            public void Dispose()
            {
                // The tables are closed before Data.Dispose deletes the folder; its delete errors
                // are swallowed, so an open file would leave the folder behind without failing the
                // test.
                VO.GuiTestHooks.AutoAnswer = null;
                Zip.GLOlDEMO = lDemo;
                Master.Close();
                Zip.GLOoIVSETSYS.Close();
                Zip.GLOoIVSETSYS = oSetSys;
                Data.Dispose();
            }
        }

        [Fact]
        public void InDemoModeNoRecordIsAddedToAMasterFileOfAHundred()
        {
            // A hundred records reach the demo limit, so the save is refused before any account
            // number check.
            using (var r = new Run(100, 1))
            {
                Zip.GLOlDEMO = true;
                CamMasRecord w = r.NewRecord(101, "NEWMAN");

                Assert.False((bool)w.SaveEdits());
                Assert.Contains("This is a demonstration program that does not allow the addition of any more records.", r.Messages);
                Assert.Equal(100, (int)r.Master.RecCount);
            }
        }

        [Fact]
        public void ATakenAccountNumberIsOfferedAsOnePastTheHighest()
        {
            // The user answers No to the offer: the offered number goes into the account box and
            // nothing is saved.
            using (var r = new Run(5, 7))
            {
                // Records 1 to 5 exist, so 3 is taken and the highest is 5, giving the offer of 6.
                CamMasRecord w = r.NewRecord(3, "NEWMAN");

                Assert.False((bool)w.SaveEdits());
                Assert.Single(r.Messages);
                Assert.StartsWith("File number  3 is either used by another user", r.Messages[0]);
                Assert.EndsWith("save this record with File Number 6?", r.Messages[0]);
                object oTab = __Usual.ToObject(w.TabMas1);
                Assert.Equal(6, (int)IVarGet(__Usual.ToObject(IVarGet(oTab, "AccSLE")), "Buffer"));
                Assert.Equal(5, (int)r.Master.RecCount);
            }
        }

        [Fact]
        public void AnAccountNumberOutOfRangeIsRefused()
        {
            using (var r = new Run(1, 1))
            {
                // Zero lies below the range 1 to 9999999 named in the message, so the save stops
                // at the range check.
                CamMasRecord w = r.NewRecord(0, "NEWMAN");

                Assert.False((bool)w.SaveEdits());
                Assert.Equal(new List<string> { "Invalid account number.  Must be a number from 1 to 9999999." }, r.Messages);
                Assert.Equal(1, (int)r.Master.RecCount);
            }
        }
    }
}
