/*
 * Supports the voter-file import form: it backs up four data tables before an import, removes
 * those copies afterwards, picks the import routine for the chosen format, and sets up, checks and
 * closes the form. TempBackup copies the master, work-address, master-support and precinct tables
 * and their index files into GLOcTEMPPATH under renamed extensions, and TempErase deletes exactly
 * those eight copies. VoterImport maps the four-character code in cImportType to one
 * format-specific importer and returns its result. Progress goes through the shared oDCPrintBar
 * and HelpText controls, and file locations come from the GLOc path globals.
 */
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;

#pragma warning disable 1591

public partial class VoterFileImport : MergeImport
{
    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { })]
    public virtual __Usual TempBackup(params __Usual[] args)
    {
        string cTempDir = "";

        // For the PAT.SAMPLE operator the method returns true without copying anything, so no
        // temporary backup exists for that operator.
        if (__StringEquals(GLOcOPERATOR, "PAT.SAMPLE"))
        {
            return true;
        }

        oDCPrintBar.InitShow(5);
        // Holds a message prefix despite its name; each step appends the table being copied so
        // HelpText shows the current stage.
        cTempDir = "The system is creating a temporary backup of some of your data tables ... ";

        HelpText.Buffer = cTempDir + "MASTER FILE";
        // Each table's data file and its CDX index are copied as a pair, so the backup index
        // matches its data; the K/C extensions become KSB/CDB so the copies never overwrite the
        // live names.
        FCopy(GLOcDATAPATH + "MASTER.KSH", GLOcTEMPPATH + "MASTER.KSB");
        FCopy(GLOcDATAPATH + "MASTER.CDX", GLOcTEMPPATH + "MASTER.CDB");
        // The bar moves one step per table pair.
        oDCPrintBar.Advance(1);

        HelpText.Buffer = cTempDir + "WORK ADDRESSES";
        FCopy(GLOcDATAPATH + "MASTR2.KSH", GLOcTEMPPATH + "MASTR2.KSB");
        FCopy(GLOcDATAPATH + "MASTR2.CDX", GLOcTEMPPATH + "MASTR2.CDB");
        oDCPrintBar.Advance(1);

        HelpText.Buffer = cTempDir + "MASTER SUPPORT FILE";
        FCopy(GLOcDATAPATH + "MASSUP.KSH", GLOcTEMPPATH + "MASSUP.KSB");
        FCopy(GLOcDATAPATH + "MASSUP.CDX", GLOcTEMPPATH + "MASSUP.CDB");
        oDCPrintBar.Advance(1);

        HelpText.Buffer = cTempDir + "PRECINCT FILE";
        FCopy(GLOcDATAPATH + "PCT.KSH", GLOcTEMPPATH + "PCT.KSB");
        FCopy(GLOcDATAPATH + "PCT.CDX", GLOcTEMPPATH + "PCT.CDB");
        oDCPrintBar.Advance(1);

        HelpText.Buffer = cTempDir + "FINISHED";

        return true;
    }

    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { })]
    public virtual __Usual TempErase(params __Usual[] args)
    {
        string cTempDir = "";

        // One step for each of the four table pairs removed below.
        oDCPrintBar.InitShow(4);
        cTempDir = "Cleaning up Temporary files ... ";

        HelpText.Buffer = cTempDir + "MASTER FILE";
        // These names must match what TempBackup writes exactly, or the copies stay behind in the
        // temp path.
        FErase(GLOcTEMPPATH + "MASTER.KSB");
        FErase(GLOcTEMPPATH + "MASTER.CDB");
        oDCPrintBar.Advance(1);

        HelpText.Buffer = cTempDir + "WORK ADDRESSES";
        FErase(GLOcTEMPPATH + "MASTR2.KSB");
        FErase(GLOcTEMPPATH + "MASTR2.CDB");
        oDCPrintBar.Advance(1);

        HelpText.Buffer = cTempDir + "MASTER SUPPORT FILE";
        FErase(GLOcTEMPPATH + "MASSUP.KSB");
        FErase(GLOcTEMPPATH + "MASSUP.CDB");
        oDCPrintBar.Advance(1);

        HelpText.Buffer = cTempDir + "PRECINCT FILE";
        FErase(GLOcTEMPPATH + "PCT.KSB");
        FErase(GLOcTEMPPATH + "PCT.CDB");
        oDCPrintBar.Advance(1);

        HelpText.Buffer = cTempDir + "FINISHED";

        return true;
    }

    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { })]
    public virtual __Usual VoterImport(params __Usual[] args)
    {
        bool lResults = false;

        // The bar is sized by nRecords rather than by a fixed step count.
        oDCPrintBar.InitShow(nRecords);
        HelpText.Buffer = "PROCESSING VOTER FILE";

        // Codes are compared as four-character values, and some carry trailing spaces ("RNC ",
        // "RPV ", "VV  "), so the stored code must keep that padding. OHB1 to OHB3 share
        // OHBOEImport with variant 1 to 3, and VABE, VABU and VABV share VAImport with 0, 1 and 2.
        if (__StringEquals(cImportType, "ARIS"))
            lResults = (bool)AristotleImport();
        else if (__StringEquals(cImportType, "GASS"))
            lResults = (bool)GAImport();
        else if (__StringEquals(cImportType, "GEOV"))
            lResults = (bool)GeoVImport();
        else if (__StringEquals(cImportType, "FLBE"))
            lResults = (bool)FLBoEImport();
        else if (__StringEquals(cImportType, "NCBE"))
            lResults = (bool)NCBOEImport();
        else if (__StringEquals(cImportType, "NJBE"))
            lResults = (bool)NJBOEImport();
        else if (__StringEquals(cImportType, "NYBE"))
            lResults = (bool)NYBOEImport();
        else if (__StringEquals(cImportType, "OKVH"))
            lResults = (bool)OKVoteImport();
        else if (__StringEquals(cImportType, "OKVR"))
            lResults = (bool)OKImport();
        else if (__StringEquals(cImportType, "OHB1"))
            lResults = (bool)OHBOEImport(1);
        else if (__StringEquals(cImportType, "OHB2"))
            lResults = (bool)OHBOEImport(2);
        else if (__StringEquals(cImportType, "OHB3"))
            lResults = (bool)OHBOEImport(3);
        else if (__StringEquals(cImportType, "OHSS"))
            lResults = (bool)OHSoSImport();
        else if (__StringEquals(cImportType, "RNCH"))
            lResults = (bool)RNCHImport();
        else if (__StringEquals(cImportType, "RNC "))
            lResults = (bool)RNCImport();
        else if (__StringEquals(cImportType, "RPV "))
            lResults = (bool)RPVImport();
        else if (__StringEquals(cImportType, "VABE"))
            lResults = (bool)VAImport(0);
        else if (__StringEquals(cImportType, "VABU"))
            lResults = (bool)VAImport(1);
        else if (__StringEquals(cImportType, "VABV"))
            lResults = (bool)VAImport(2);
        else if (__StringEquals(cImportType, "VV  "))
            lResults = (bool)VVImport();

        // Any code not matched above leaves lResults false, so the import reports failure.
        return lResults;
    }

    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { })]
    public override __Usual XPreShow(params __Usual[] args)
    {
        string cTemp = "";

        // The default import type is the four characters starting at position 11 of the preclnt
        // setting; if that is blank and the branch state is OK, OKVR is used instead.
        cTemp = SubStr3((string)GLOoIVSETSYS.FIELDGET(FieldSymbols._fpreclnt), 11, 4);
        if (Empty(cTemp))
        {
            if (__StringEquals(GLOcBRNSTATE, "OK"))
            {
                cTemp = "OKVR";
            }
        }
        oDCImportTypeCMB.Value = cTemp;
        nThreshold = 0;
        oDCCapsCBX.Checked = true;
        // With an empty master table, fast mode is switched on and deleting old records is
        // switched off.
        if (__Usual.__InexactEquals(GLOoIVMASTER.RecCount, 0))
        {
            oDCFastCBX.Checked = true;
            oDCDeleteOldCBX.Checked = false;
        }
        this.Caption = "Voter File Import";
        oDCFileNameSLE.ParentFx = HelpText;
        this.EnableDisableControls(1);

        // Read back from the combo after it was set, so cImportType holds what the combo actually
        // accepted.
        cImportType = (string)oDCImportTypeCMB.Value;
        // The branch table is moved to the current branch record before its office code and
        // district are read.
        GLOoIVBRANCH.GoTo(GLOnBRNRECNO);

        if (__Usual.__InexactEquals(GLOoIVBRANCH.FIELDGET(FieldSymbols._fofccode), "H  "))
        {
            // Val turns the district text into a number, so " 7" fills the congressional box with
            // 7.
            oDCCongSLE.Buffer = Val((string)GLOoIVBRANCH.FIELDGET(FieldSymbols._fdistrict));
        }
        else
        {
            if (__Usual.__InexactEquals(GLOoIVBRANCH.FIELDGET(FieldSymbols._fofccode), "SEN"))
            {
                oDCSenateSLE.Buffer = Val((string)GLOoIVBRANCH.FIELDGET(FieldSymbols._fdistrict));
            }
            else
            {
                // Instr succeeds when the office code occurs inside "REP/ASM", so both REP and ASM
                // fill the house district.
                if (Instr((string)GLOoIVBRANCH.FIELDGET(FieldSymbols._fofccode), "REP/ASM"))
                {
                    oDCHouseSLE.Buffer = Val((string)GLOoIVBRANCH.FIELDGET(FieldSymbols._fdistrict));
                }
            }
        }

        oCCPBStart.Disable();

        return true;
    }

    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { })]
    public virtual __Usual XValidFields(params __Usual[] args)
    {
        bool lOK = true;

        // error in field 'FileName' : Value cannot be empty.
        if (Empty(oDCFileNameSLE.Buffer))
        {
            ZipCodes.Functions.MsgBox("You need to enter a FILE NAME before we can continue.", "Need File Name");
            oDCFileNameSLE.SetFocus();
            return false;
        }

        // The same containment test matches any OHB1, OHB2 or OHB3 selection, and those formats
        // also need a county.
        if (Instr((string)oDCImportTypeCMB.Value, "OHB1/OHB2/OHB3") &&
                Empty(oDCCountySLE.Buffer))
        {
            ZipCodes.Functions.MsgBox("You must enter the county.", "Missing County");
            // Each failed check puts focus on the missing field and returns false at once, so only
            // the first problem is reported.
            oDCCountySLE.SetFocus();
            return false;
        }

        return lOK;
    }

    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { })]
    public override __Usual XWindowAxit(params __Usual[] args)
    {
        // Each table is closed only if it was opened, because any of them can still be null when
        // the window closes.
        if (oIvMaster != null)
        {
            oIvMaster.Close();
        }
        if (oIvMasSup != null)
        {
            oIvMasSup.Close();
        }
        if (oIvMastr2 != null)
        {
            oIvMastr2.Close();
        }
        if (PctFile != null)
        {
            PctFile.Close();
        }
        if (oIvCounty != null)
        {
            oIvCounty.Close();
        }
        if (WindowCommands.Functions.oIMPORT != null)
        {
            WindowCommands.Functions.oIMPORT.Close();
        }

        return __Usual._NIL;
    }
}
