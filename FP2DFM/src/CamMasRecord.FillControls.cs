/*
 * Loads one account, keyed by nTemAccNo, into the controls of the oTPTABMAS1, oTPTABMAS2,
 * oTPTABMAS3, oTPTABMASDOCS and oTPTABMASNOTE pages, or blanks those controls when nEditMode is 0.
 * A shared prologue clears the fields common to both modes and rebuilds the aPudef array.
 * Otherwise the method reads oIvMaster, then oIvSocial, oIvMasSup, oIvMastr2 and oIvDocKsh in
 * turn, and each later step reads control buffers that earlier steps filled. Some loaded values
 * are also copied into R-prefixed fields, such as RAddr1, RNixie1 and RSecZip, and into cRNotePad,
 * cCountyCode and nRelated, apart from the controls themselves. A common epilogue then sets hints,
 * location visibility, notepad text, the related-account refresh and the address group captions.
 */
using System;
using XSharp;
using VO;
using ZipCodes;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

public partial class CamMasRecord : CamRecordMain
{
    /// <summary>
    /// Takes Clipper-style optional arguments but never reads x. It always returns NIL, so callers
    /// get no success flag, even when a Seek below finds nothing.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual FillControls(params __Usual[] x)
    {
        // These locals hold slices of the fixed-layout candInfo string and the options field. They
        // start as empty strings, so any branch that does not assign them leaves them empty.
        string candLevel = "";
        string candInfo = "";
        string candState = "";
        string optionFlag = "";
        bool hasVotes, hasPoll;
        string phoneDescHint = "";
        string socialDesc = "";
        string socialType = "";
        // The account number goes into AccSLE first, before any other control is touched.
        // UpdateButtons then runs with the record's controls still holding the previous contents.
        IVarPut(__Usual.ToObject(oTPTABMAS1.AccSLE), "Buffer", nTemAccNo);
        UpdateButtons();
        // aPudef is replaced by a new empty array on every call. Repeated loads therefore never
        // pile up entries, and the five AAdd calls always leave exactly slots 1 to 5, in that
        // order.
        aPudef = new __Array(new __Usual[0]);
        // Each XInitUdef call ties one slot number to its fixed text, character, date, number,
        // list and description controls from oTPTABMAS2. The shared HelpText and the UdefRight
        // value go to every slot.
        AAdd(aPudef, ZipCodes.Functions.XInitUdef(1, (XFixedText)__Usual.ToObject(oTPTABMAS2.FxUDef1), (XTextSLE)__Usual.ToObject(oTPTABMAS2.UDef1CSLE), (XDateSLE)__Usual.ToObject(oTPTABMAS2.UDef1DSLE), (XNumberSLE)__Usual.ToObject(oTPTABMAS2.UDef1NSLE), (XListSLE)__Usual.ToObject(oTPTABMAS2.Code1SLE), (XDescControl)__Usual.ToObject(oTPTABMAS2.Desc1SLE), (XFixedText)HelpText, (ushort)oTPTABMAS2.UdefRight));
        AAdd(aPudef, ZipCodes.Functions.XInitUdef(2, (XFixedText)__Usual.ToObject(oTPTABMAS2.FxUDef2), (XTextSLE)__Usual.ToObject(oTPTABMAS2.UDef2CSLE), (XDateSLE)__Usual.ToObject(oTPTABMAS2.UDef2DSLE), (XNumberSLE)__Usual.ToObject(oTPTABMAS2.UDef2NSLE), (XListSLE)__Usual.ToObject(oTPTABMAS2.Code2SLE), (XDescControl)__Usual.ToObject(oTPTABMAS2.Desc2SLE), (XFixedText)HelpText, (ushort)oTPTABMAS2.UdefRight));
        AAdd(aPudef, ZipCodes.Functions.XInitUdef(3, (XFixedText)__Usual.ToObject(oTPTABMAS2.FxUDef3), (XTextSLE)__Usual.ToObject(oTPTABMAS2.UDef3CSLE), (XDateSLE)__Usual.ToObject(oTPTABMAS2.UDef3DSLE), (XNumberSLE)__Usual.ToObject(oTPTABMAS2.UDef3NSLE), (XListSLE)__Usual.ToObject(oTPTABMAS2.Code3SLE), (XDescControl)__Usual.ToObject(oTPTABMAS2.Desc3SLE), (XFixedText)HelpText, (ushort)oTPTABMAS2.UdefRight));
        AAdd(aPudef, ZipCodes.Functions.XInitUdef(4, (XFixedText)__Usual.ToObject(oTPTABMAS2.FxUDef4), (XTextSLE)__Usual.ToObject(oTPTABMAS2.UDef4CSLE), (XDateSLE)__Usual.ToObject(oTPTABMAS2.UDef4DSLE), (XNumberSLE)__Usual.ToObject(oTPTABMAS2.UDef4NSLE), (XListSLE)__Usual.ToObject(oTPTABMAS2.Code4SLE), (XDescControl)__Usual.ToObject(oTPTABMAS2.Desc4SLE), (XFixedText)HelpText, (ushort)oTPTABMAS2.UdefRight));
        AAdd(aPudef, ZipCodes.Functions.XInitUdef(5, (XFixedText)__Usual.ToObject(oTPTABMAS2.FxUDef5), (XTextSLE)__Usual.ToObject(oTPTABMAS2.UDef5CSLE), (XDateSLE)__Usual.ToObject(oTPTABMAS2.UDef5DSLE), (XNumberSLE)__Usual.ToObject(oTPTABMAS2.UDef5NSLE), (XListSLE)__Usual.ToObject(oTPTABMAS2.Code5SLE), (XDescControl)__Usual.ToObject(oTPTABMAS2.Desc5SLE), (XFixedText)HelpText, (ushort)oTPTABMAS2.UdefRight));
        // FillVotes and FillPoll are each called once. Their results gate every access to the FE
        // and PQ controls in both branches, so those controls are left untouched when the matching
        // flag is false.
        hasVotes = (bool)FillVotes();
        hasPoll = (bool)FillPoll();
        // These resets run in both modes. In edit mode a field that has no stored value, for
        // example when the oIvMastr2 seek fails, shows blank instead of keeping text from the
        // account shown before.
        IVarPut(__Usual.ToObject(oTPTABMAS1.EmployerSLE), "Buffer", Space(0));
        IVarPut(__Usual.ToObject(oTPTABMAS1.PositionSLE), "Buffer", Space(0));
        IVarPut(__Usual.ToObject(oTPTABMAS1.EmpAddr1SLE), "Buffer", Space(0));
        IVarPut(__Usual.ToObject(oTPTABMAS1.EmpAddr2SLE), "Buffer", Space(0));
        IVarPut(__Usual.ToObject(oTPTABMAS1.EmpCitySLE), "Buffer", Space(0));
        IVarPut(__Usual.ToObject(oTPTABMAS1.EmpStateSLE), "Buffer", Space(0));
        IVarPut(__Usual.ToObject(oTPTABMAS1.EmpZipSLE), "Buffer", Space(0));
        IVarPut(__Usual.ToObject(oTPTABMAS1.OccuSLE), "Buffer", Space(0));
        IVarPut(__Usual.ToObject(oTPTABMAS1.OccuDSLE), "Buffer", Space(0));
        IVarPut(__Usual.ToObject(oTPTABMAS1.Phone3SLE), "Buffer", Space(0));
        IVarPut(__Usual.ToObject(oTPTABMAS1.FaxSLE), "Buffer", Space(0));
        IVarPut(__Usual.ToObject(oTPTABMAS1.CellSLE), "Buffer", Space(0));
        IVarPut(__Usual.ToObject(oTPTABMAS2.CarrierSLE), "Buffer", Space(0));
        // Phone description boxes start with the cPhone1 to cPhone3 defaults rather than blank.
        // The edit branch only replaces a default when the stored description is non-empty.
        IVarPut(__Usual.ToObject(oTPTABMAS1.Ph1DescSLE), "Buffer", cPhone1);
        IVarPut(__Usual.ToObject(oTPTABMAS1.Ph2DescSLE), "Buffer", cPhone2);
        IVarPut(__Usual.ToObject(oTPTABMAS1.Ph3DescSLE), "Buffer", cPhone3);
        IVarPut(__Usual.ToObject(oTPTABMAS1.EMail1SLE), "Buffer", Space(0));
        IVarPut(__Usual.ToObject(oTPTABMAS1.EMail2SLE), "Buffer", Space(0));
        IVarPut(__Usual.ToObject(oTPTABMAS2.WebsiteSLE), "Buffer", Space(0));
        IVarPut(__Usual.ToObject(oTPTABMAS1.Ph1ExtSLE), "Buffer", Space(0));
        IVarPut(__Usual.ToObject(oTPTABMAS1.Ph2ExtSLE), "Buffer", Space(0));
        IVarPut(__Usual.ToObject(oTPTABMAS1.Ph3ExtSLE), "Buffer", Space(0));
        // The secondary address copies are cleared for both modes. They get new values only when
        // oIvMastr2 finds a row for this account, so a missing row leaves them empty.
        oTPTABMAS1.RSecAddr1 = Space(0);
        oTPTABMAS1.RSecAddr2 = Space(0);
        oTPTABMAS1.RSecCity = Space(0);
        oTPTABMAS1.RSecState = Space(0);
        oTPTABMAS1.RSecZip = Space(0);
        // nEditMode 0 blanks every record control. Any other value runs the load branch, although
        // the social and supplemental loads inside it need nEditMode to be exactly 1.
        if (nEditMode == 0)
        {
            // The R-prefixed copies are cleared here so that nothing from a previously loaded
            // account stays in these oTPTABMAS1 fields.
            oTPTABMAS1.RAHW = Space(0);
            oTPTABMAS1.REHW = Space(0);
            oTPTABMAS1.REmployer = Space(0);
            oTPTABMAS1.RAddr1 = Space(0);
            oTPTABMAS1.RAddr2 = Space(0);
            oTPTABMAS1.RCity = Space(0);
            oTPTABMAS1.RState = Space(0);
            oTPTABMAS1.RZip = Space(0);
            // Both locations become ten spaces rather than an empty string. Empty treats all-space
            // strings as empty, so the location hiding near the end of the method hides neither
            // control in this mode.
            oTPTABMAS1.PrimaryLoc = Space(10);
            oTPTABMAS1.SecondaryLoc = Space(10);
            IVarPut(__Usual.ToObject(oTPTABMAS1.PrefixSLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS1.FNameSLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS1.MNameSLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS1.LNameSLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS1.SuffixSLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS1.PrimaryHWSLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS1.SecondaryHWSLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS1.PrimaryLocSLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS1.SecondaryLocSLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS1.Addr1SLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS1.Addr2SLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS1.CitySLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS1.StateSLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS1.ZipSLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS1.Phone1SLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS1.Phone2SLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS1.GreetingSLE), "Buffer", Space(0));
            // The related account buffer is set to the number 0, not to a blank string. That lets
            // the later cast to uint give 0, which skips RefreshControls.
            IVarPut(__Usual.ToObject(oTPTABMAS1.RelatedSLE), "Buffer", 0);
            IVarPut(__Usual.ToObject(oTPTABMAS1.SpouseSLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS1.Nixie1SLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS1.Nixie2SLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS1.NoMailSLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS2.OpWarnSLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS2.UDef1CSLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS2.UDef2CSLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS2.UDef3CSLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS2.UDef4CSLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS2.UDef5CSLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS2.CountySLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS2.PartySLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS2.SexSLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS2.SSNSLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS2.DaySLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS2.MonthSLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS2.YearSLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS2.FxAge), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS2.CongSLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS2.SenateSLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS2.HouseSLE), "Buffer", Space(0));
            // Branch and the two envelope checkboxes start from the globals GLOnBRANCHNO,
            // GLOlENVGREET and GLOlENVSPOUSE, not from blank values.
            IVarPut(__Usual.ToObject(oTPTABMAS2.BranchSLE), "BranchNo", ZipCodes.Functions.GLOnBRANCHNO);
            IVarPut(__Usual.ToObject(oTPTABMAS2.GreetingCBX), "Checked", ZipCodes.Functions.GLOlENVGREET);
            IVarPut(__Usual.ToObject(oTPTABMAS2.SpouseCBX), "Checked", ZipCodes.Functions.GLOlENVSPOUSE);
            IVarPut(__Usual.ToObject(oTPTABMAS3.MunTwpSLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS3.WardSLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS3.PrecinctSLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS3.TractSLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS3.BlockSLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS3.CandIDSLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS3.OfficeSLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS3.DistrictSLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS3.FxRegDate), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABMAS2.SpouseCBX), "Checked", ZipCodes.Functions.GLOlENVSPOUSE);
            IVarPut(__Usual.ToObject(oTPTABMAS2.GreetingCBX), "Checked", ZipCodes.Functions.GLOlENVGREET);
            //TextBoxes for individual codesheets
            //Votes
            if (hasVotes)
            {
                // The FE controls are set through CurrentText, while most other controls are set
                // through Buffer. The same property is used again when they are loaded in the edit
                // branch.
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE1Fx), "CurrentText", Space(0));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE2Fx), "CurrentText", Space(0));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE3Fx), "CurrentText", Space(0));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE4Fx), "CurrentText", Space(0));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE5Fx), "CurrentText", Space(0));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE6Fx), "CurrentText", Space(0));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE7Fx), "CurrentText", Space(0));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE8Fx), "CurrentText", Space(0));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE9Fx), "CurrentText", Space(0));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE10Fx), "CurrentText", Space(0));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE11Fx), "CurrentText", Space(0));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE12Fx), "CurrentText", Space(0));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE13Fx), "CurrentText", Space(0));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE14Fx), "CurrentText", Space(0));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE15Fx), "CurrentText", Space(0));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE16Fx), "CurrentText", Space(0));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE17Fx), "CurrentText", Space(0));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE18Fx), "CurrentText", Space(0));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE19Fx), "CurrentText", Space(0));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE20Fx), "CurrentText", Space(0));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE21Fx), "CurrentText", Space(0));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE22Fx), "CurrentText", Space(0));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE23Fx), "CurrentText", Space(0));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE24Fx), "CurrentText", Space(0));
            }
            //Poll
            if (hasPoll)
            {
                // Poll answers are reset to a single space, Space(1), unlike most other fields,
                // which use Space(0).
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ1SLE), "Buffer", Space(1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ2SLE), "Buffer", Space(1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ3SLE), "Buffer", Space(1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ4SLE), "Buffer", Space(1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ5SLE), "Buffer", Space(1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ6SLE), "Buffer", Space(1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ7SLE), "Buffer", Space(1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ8SLE), "Buffer", Space(1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ9SLE), "Buffer", Space(1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ10SLE), "Buffer", Space(1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ11SLE), "Buffer", Space(1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ12SLE), "Buffer", Space(1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ13SLE), "Buffer", Space(1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ14SLE), "Buffer", Space(1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ15SLE), "Buffer", Space(1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ16SLE), "Buffer", Space(1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ17SLE), "Buffer", Space(1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ18SLE), "Buffer", Space(1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ19SLE), "Buffer", Space(1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ20SLE), "Buffer", Space(1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ21SLE), "Buffer", Space(1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ22SLE), "Buffer", Space(1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ23SLE), "Buffer", Space(1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ24SLE), "Buffer", Space(1));
            }
        }
        else
        {
            // The FILE order must be set before the Seek so that nTemAccNo is matched against that
            // index. Every oIvMaster FIELDGET that follows reads whatever row this Seek leaves
            // current.
            oIvMaster.SetOrder("FILE");
            oIvMaster.Seek(nTemAccNo, false, false);
            // Character fields are RTrimmed before they reach the controls, so the fixed-width
            // padding of the table does not appear in the edit boxes.
            IVarPut(__Usual.ToObject(oTPTABMAS1.PrefixSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fpref)));
            IVarPut(__Usual.ToObject(oTPTABMAS1.FNameSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._ffirst)));
            IVarPut(__Usual.ToObject(oTPTABMAS1.MNameSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fmiddle)));
            IVarPut(__Usual.ToObject(oTPTABMAS1.LNameSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._flast)));
            IVarPut(__Usual.ToObject(oTPTABMAS1.SuffixSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fsuff)));
            IVarPut(__Usual.ToObject(oTPTABMAS1.Addr1SLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._faddr1)));
            IVarPut(__Usual.ToObject(oTPTABMAS1.Addr2SLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._faddr2)));
            IVarPut(__Usual.ToObject(oTPTABMAS1.ZipSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fzip)));
            IVarPut(__Usual.ToObject(oTPTABMAS1.CitySLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fcity)));
            IVarPut(__Usual.ToObject(oTPTABMAS1.StateSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fstate)));
            // These copies repeat the primary address values just loaded, trimmed the same way,
            // and keep them in oTPTABMAS1 fields apart from the control buffers. REmployer is
            // taken from _fcompany.
            oTPTABMAS1.REmployer = RTrim((string)oIvMaster.FIELDGET(SymbolTable._fcompany));
            oTPTABMAS1.RAddr1 = RTrim((string)oIvMaster.FIELDGET(SymbolTable._faddr1));
            oTPTABMAS1.RAddr2 = RTrim((string)oIvMaster.FIELDGET(SymbolTable._faddr2));
            oTPTABMAS1.RCity = RTrim((string)oIvMaster.FIELDGET(SymbolTable._fcity));
            oTPTABMAS1.RState = RTrim((string)oIvMaster.FIELDGET(SymbolTable._fstate));
            oTPTABMAS1.RZip = RTrim((string)oIvMaster.FIELDGET(SymbolTable._fzip));
            // _fhano is passed without trimming or conversion, because the line that sets nRelated
            // later casts this buffer straight to uint.
            IVarPut(__Usual.ToObject(oTPTABMAS1.RelatedSLE), "Buffer", oIvMaster.FIELDGET(SymbolTable._fhano));
            IVarPut(__Usual.ToObject(oTPTABMAS1.GreetingSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fgreeting)));
            IVarPut(__Usual.ToObject(oTPTABMAS1.SpouseSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fspouse)));
            IVarPut(__Usual.ToObject(oTPTABMAS1.PrimaryLocSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fploc)));
            IVarPut(__Usual.ToObject(oTPTABMAS1.SecondaryLocSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fsloc)));
            // The raw, untrimmed location values are kept here. Later they are tested only with
            // Empty, which ignores trailing spaces.
            oTPTABMAS1.PrimaryLoc = oIvMaster.FIELDGET(SymbolTable._fploc);
            oTPTABMAS1.SecondaryLoc = oIvMaster.FIELDGET(SymbolTable._fsloc);
            // Only the first five characters of _fmail are shown. If they are non-empty, the
            // checkbox is checked and the value is copied to RNixie1. This code only ever sets the
            // checkbox; it never clears it.
            IVarPut(__Usual.ToObject(oTPTABMAS1.Nixie1SLE), "Buffer", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fmail), 1, 5));
            if (!Empty(IVarGet(__Usual.ToObject(oTPTABMAS1.Nixie1SLE), "Buffer")))
            {
                IVarPut(__Usual.ToObject(oTPTABMAS1.Nixie1CBX), "Checked", true);
                oTPTABMAS1.RNixie1 = IVarGet(__Usual.ToObject(oTPTABMAS1.Nixie1SLE), "Buffer");
            }
            // The occupation text goes to one of two controls. If _focc is empty, _foccu fills
            // OccupationSLE; if _focc holds a value, _foccu fills OccuDSLE instead.
            IVarPut(__Usual.ToObject(oTPTABMAS1.OccuSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._focc)));
            if (Empty(oIvMaster.FIELDGET(SymbolTable._focc)))
            {
                IVarPut(__Usual.ToObject(oTPTABMAS1.OccupationSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._foccu)));
            }
            else
            {
                IVarPut(__Usual.ToObject(oTPTABMAS1.OccuDSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._foccu)));
            }
            IVarPut(__Usual.ToObject(oTPTABMAS2.CountySLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fcounty)));
            // FxCounty copies whatever CountyDSLE shows right after the county buffer has been
            // written, so this line has to stay after the line that sets CountySLE.
            IVarPut(__Usual.ToObject(oTPTABMAS1.FxCounty), "Buffer", RTrim((string)IVarGet(__Usual.ToObject(oTPTABMAS2.CountyDSLE), "CurrentText")));
            IVarPut(__Usual.ToObject(oTPTABMAS2.PartySLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fparty)));
            // Each district number is formatted by NtoC with no decimals and widths of 2, 2 and 3.
            // AllTrim then removes any padding before the text is shown.
            IVarPut(__Usual.ToObject(oTPTABMAS2.CongSLE), "Buffer", AllTrim(ZipCodes.Functions.NtoC((__Float)oIvMaster.FIELDGET(SymbolTable._fcong), 2, 0)));
            IVarPut(__Usual.ToObject(oTPTABMAS2.SenateSLE), "Buffer", AllTrim(ZipCodes.Functions.NtoC((__Float)oIvMaster.FIELDGET(SymbolTable._fsenate), 2, 0)));
            IVarPut(__Usual.ToObject(oTPTABMAS2.HouseSLE), "Buffer", AllTrim(ZipCodes.Functions.NtoC((__Float)oIvMaster.FIELDGET(SymbolTable._fhouse), 3, 0)));
            IVarPut(__Usual.ToObject(oTPTABMAS2.BranchSLE), "BranchNo", oIvMaster.FIELDGET(SymbolTable._fbranch));
            // The details button tooltip comes from DetailsTip(). It is set only when a record is
            // loaded and is not cleared when nEditMode is 0.
            IVarPut(__Usual.ToObject(oTPTABMAS2.PBDetails), "ToolTipText", DetailsTip());
            IVarPut(__Usual.ToObject(oTPTABMAS2.SSNSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fssn)));
            IVarPut(__Usual.ToObject(oTPTABMAS3.MunTwpSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fmuntwp)));
            IVarPut(__Usual.ToObject(oTPTABMAS3.WardSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fward)));
            IVarPut(__Usual.ToObject(oTPTABMAS3.PrecinctSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fpct)));
            IVarPut(__Usual.ToObject(oTPTABMAS3.TractSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._ftract)));
            IVarPut(__Usual.ToObject(oTPTABMAS3.BlockSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fblock)));
            // __InexactEquals is the runtime's non-exact string comparison. Codes stored with
            // trailing padding still match the one-letter literals. Any other value, including
            // blank, shows as an empty sex field.
            if (__Usual.__InexactEquals(oIvMaster.FIELDGET(SymbolTable._fsex), "M"))
            {
                IVarPut(__Usual.ToObject(oTPTABMAS2.SexSLE), "Buffer", "Male");
            }
            else if (__Usual.__InexactEquals(oIvMaster.FIELDGET(SymbolTable._fsex), "F"))
            {
                IVarPut(__Usual.ToObject(oTPTABMAS2.SexSLE), "Buffer", "Female");
            }
            else
            {
                IVarPut(__Usual.ToObject(oTPTABMAS2.SexSLE), "Buffer", Space(0));
            }
            // The address type codes H, W and M map to Home, Work and Mail. Any other code blanks
            // the box. The same mapping is repeated below for the secondary address.
            if (__Usual.__InexactEquals(oIvMaster.FIELDGET(SymbolTable._fahw), "H"))
            {
                IVarPut(__Usual.ToObject(oTPTABMAS1.PrimaryHWSLE), "Buffer", "Home");
            }
            else if (__Usual.__InexactEquals(oIvMaster.FIELDGET(SymbolTable._fahw), "W"))
            {
                IVarPut(__Usual.ToObject(oTPTABMAS1.PrimaryHWSLE), "Buffer", "Work");
            }
            else if (__Usual.__InexactEquals(oIvMaster.FIELDGET(SymbolTable._fahw), "M"))
            {
                IVarPut(__Usual.ToObject(oTPTABMAS1.PrimaryHWSLE), "Buffer", "Mail");
            }
            else
            {
                IVarPut(__Usual.ToObject(oTPTABMAS1.PrimaryHWSLE), "Buffer", Space(0));
            }
            if (__Usual.__InexactEquals(oIvMaster.FIELDGET(SymbolTable._fehw), "H"))
            {
                IVarPut(__Usual.ToObject(oTPTABMAS1.SecondaryHWSLE), "Buffer", "Home");
            }
            else if (__Usual.__InexactEquals(oIvMaster.FIELDGET(SymbolTable._fehw), "W"))
            {
                IVarPut(__Usual.ToObject(oTPTABMAS1.SecondaryHWSLE), "Buffer", "Work");
            }
            else if (__Usual.__InexactEquals(oIvMaster.FIELDGET(SymbolTable._fehw), "M"))
            {
                IVarPut(__Usual.ToObject(oTPTABMAS1.SecondaryHWSLE), "Buffer", "Mail");
            }
            else
            {
                IVarPut(__Usual.ToObject(oTPTABMAS1.SecondaryHWSLE), "Buffer", Space(0));
            }
            // RAHW and REHW store the mapped display words, such as Home, not the raw one-letter
            // codes read from the table.
            oTPTABMAS1.RAHW = IVarGet(__Usual.ToObject(oTPTABMAS1.PrimaryHWSLE), "Buffer");
            oTPTABMAS1.REHW = IVarGet(__Usual.ToObject(oTPTABMAS1.SecondaryHWSLE), "Buffer");
            // The registration date is read as a date field and turned into text by XDtoC before
            // it is placed in FxRegDate.
            IVarPut(__Usual.ToObject(oTPTABMAS3.FxRegDate), "Buffer", ZipCodes.Functions.XDtoC((__Date)oIvMaster.FIELDGET(SymbolTable._fregdate)));
            //TextBoxes for individual codesheets
            //Votes
            if (hasVotes)
            {
                // _fvotes is read as one character per position, 1 to 24, using 1-based SubStr3.
                // For example, a value beginning "YN" puts "Y" in FE1Fx and "N" in FE2Fx.
                // Positions beyond the length of the field give empty text.
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE1Fx), "CurrentText", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fvotes), 1, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE2Fx), "CurrentText", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fvotes), 2, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE3Fx), "CurrentText", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fvotes), 3, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE4Fx), "CurrentText", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fvotes), 4, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE5Fx), "CurrentText", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fvotes), 5, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE6Fx), "CurrentText", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fvotes), 6, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE7Fx), "CurrentText", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fvotes), 7, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE8Fx), "CurrentText", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fvotes), 8, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE9Fx), "CurrentText", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fvotes), 9, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE10Fx), "CurrentText", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fvotes), 10, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE11Fx), "CurrentText", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fvotes), 11, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE12Fx), "CurrentText", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fvotes), 12, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE13Fx), "CurrentText", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fvotes), 13, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE14Fx), "CurrentText", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fvotes), 14, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE15Fx), "CurrentText", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fvotes), 15, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE16Fx), "CurrentText", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fvotes), 16, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE17Fx), "CurrentText", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fvotes), 17, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE18Fx), "CurrentText", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fvotes), 18, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE19Fx), "CurrentText", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fvotes), 19, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE20Fx), "CurrentText", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fvotes), 20, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE21Fx), "CurrentText", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fvotes), 21, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE22Fx), "CurrentText", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fvotes), 22, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE23Fx), "CurrentText", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fvotes), 23, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.FE24Fx), "CurrentText", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fvotes), 24, 1));
            }
            //Poll
            if (hasPoll)
            {
                // _fpoll uses the same layout as _fvotes: character k, from 1 to 24, goes into
                // PQkSLE.
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ1SLE), "Buffer", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fpoll), 1, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ2SLE), "Buffer", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fpoll), 2, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ3SLE), "Buffer", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fpoll), 3, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ4SLE), "Buffer", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fpoll), 4, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ5SLE), "Buffer", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fpoll), 5, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ6SLE), "Buffer", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fpoll), 6, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ7SLE), "Buffer", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fpoll), 7, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ8SLE), "Buffer", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fpoll), 8, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ9SLE), "Buffer", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fpoll), 9, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ10SLE), "Buffer", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fpoll), 10, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ11SLE), "Buffer", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fpoll), 11, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ12SLE), "Buffer", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fpoll), 12, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ13SLE), "Buffer", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fpoll), 13, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ14SLE), "Buffer", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fpoll), 14, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ15SLE), "Buffer", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fpoll), 15, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ16SLE), "Buffer", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fpoll), 16, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ17SLE), "Buffer", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fpoll), 17, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ18SLE), "Buffer", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fpoll), 18, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ19SLE), "Buffer", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fpoll), 19, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ20SLE), "Buffer", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fpoll), 20, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ21SLE), "Buffer", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fpoll), 21, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ22SLE), "Buffer", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fpoll), 22, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ23SLE), "Buffer", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fpoll), 23, 1));
                IVarPut(__Usual.ToObject(oTPTABMAS3.PQ24SLE), "Buffer", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fpoll), 24, 1));
            }
            // The counter is reset for every load. It stays 0 when nEditMode is not 1 or when no
            // social row exists for the account.
            nSocialLoaded = 0;
            // The seek result gates the loop. If no row has this account number, no social slot is
            // written and the slot controls keep whatever they already held.
            if (nEditMode == 1 && (bool)oIvSocial.Seek(nTemAccNo, false, false))
            {
                //There will only be 4 records read at a time
                while (nSocialLoaded < 4 && __Usual.__InexactEquals(oIvSocial.FIELDGET(SymbolTable._fano), nTemAccNo) && !(bool)oIvSocial.EoF)
                {
                    // The counter is increased before it is used, so it doubles as the 1-based
                    // slot number. With three matching rows, slots 1 to 3 are filled, the loop
                    // ends at 3, and slot 4 is left untouched.
                    nSocialLoaded++;
                    // The type is passed on untrimmed and written to the slot's Value, while the
                    // description is RTrimmed and written to its Buffer.
                    socialType = (string)oIvSocial.FIELDGET(SymbolTable._ftip);
                    socialDesc = RTrim((string)oIvSocial.FIELDGET(SymbolTable._fdesc));
                    if (nSocialLoaded == 1)
                    {
                        IVarPut(__Usual.ToObject(oTPTABMAS2.SocialType1SLE), "Value", socialType);
                        IVarPut(__Usual.ToObject(oTPTABMAS2.Social1SLE), "Buffer", socialDesc);
                    }
                    else if (nSocialLoaded == 2)
                    {
                        IVarPut(__Usual.ToObject(oTPTABMAS2.SocialType2SLE), "Value", socialType);
                        IVarPut(__Usual.ToObject(oTPTABMAS2.Social2SLE), "Buffer", socialDesc);
                    }
                    else if (nSocialLoaded == 3)
                    {
                        IVarPut(__Usual.ToObject(oTPTABMAS2.SocialType3SLE), "Value", socialType);
                        IVarPut(__Usual.ToObject(oTPTABMAS2.Social3SLE), "Buffer", socialDesc);
                    }
                    else if (nSocialLoaded == 4)
                    {
                        IVarPut(__Usual.ToObject(oTPTABMAS2.SocialType4SLE), "Value", socialType);
                        IVarPut(__Usual.ToObject(oTPTABMAS2.Social4SLE), "Buffer", socialDesc);
                    }
                    // EditChangeSocial receives the slot index after that slot's type and
                    // description have been written, so it sees the new values.
                    oTPTABMAS2.EditChangeSocial(nSocialLoaded);
                    // Skip moves to the next row. Without it, the loop would reread the same row
                    // until the four-slot limit ended it.
                    oIvSocial.Skip(1);
                }
            }
            // The supplemental row is read only when nEditMode is exactly 1 and the Seek succeeds.
            // Every other case falls to the blanking branch.
            if (nEditMode == 1 && (bool)oIvMasSup.Seek(nTemAccNo, false, false))
            {
                IVarPut(__Usual.ToObject(oTPTABMAS2.OpWarnSLE), "Buffer", RTrim((string)oIvMasSup.FIELDGET(SymbolTable._fopwarn)));
                IVarPut(__Usual.ToObject(oTPTABMAS2.WebsiteSLE), "Buffer", RTrim((string)oIvMasSup.FIELDGET(SymbolTable._fwebsite)));
                oTPTABMAS1.EmailOE = RTrim((string)oIvMasSup.FIELDGET(SymbolTable._femailoe));
                // candInfo is a fixed layout. Characters 1 to 12 hold CandID, 13 to 14 the state,
                // 15 to 17 the office, 18 to 20 the district, 21 to 23 the juris code, 24 the
                // level, and 25 an O for oppose.
                candInfo = (string)oIvMasSup.FIELDGET(SymbolTable._fcandinfo);
            }
            else
            {
                IVarPut(__Usual.ToObject(oTPTABMAS2.OpWarnSLE), "Buffer", Space(0));
                IVarPut(__Usual.ToObject(oTPTABMAS2.WebsiteSLE), "Buffer", Space(0));
                oTPTABMAS1.EmailOE = Space(0);
                // Fifty spaces, rather than an empty string, let every SubStr3 below return spaces
                // of the expected width. The level becomes " ", so neither Fed nor State is
                // checked.
                candInfo = Space(50);
            }
            // FillUdefControls runs only in the load branch, after aPudef has been rebuilt at the
            // start of this method.
            FillUdefControls();
            candLevel = SubStr3(candInfo, 24, 1);
            candState = SubStr3(candInfo, 13, 2);
            // XSetJuris and XSetOffice receive the state and level before the office value and the
            // juris lookup below. The juris lookup reads JurisSLE's RefArray, so these calls must
            // stay first.
            ZipCodes.Functions.XSetJuris(candState, candLevel, (XArraySLE)__Usual.ToObject(oTPTABMAS3.JurisSLE));
            ZipCodes.Functions.XSetOffice(candState, candLevel, (XArraySLE)__Usual.ToObject(oTPTABMAS3.OfficeSLE));
            IVarPut(__Usual.ToObject(oTPTABMAS3.CandIDSLE), "Buffer", RTrim(SubStr3(candInfo, 1, 12)));
            IVarPut(__Usual.ToObject(oTPTABMAS3.OfficeSLE), "Value", SubStr3(candInfo, 15, 3));
            IVarPut(__Usual.ToObject(oTPTABMAS3.DistrictSLE), "Buffer", RTrim(SubStr3(candInfo, 18, 3)));
            // The three-character juris code at positions 21 to 23 is passed, together with
            // JurisSLE's RefArray and the argument 2, to XSayADesc. The result is trimmed and
            // shown.
            IVarPut(__Usual.ToObject(oTPTABMAS3.JurisSLE), "Buffer", RTrim(ZipCodes.Functions.XSayADesc(SubStr3(candInfo, 21, 3), (__Array)IVarGet(__Usual.ToObject(oTPTABMAS3.JurisSLE), "RefArray"), 2)));
            // The comparison is an exact C# string comparison of position 25 with "O". Any other
            // character, including a space, leaves the box unchecked.
            IVarPut(__Usual.ToObject(oTPTABMAS3.OpposeCBX), "Checked", SubStr3(candInfo, 25, 1) == "O");
            IVarPut(__Usual.ToObject(oTPTABMAS3.CandStSLE), "Buffer", RTrim(candState));
            oTPTABMAS3.RCandSt = candState;
            // Both flags are cleared first, so at most one of them ends up true: F selects
            // federal, N selects state, and any other level leaves both false. The matching
            // checkboxes are only ever set here, never cleared.
            oTPTABMAS3.FedCand = false;
            oTPTABMAS3.StateCand = false;
            if (candLevel == "F")
            {
                IVarPut(__Usual.ToObject(oTPTABMAS3.FedCBX), "Checked", true);
                oTPTABMAS3.FedCand = true;
            }
            else
            {
                if (candLevel == "N")
                {
                    IVarPut(__Usual.ToObject(oTPTABMAS3.StateCBX), "Checked", true);
                    oTPTABMAS3.StateCand = true;
                }
            }
            // _fdob is read as YYYYMMDD. For example, 19750314 gives Day "14", Month
            // XNum2Month("03", true), and Year "1975". The age comes from XAgeCalc on the same
            // untrimmed string.
            IVarPut(__Usual.ToObject(oTPTABMAS2.DaySLE), "Buffer", RTrim(SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fdob), 7, 2)));
            IVarPut(__Usual.ToObject(oTPTABMAS2.MonthSLE), "Buffer", RTrim(ZipCodes.Functions.XNum2Month(SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fdob), 5, 2), true)));
            IVarPut(__Usual.ToObject(oTPTABMAS2.YearSLE), "Buffer", RTrim(SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fdob), 1, 4)));
            IVarPut(__Usual.ToObject(oTPTABMAS2.FxAge), "Buffer", ZipCodes.Functions.XAgeCalc((string)oIvMaster.FIELDGET(SymbolTable._fdob)));
            // Options position 1 controls the greeting box. Y checks it only if the greeting text
            // is non-empty, and N unchecks it. Anything else, including a Y with an empty
            // greeting, falls back to GLOlENVGREET.
            optionFlag = SubStr3((string)oIvMaster.FIELDGET(SymbolTable._foptions), 1, 1);
            if (optionFlag == "Y" && !Empty(IVarGet(__Usual.ToObject(oTPTABMAS1.GreetingSLE), "CurrentText")))//Personalized Greeting
            {
                IVarPut(__Usual.ToObject(oTPTABMAS2.GreetingCBX), "Checked", true);
            }
            else if (optionFlag == "N")
            {
                IVarPut(__Usual.ToObject(oTPTABMAS2.GreetingCBX), "Checked", false);
            }
            else
            {
                IVarPut(__Usual.ToObject(oTPTABMAS2.GreetingCBX), "Checked", ZipCodes.Functions.GLOlENVGREET);
            }
            // Options position 2 follows the same rule for the spouse box. It checks the spouse
            // text and falls back to GLOlENVSPOUSE.
            optionFlag = SubStr3((string)oIvMaster.FIELDGET(SymbolTable._foptions), 2, 1);
            if (optionFlag == "Y" && !Empty(IVarGet(__Usual.ToObject(oTPTABMAS1.SpouseSLE), "CurrentText")))//Include Spouse
            {
                IVarPut(__Usual.ToObject(oTPTABMAS2.SpouseCBX), "Checked", true);
            }
            else if (optionFlag == "N")
            {
                IVarPut(__Usual.ToObject(oTPTABMAS2.SpouseCBX), "Checked", false);
            }
            else
            {
                IVarPut(__Usual.ToObject(oTPTABMAS2.SpouseCBX), "Checked", ZipCodes.Functions.GLOlENVSPOUSE);
            }
            // Employer and position come from oIvMaster first. oIvMastr2 supplies the position
            // only when this one is blank.
            IVarPut(__Usual.ToObject(oTPTABMAS1.EmployerSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fcompany)));
            IVarPut(__Usual.ToObject(oTPTABMAS1.PositionSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._ftitle)));
            // Unlike the social and supplemental loads, this Seek does not check nEditMode. It
            // runs for every non-zero mode.
            if ((bool)oIvMastr2.Seek(nTemAccNo, false, false))
            {
                if (Empty(IVarGet(__Usual.ToObject(oTPTABMAS1.PositionSLE), "Buffer")))
                {
                    IVarPut(__Usual.ToObject(oTPTABMAS1.PositionSLE), "Buffer", RTrim((string)oIvMastr2.FIELDGET(SymbolTable._ftitle)));
                }
                IVarPut(__Usual.ToObject(oTPTABMAS1.EmpAddr1SLE), "Buffer", RTrim((string)oIvMastr2.FIELDGET(SymbolTable._faddr1)));
                IVarPut(__Usual.ToObject(oTPTABMAS1.EmpAddr2SLE), "Buffer", RTrim((string)oIvMastr2.FIELDGET(SymbolTable._faddr2)));
                IVarPut(__Usual.ToObject(oTPTABMAS1.EmpCitySLE), "Buffer", RTrim((string)oIvMastr2.FIELDGET(SymbolTable._fcity)));
                IVarPut(__Usual.ToObject(oTPTABMAS1.EmpStateSLE), "Buffer", RTrim((string)oIvMastr2.FIELDGET(SymbolTable._fstate)));
                IVarPut(__Usual.ToObject(oTPTABMAS1.EmpZipSLE), "Buffer", RTrim((string)oIvMastr2.FIELDGET(SymbolTable._fzip)));
                // Email2 keeps the trimmed value that is also shown in EMail2SLE.
                oTPTABMAS1.Email2 = RTrim((string)oIvMastr2.FIELDGET(SymbolTable._femail));
                IVarPut(__Usual.ToObject(oTPTABMAS1.EMail2SLE), "Buffer", RTrim((string)oIvMastr2.FIELDGET(SymbolTable._femail)));
                // The second address uses the same five-character mail rule as Nixie1. A non-empty
                // value checks Nixie2CBX and is copied to RNixie2.
                IVarPut(__Usual.ToObject(oTPTABMAS1.Nixie2SLE), "Buffer", SubStr3((string)oIvMastr2.FIELDGET(SymbolTable._fmail), 1, 5));
                if (!Empty(IVarGet(__Usual.ToObject(oTPTABMAS1.Nixie2SLE), "Buffer")))
                {
                    IVarPut(__Usual.ToObject(oTPTABMAS1.Nixie2CBX), "Checked", true);
                    oTPTABMAS1.RNixie2 = IVarGet(__Usual.ToObject(oTPTABMAS1.Nixie2SLE), "Buffer");
                }
                // The secondary address copies are filled only here. Otherwise they keep the
                // blanks set in the prologue.
                oTPTABMAS1.RSecAddr1 = RTrim((string)oIvMastr2.FIELDGET(SymbolTable._faddr1));
                oTPTABMAS1.RSecAddr2 = RTrim((string)oIvMastr2.FIELDGET(SymbolTable._faddr2));
                oTPTABMAS1.RSecCity = RTrim((string)oIvMastr2.FIELDGET(SymbolTable._fcity));
                oTPTABMAS1.RSecState = RTrim((string)oIvMastr2.FIELDGET(SymbolTable._fstate));
                oTPTABMAS1.RSecZip = RTrim((string)oIvMastr2.FIELDGET(SymbolTable._fzip));
                // Vacation files are not created for businesses
                if (__Usual.__InexactEquals(IVarGet(__Usual.ToObject(oTPTABMAS1.SecondaryHWSLE), "Buffer"), "Home"))
                {
                    // _fday1 and _fday2 are read as MMDD. For 0704, XNum2Month receives "07".
                    // Val("04") gives 4, which NtoC formats at width 2 and AllTrim reduces to "4".
                    IVarPut(__Usual.ToObject(oTPTABMAS2.Month1SLE), "Buffer", RTrim(ZipCodes.Functions.XNum2Month(SubStr3((string)oIvMastr2.FIELDGET(SymbolTable._fday1), 1, 2), true)));
                    IVarPut(__Usual.ToObject(oTPTABMAS2.Day1SLE), "Buffer", AllTrim(ZipCodes.Functions.NtoC((__Float)Val(SubStr3((string)oIvMastr2.FIELDGET(SymbolTable._fday1), 3, 2)), 2, 0)));
                    IVarPut(__Usual.ToObject(oTPTABMAS2.Month2SLE), "Buffer", RTrim(ZipCodes.Functions.XNum2Month(SubStr3((string)oIvMastr2.FIELDGET(SymbolTable._fday2), 1, 2), true)));
                    IVarPut(__Usual.ToObject(oTPTABMAS2.Day2SLE), "Buffer", AllTrim(ZipCodes.Functions.NtoC((__Float)Val(SubStr3((string)oIvMastr2.FIELDGET(SymbolTable._fday2), 3, 2)), 2, 0)));
                }
            }
            IVarPut(__Usual.ToObject(oTPTABMAS1.Phone1SLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._ft1)));
            IVarPut(__Usual.ToObject(oTPTABMAS1.Phone2SLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._ft2)));
            IVarPut(__Usual.ToObject(oTPTABMAS1.Phone3SLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._ft3)));
            IVarPut(__Usual.ToObject(oTPTABMAS1.FaxSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._ffax)));
            IVarPut(__Usual.ToObject(oTPTABMAS1.CellSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fcell)));
            IVarPut(__Usual.ToObject(oTPTABMAS2.CarrierSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fcarrier)));
            // A stored description replaces the cPhone default only when it is non-empty.
            // Otherwise the default written in the prologue is rewritten.
            if (!Empty(oIvMaster.FIELDGET(SymbolTable._ft1desc)))
            {
                IVarPut(__Usual.ToObject(oTPTABMAS1.Ph1DescSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._ft1desc)));
            }
            else
            {
                IVarPut(__Usual.ToObject(oTPTABMAS1.Ph1DescSLE), "Buffer", cPhone1);
            }
            if (!Empty(oIvMaster.FIELDGET(SymbolTable._ft2desc)))
            {
                IVarPut(__Usual.ToObject(oTPTABMAS1.Ph2DescSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._ft2desc)));
            }
            else
            {
                IVarPut(__Usual.ToObject(oTPTABMAS1.Ph2DescSLE), "Buffer", cPhone2);
            }
            if (!Empty(oIvMaster.FIELDGET(SymbolTable._ft3desc)))
            {
                IVarPut(__Usual.ToObject(oTPTABMAS1.Ph3DescSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._ft3desc)));
            }
            else
            {
                IVarPut(__Usual.ToObject(oTPTABMAS1.Ph3DescSLE), "Buffer", cPhone3);
            }
            IVarPut(__Usual.ToObject(oTPTABMAS1.EMail1SLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._femail)));
            IVarPut(__Usual.ToObject(oTPTABMAS1.Ph1ExtSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._ft1ext)));
            IVarPut(__Usual.ToObject(oTPTABMAS1.Ph2ExtSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._ft2ext)));
            IVarPut(__Usual.ToObject(oTPTABMAS1.Ph3ExtSLE), "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._ft3ext)));
            // Options position 4 is checked against the characters Y and X. A match checks
            // NoCallsCBX and calls EnableDisablePhones(0). Any other character unchecks the box
            // and calls EnableDisablePhones(1).
            if (Instr(SubStr3((string)oIvMaster.FIELDGET(SymbolTable._foptions), 4, 1), "YX"))
            {
                IVarPut(__Usual.ToObject(oTPTABMAS1.NoCallsCBX), "Checked", true);
                oTPTABMAS1.EnableDisablePhones(0);
            }
            else
            {
                IVarPut(__Usual.ToObject(oTPTABMAS1.NoCallsCBX), "Checked", false);
                oTPTABMAS1.EnableDisablePhones(1);
            }
            oTPTABMAS1.Email1 = RTrim((string)oIvMaster.FIELDGET(SymbolTable._femail));
            // Options position 3 counts as set for Y, X or T. Only then is the checkbox checked
            // and EnableDisableEmails(0) called. Otherwise just the NoEmail field is set to false.
            if (Instr(SubStr3((string)oIvMaster.FIELDGET(SymbolTable._foptions), 3, 1), "YXT"))
            {
                IVarPut(__Usual.ToObject(oTPTABMAS1.NoEmailCBX), "Checked", true);
                oTPTABMAS1.NoEmail = true;
                oTPTABMAS1.EnableDisableEmails(0);
            }
            else
            {
                oTPTABMAS1.NoEmail = false;
            }
            // When options position 5 is X, positions 6 to 10 hold a five-character value. It is
            // shown in NoMailSLE, checks NoMailCBX and is copied to RNoMail.
            if (SubStr3((string)oIvMaster.FIELDGET(SymbolTable._foptions), 5, 1) == "X")
            {
                IVarPut(__Usual.ToObject(oTPTABMAS1.NoMailSLE), "Buffer", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._foptions), 6, 5));
                IVarPut(__Usual.ToObject(oTPTABMAS1.NoMailCBX), "Checked", true);
                oTPTABMAS1.RNoMail = IVarGet(__Usual.ToObject(oTPTABMAS1.NoMailSLE), "Buffer");
            }
            // DisableAddr runs after every address control and R-copy has been filled, on each
            // load in this branch.
            oTPTABMAS1.DisableAddr();
            // The documents table uses a seven-character string key built by Str2, not the numeric
            // key used by the other tables. For account 1234 the key is "   1234".
            if ((bool)oIvDocKsh.Seek(Str2((__Float)nTemAccNo, 7), false, false))
            {
                IVarPut(__Usual.ToObject(oTPTABMASDOCS.FolderSLE), "Buffer", RTrim((string)oIvDocKsh.FIELDGET(SymbolTable._fdesc)));
            }
            else
            {
                IVarPut(__Usual.ToObject(oTPTABMASDOCS.FolderSLE), "Buffer", Space(0));
            }
            // This test reads the control, which the seek above fills or blanks, so only a folder
            // found for this account enables the button.
            if (!Empty(IVarGet(__Usual.ToObject(oTPTABMASDOCS.FolderSLE), "Buffer")))
            {
                // The button is enabled and relabelled only here. Nothing in this method disables
                // it again or restores its caption.
                Send(oTPTABMASDOCS.CreateShowPB, "Enable");
                IVarPut(__Usual.ToObject(oTPTABMASDOCS.CreateShowPB), "Caption", "Show Documents");
            }
        }
        // The hint is applied after both branches, so new and loaded records alike get it wherever
        // the description is still empty.
        phoneDescHint = "Enter the phone description (15 spaces).  You can enter a DEFAULT description in Program Setup.";

        // A description buffer is empty here only when the cPhone default is itself empty and, in
        // edit mode, no description was stored.
        if (Empty(IVarGet(__Usual.ToObject(oTPTABMAS1.Ph1DescSLE), "Buffer")))
        {
            IVarPut(__Usual.ToObject(oTPTABMAS1.Ph1DescSLE), "ParentMs", phoneDescHint);
        }
        if (Empty(IVarGet(__Usual.ToObject(oTPTABMAS1.Ph2DescSLE), "Buffer")))
        {
            IVarPut(__Usual.ToObject(oTPTABMAS1.Ph2DescSLE), "ParentMs", phoneDescHint);
        }
        if (Empty(IVarGet(__Usual.ToObject(oTPTABMAS1.Ph3DescSLE), "Buffer")))
        {
            IVarPut(__Usual.ToObject(oTPTABMAS1.Ph3DescSLE), "ParentMs", phoneDescHint);
        }
        // When the global GLOlLOCATION is set, a non-empty primary location hides the secondary
        // box. The primary location wins if both are set. When both are empty, both boxes stay
        // visible.
        if (ZipCodes.Functions.GLOlLOCATION)
        {
            if (!Empty(oTPTABMAS1.PrimaryLoc))
            {
                Send(oTPTABMAS1.SecondaryLocSLE, "Hide");
            }
            else if (!Empty(oTPTABMAS1.SecondaryLoc))
            {
                Send(oTPTABMAS1.PrimaryLocSLE, "Hide");
            }
        }
        // The notepad is loaded in both modes, keyed by the account number formatted by NtoC at
        // width 7 with no decimals.
        Startup.Functions.XLoadNotepad(ZipCodes.Functions.NtoC((__Float)nTemAccNo, 7, 0), (XMultiLineEdit)__Usual.ToObject(oTPTABMASNOTE.NoteMLE), oIvNotePad);
        // cRNotePad keeps the trimmed notepad text as it was loaded, separately from the edit
        // control.
        cRNotePad = AllTrim((string)IVarGet(__Usual.ToObject(oTPTABMASNOTE.NoteMLE), "Buffer"));
        // The county code is right-padded with spaces to three characters, so a code "5" becomes
        // "5  ".
        cCountyCode = PadR(IVarGet(__Usual.ToObject(oTPTABMAS2.CountySLE), "CurrentText"), 3, " ");
        // nRelated comes from the buffer filled either with 0 in the prologue or with the raw
        // _fhano value.
        nRelated = (uint)IVarGet(__Usual.ToObject(oTPTABMAS1.RelatedSLE), "Buffer");
        // DeceasedFlag is set before RefreshControls, so a refresh for a related account already
        // sees the flag.
        IVarPut(__Usual.ToObject(oTPTABMAS1.RelatedSLE), "DeceasedFlag", true);
        // RefreshControls runs only for a non-zero related account, so a blank record never
        // triggers it.
        if (nRelated != 0)
        {
            Send(oTPTABMAS1.RelatedSLE, "RefreshControls", 1);
        }
        // The group caption shows the mapped address type. For example, Home gives "Primary
        // (Home)", and a blank type falls back to "Primary Address".
        if (!Empty(IVarGet(__Usual.ToObject(oTPTABMAS1.PrimaryHWSLE), "CurrentText")))
        {
            IVarPut(__Usual.ToObject(oTPTABMAS1.PrimaryGB), "Caption", "Primary (" + (string)IVarGet(__Usual.ToObject(oTPTABMAS1.PrimaryHWSLE), "CurrentText") + ")");
        }
        else
        {
            IVarPut(__Usual.ToObject(oTPTABMAS1.PrimaryGB), "Caption", "Primary Address");
        }
        // The secondary caption follows the same rule. "Secondary (Work)" appears for a W code and
        // "Secondary Address" when the type is blank.
        if (!Empty(IVarGet(__Usual.ToObject(oTPTABMAS1.SecondaryHWSLE), "CurrentText")))
        {
            IVarPut(__Usual.ToObject(oTPTABMAS1.SecondaryGB), "Caption", "Secondary (" + (string)IVarGet(__Usual.ToObject(oTPTABMAS1.SecondaryHWSLE), "CurrentText") + ")");
        }
        else
        {
            IVarPut(__Usual.ToObject(oTPTABMAS1.SecondaryGB), "Caption", "Secondary Address");
        }
        // NIL is returned on every path, including when a seek fails. Callers cannot tell from the
        // return value whether a record was found.
        return __Usual._NIL;
    }
}
