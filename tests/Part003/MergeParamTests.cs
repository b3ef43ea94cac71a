// Part 003: Mail Merge, Create New Merge File, Merge Param: the fields chosen there are saved to the
// operator's record and shown chosen when the dialog is opened again.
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
            int nOpened = 0;
            bool lAllAgain = false;
            string cSaved = null;
            Part008.StartTests.ChooseCommands(null, oRequest =>
            {
                if (!(oRequest is MergeParamDiag d)) return 1;
                var oAll = (VO.CheckBox)__Usual.ToObject(XSharp.RT.Functions.IVarGet(d, "oDCSelectAllCBX"));
                if (nOpened++ > 0) { lAllAgain = (bool)oAll.Checked; return 2; }
                oAll.Checked = true;
                d.ButtonClick(new VO.ControlEvent(oAll));
                d.PBSave();
                cSaved = ((string)Zip.GLOoIVOPERID.FIELDGET("F43MERGE1")).Substring(0, 3);
                return 1;
            }, (nID, aOpened) =>
            {
                MergeNewWindow oWin = aOpened.OfType<MergeNewWindow>().Single();
                oWin.PBMergeParam();
                oWin.PBMergeParam();
            }, 13515);

            Assert.Equal("ALL", cSaved);
            Assert.True(lAllAgain);
        }

        /// <summary>
        /// Deselect All, then a click on LASTNAME's check (record 7): it is ticked, Save keeps it
        /// with the two Deselect All leaves, and it is ticked when Merge Param opens again.
        /// </summary>
        [Fact]
        public unsafe void AFieldsCheckClickedIsSavedAndTickedWhenMergeParamOpensAgain()
        {
            int nOpened = 0;
            bool lTickedAgain = false;
            string cSaved = null;
            Part008.StartTests.ChooseCommands(null, oRequest =>
            {
                if (!(oRequest is MergeParamDiag d)) return 1;
                var oGrid = (bBrowser)__Usual.ToObject(XSharp.RT.Functions.IVarGet(d, "oDCbMergeFields"));
                var oCheck = (bCheckColumn)__Usual.ToObject(XSharp.RT.Functions.IVarGet(d, "oCheckColumn"));
                if (nOpened++ > 0) { oGrid.GoTo(7); lTickedAgain = XSharp.RT.Functions.IVarGet(oCheck, "Value") == true; return 2; }
                var oNone = (VO.CheckBox)__Usual.ToObject(XSharp.RT.Functions.IVarGet(d, "DeselectAllCheckBox"));
                oNone.Checked = true;
                d.ButtonClick(new VO.ControlEvent(oNone));
                VO._winRECT rc;
                Assert.True(oGrid.GetCellRect(1, __Usual._NIL, 7, &rc));
                oGrid.Dispatch(new VO.Event(__Usual._NIL, 0x0201u, 0u, (((rc.top + rc.bottom) / 2) << 16) | ((rc.left + rc.right) / 2), oGrid));    // WM_LBUTTONDOWN
                d.PBSave();
                cSaved = ((string)Zip.GLOoIVOPERID.FIELDGET("F43MERGE1")).Trim();
                return 1;
            }, (nID, aOpened) =>
            {
                MergeNewWindow oWin = aOpened.OfType<MergeNewWindow>().Single();
                oWin.PBMergeParam();
                oWin.PBMergeParam();
            }, 13515);

            Assert.Equal("1  2  7", cSaved);
            Assert.True(lTickedAgain);
        }

        /// <summary>
        /// Saved "DEF" (Default), then a click on PREFIX's check (record 4) unticks it: Save keeps
        /// the list without it (not "DEF": Default ticks GLOnMRGLEN rows, not EMAIL2 as well) and
        /// it is unticked when Merge Param opens again.
        /// </summary>
        [Fact]
        public unsafe void AFieldUntickedFromTheDefaultStaysUntickedWhenMergeParamOpensAgain()
        {
            int nOpened = 0;
            bool lTickedAgain = true;
            string cSaved = null;
            Part008.StartTests.ChooseCommands(null, oRequest =>
            {
                if (!(oRequest is MergeParamDiag d)) return 1;
                var oGrid = (bBrowser)__Usual.ToObject(XSharp.RT.Functions.IVarGet(d, "oDCbMergeFields"));
                var oCheck = (bCheckColumn)__Usual.ToObject(XSharp.RT.Functions.IVarGet(d, "oCheckColumn"));
                if (nOpened++ > 0) { oGrid.GoTo(4); lTickedAgain = XSharp.RT.Functions.IVarGet(oCheck, "Value") == true; return 2; }
                VO._winRECT rc;
                Assert.True(oGrid.GetCellRect(1, __Usual._NIL, 4, &rc));
                oGrid.Dispatch(new VO.Event(__Usual._NIL, 0x0201u, 0u, (((rc.top + rc.bottom) / 2) << 16) | ((rc.left + rc.right) / 2), oGrid));    // WM_LBUTTONDOWN
                d.PBSave();
                cSaved = ((string)Zip.GLOoIVOPERID.FIELDGET("F43MERGE1")).Trim();
                return 1;
            }, (nID, aOpened) =>
            {
                MergeNewWindow oWin = aOpened.OfType<MergeNewWindow>().Single();
                Zip.GLOoIVOPERID.GoTo(Zip.GLOnUSERRECN);
                Zip.GLOoIVOPERID.FIELDPUT("F43MERGE1", "DEF");
                oWin.PBMergeParam();
                oWin.PBMergeParam();
            }, 13515);

            Assert.StartsWith("1  2  3  5", cSaved);
            Assert.False(lTickedAgain);
        }
    }
}
