// Part 003: Mail Merge, Create New Merge File, Merge Param: the fields chosen there are saved to the
// operator's record and shown chosen when the dialog is opened again.
using System;
using System.Linq;
using solreTor.bBrowser;
using XSharp;
using Xunit;
using Zip = ZipCodes.Functions;

namespace Tests.Part003
{
    public class MergeParamTests
    {
        [Fact]
        public void AllFieldsChosenAndSavedAreChosenWhenMergeParamOpensAgain()
        {
            Func<MergeParamDiag, VO.CheckBox> oAll = d => (VO.CheckBox)__Usual.ToObject(XSharp.RT.Functions.IVarGet(d, "oDCSelectAllCBX"));
            (string cSaved, bool lAllAgain) = SaveAndReopen(null, d =>
            {
                oAll(d).Checked = true;
                d.ButtonClick(new VO.ControlEvent(oAll(d)));
            }, d => (bool)oAll(d).Checked);

            Assert.Equal("ALL", cSaved);
            Assert.True(lAllAgain);
        }

        /// <summary>
        /// Deselect All, then a click on LASTNAME's check (record 7): it is ticked, Save keeps it
        /// with the two Deselect All leaves, and it is ticked when Merge Param opens again.
        /// </summary>
        [Fact]
        public void AFieldsCheckClickedIsSavedAndTickedWhenMergeParamOpensAgain()
        {
            (string cSaved, bool lTickedAgain) = SaveAndReopen(null, d =>
            {
                var oNone = (VO.CheckBox)__Usual.ToObject(XSharp.RT.Functions.IVarGet(d, "DeselectAllCheckBox"));
                oNone.Checked = true;
                d.ButtonClick(new VO.ControlEvent(oNone));
                ClickCheck(d, 7);
            }, d => Ticked(d, 7));

            Assert.Equal("1  2  7", cSaved);
            Assert.True(lTickedAgain);
        }

        /// <summary>
        /// Saved "DEF" (Default), then a click on PREFIX's check (record 4) unticks it: Save keeps
        /// the list without it (not "DEF": Default ticks GLOnMRGLEN rows, not EMAIL2 as well) and
        /// it is unticked when Merge Param opens again.
        /// </summary>
        [Fact]
        public void AFieldUntickedFromTheDefaultStaysUntickedWhenMergeParamOpensAgain()
        {
            (string cSaved, bool lTickedAgain) = SaveAndReopen("DEF", d => ClickCheck(d, 4), d => Ticked(d, 4));

            Assert.StartsWith("1  2  3  5", cSaved);
            Assert.False(lTickedAgain);
        }

        /// <summary>
        /// Opens Merge Param from Create New Merge File (the operator's F43MERGE1 set to cBefore
        /// first, unless null), makes the choice, saves, and opens it again: the F43MERGE1 saved and
        /// what lAgain reads from the dialog opened again.
        /// </summary>
        private static (string, bool) SaveAndReopen(string cBefore, Action<MergeParamDiag> choose, Func<MergeParamDiag, bool> lAgain)
        {
            int nOpened = 0;
            bool lRead = false;
            string cSaved = null;
            Part008.StartTests.ChooseCommands(null, oRequest =>
            {
                if (!(oRequest is MergeParamDiag d)) return 1;
                if (nOpened++ > 0) { lRead = lAgain(d); return 2; }
                choose(d);
                d.PBSave();
                cSaved = ((string)Zip.GLOoIVOPERID.FIELDGET("F43MERGE1")).Trim();
                return 1;
            }, (nID, aOpened) =>
            {
                MergeNewWindow oWin = aOpened.OfType<MergeNewWindow>().Single();
                if (cBefore != null)
                {
                    Zip.GLOoIVOPERID.GoTo(Zip.GLOnUSERRECN);
                    Zip.GLOoIVOPERID.FIELDPUT("F43MERGE1", cBefore);
                }
                oWin.PBMergeParam();
                oWin.PBMergeParam();
            }, 13515);
            return (cSaved, lRead);
        }

        /// <summary>A click (WM_LBUTTONDOWN) on the check of the field of record nRec.</summary>
        private static unsafe void ClickCheck(MergeParamDiag d, int nRec)
        {
            var oGrid = (bBrowser)__Usual.ToObject(XSharp.RT.Functions.IVarGet(d, "oDCbMergeFields"));
            VO._winRECT rc;
            Assert.True(oGrid.GetCellRect(1, __Usual._NIL, nRec, &rc));
            oGrid.Dispatch(new VO.Event(__Usual._NIL, 0x0201u, 0u, (((rc.top + rc.bottom) / 2) << 16) | ((rc.left + rc.right) / 2), oGrid));
        }

        /// <summary>Whether the field of record nRec is ticked.</summary>
        private static bool Ticked(MergeParamDiag d, int nRec)
        {
            ((bBrowser)__Usual.ToObject(XSharp.RT.Functions.IVarGet(d, "oDCbMergeFields"))).GoTo(nRec);
            return XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(d, "oCheckColumn")), "Value") == true;
        }
    }
}
