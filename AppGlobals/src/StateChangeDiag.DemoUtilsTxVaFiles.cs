/*
 * Opens a set of data files for a dialog, rewrites category codes in them, closes them, and sets
 * control states before the dialog shows. XOpenFiles first closes the global files and then opens
 * eleven files, each with an index order. The two demo utilities walk the files that XOpenFiles
 * opened, one record at a time, and write category codes. XCloseFiles closes every file field that
 * is not null and reopens the globals when it is passed 1.
 */
using XSharp;

public partial class StateChangeDiag : XDialogWindow
{
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual TXDemoUtil(params __Usual[] aParams)
    {
        // ROPN is rewound before the committee pass because the ROPN loop further down starts from
        // this position and does not rewind it again.
        oIvRopnKsh.GoTop();
        committeeFile.GoTop();
        while (!(bool)committeeFile.EoF)
        {
            // Only committee records whose FTYPE compares equal to "E" get FPROG recomputed from
            // their description. Other records pass through unchanged.
            if (__Usual.__InexactEquals(committeeFile.FIELDGET("FTYPE"), "E"))
            {
                committeeFile.FIELDPUT(FieldNames._fprog, ZipCodes.Functions.TXPurpose((string)committeeFile.FIELDGET(FieldNames._fdesc)));
            }
            committeeFile.Skip(1);
        }
        // Every ROPN record is set to category "A", whatever its current value.
        while (!(bool)oIvRopnKsh.EoF)
        {
            oIvRopnKsh.FIELDPUT(FieldNames.OrderCategory, "A");
            oIvRopnKsh.Skip(1);
        }

        // Every EOPN record is likewise set to category "F".
        expendituresFile.GoTop();
        while (!(bool)expendituresFile.EoF)
        {
            expendituresFile.FIELDPUT(FieldNames.OrderCategory, "F");
            expendituresFile.Skip(1);
        }
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual VADemoUtil(params __Usual[] aParams)
    {
        committeeFile.GoTop();
        while (!(bool)committeeFile.EoF)
        {
            // A record whose account matches cIntAcct becomes "C", and one matching cLoanAcct
            // becomes "E". Other committee records keep their existing category.
            if (__Usual.__InexactEquals(committeeFile.FIELDGET(FieldNames._facct), cIntAcct))
            {
                committeeFile.FIELDPUT(FieldNames._fcat, "C");
            }
            else if (__Usual.__InexactEquals(committeeFile.FIELDGET(FieldNames._facct), cLoanAcct))
            {
                committeeFile.FIELDPUT(FieldNames._fcat, "E");
            }
            committeeFile.Skip(1);
        }

        oIvRopnKsh.GoTop();
        __Usual cVAType;
        while (!(bool)oIvRopnKsh.EoF)
        {
            // The tests run in order and the first match wins. The description is upper-cased, so
            // INTEREST and REFUND match in any case. For example, a record of type "IK" with
            // amount 150 and description "Refund of fee" gets "C", not "B". An amount of exactly
            // 100 fails both "> 100" tests, so such a record falls to "UN" unless an earlier test
            // matches.
            if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames._ocr), cIntAcct) ||
                XSharp.Core.Functions.Instr("INTEREST", XSharp.Core.Functions.Upper((string)oIvRopnKsh.FIELDGET(FieldNames._odesc))) ||
                XSharp.Core.Functions.Instr("REFUND", XSharp.Core.Functions.Upper((string)oIvRopnKsh.FIELDGET(FieldNames._odesc))))
            {
                cVAType = "C";
            }
            else if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames._otype), "IK") && oIvRopnKsh.FIELDGET(FieldNames.OrderAmount) > (__Usual)100)
            {
                cVAType = "B";
            }
            else if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames._ocr), cLoanAcct))
            {
                cVAType = "E";
            }
            else if (oIvRopnKsh.FIELDGET(FieldNames.OrderAmount) > (__Usual)100)
            {
                cVAType = "A";
            }
            else
            {
                cVAType = "UN";
            }
            oIvRopnKsh.FIELDPUT(FieldNames.OrderCategory, cVAType);
            oIvRopnKsh.Skip(1);
        }

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "nParact" })]
    public virtual __Usual XCloseFiles(params __Usual[] aParams)
    {
        // The parameter is optional. When it is missing, nParAct is NIL and the globals are not
        // reopened.
        __Usual nParAct = (aParams != null && aParams.Length >= 1) ? aParams[0] : __Usual._NIL;
        if (oIvMaster != null)
        {
            oIvMaster.Close();
        }
        if (oIvMastr2 != null)
        {
            oIvMastr2.Close();
        }
        if (oIvRopnKsh != null)
        {
            oIvRopnKsh.Close();
        }
        if (expendituresFile != null)
        {
            expendituresFile.Close();
        }
        if (oIvWopnKsh != null)
        {
            oIvWopnKsh.Close();
        }
        if (VopnFile != null)
        {
            VopnFile.Close();
        }
        if (GopnFile != null)
        {
            GopnFile.Close();
        }
        if (committeeFile != null)
        {
            committeeFile.Close();
        }
        if (CpgFile != null)
        {
            CpgFile.Close();
        }
        if (glAccountFile != null)
        {
            glAccountFile.Close();
        }
        if (oIvCounty != null)
        {
            oIvCounty.Close();
        }
        // Only the value 1 reopens the global files, undoing the close that XOpenFiles performs.
        if (__Usual.__InexactEquals(nParAct, 1))
        {
            ZipCodes.Functions.XOpenTheGlobals(1);
        }
        return true;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual XOpenFiles(params __Usual[] aParams)
    {
        // The global files must close before this dialog's files open. If they do not, the user
        // sees a message and the method returns false without opening any file.
        if (!ZipCodes.Functions.XCloseTheGlobals(false, 1))
        {
            ZipCodes.Functions.MsgBox("The program cannot continue because there's been a file sharing conflict.  " +
                "Make sure all other users are out of the program.  " +
                "If that doesn't work, reboot your system and try again.", "File Sharing Conflict");
            return false;
        }
        oIvCounty = new XUseFile("COUNTY", "COUNTY", false, false, 7);
        oIvCounty.SetOrder("CODE");
        // A county file that fails to open only shows a message. The method still opens the
        // remaining files and returns true.
        if (!(bool)oIvCounty.Used)
        {
            ZipCodes.Functions.MsgBox("can't open the county file");
        }
        oIvMaster = new XUseFile("MASTER", "MASTER", false, false, 7);
        oIvMaster.SetOrder("FILE");
        oIvMastr2 = new XUseFile("MASTR2", "MASTR2", false, false, 7);
        oIvMastr2.SetOrder("FILE");
        oIvRopnKsh = new XUseFile("ROPN", "ROPN", false, false, 7);
        oIvRopnKsh.SetOrder("FILE");
        expendituresFile = new XUseFile("EOPN", "EOPN", false, false, 7);
        expendituresFile.SetOrder("FILE");
        oIvWopnKsh = new XUseFile("WOPN", "WOPN", false, false, 7);
        oIvWopnKsh.SetOrder("FILE");
        VopnFile = new XUseFile("VOPN", "VOPN", false, false, 7);
        VopnFile.SetOrder("FILE");
        GopnFile = new XUseFile("GOPN", "GOPN", false, false, 7);
        GopnFile.SetOrder("FILE");
        committeeFile = new XUseFile("COM", "COM", false, false, 7);
        committeeFile.SetOrder("CODE");
        CpgFile = new XUseFile("CPG", "CPG", false, false, 7);
        CpgFile.SetOrder("CatCode");
        glAccountFile = new XUseFile("GLA", "GLA", false, false, 7);
        glAccountFile.SetOrder("CODE");
        return true;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] u)
    {
        // When changing a committee in demo mode, the name box is blanked. When not changing a
        // committee, the name box is disabled and focus moves to the new-state box.
        if (lChangeCmte)
        {
            if (ZipCodes.Functions.GLOlDEMO)
            {
                oDCCmteNameSLE.Buffer = XSharp.Core.Functions.Space(0u);
            }
        }
        else
        {
            oDCCmteNameSLE.Disable();
            oDCNewStateSLE.SetFocus();
        }
        // The progress bar is hidden and the change button disabled in every case, before
        // EnableDisableControls(1) runs.
        oDCProgressBar.Hide();
        oCCPBChangeState.Disable();
        EnableDisableControls(1);
        return true;
    }
}
