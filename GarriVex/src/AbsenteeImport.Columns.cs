/*
 * Column layouts for several absentee and voter import formats, and the form setup for each format
 * chosen. SetElements reads cImportType and sets each A_ field to the position of that field in
 * the chosen format's rows. Every branch numbers its columns from 1. SetParams works from the
 * import type combo box: it copies the selection into oDCRoutineFx, sets lOneCode, and calls
 * ButtonClick2 or ButtonClick3 with format-specific names. If the file name box is empty, it fills
 * it with the most recent file matching a pattern.
 */
using XSharp;
using VO;
using static XSharp.RT.Functions;
using static WindowCommands.Functions;
using static ZipCodes.Functions;

public partial class AbsenteeImport : MergeImport
{
    /// <summary>
    /// Ignores its arguments and always returns NIL. Its only result is the set of A_ fields, so
    /// these must be set before any code reads them by position.
    /// </summary>
    public virtual __Usual SetElements(params __Usual[] x)
    {
        // Every position is zeroed before the format branches run. Positions from a format chosen
        // earlier can't survive a switch, and any field a branch doesn't assign stays 0. If
        // cImportType matches none of the codes, all positions are left at 0.
        A_REGNUM      = 0;
        A_PARTY       = 0;
        A_SUFFIX      = 0;
        A_PREFIX      = 0;
        A_MNAME       = 0;
        A_FIRSTNAME   = 0;
        A_LASTNAME    = 0;
        A_COUNTRY     = 0;
        A_ZIP5        = 0;
        A_RSTATE      = 0;
        A_RCITY       = 0;
        A_ADDRESS2    = 0;
        A_ADDRESS1    = 0;
        A_REQDATE     = 0;
        A_PRECINCT    = 0;
        A_RETURNDATE  = 0;
        A_MAILDATE    = 0;
        A_APARTMENT   = 0;
        A_ST_TYPE     = 0;
        A_ST_NAME     = 0;
        A_ST_PREDIR   = 0;
        A_HOUSENUMBER = 0;
        A_MAILZIP     = 0;
        A_MAILSTATE   = 0;
        A_MAILCITY    = 0;
        A_MAILADDR2   = 0;
        A_MAILADDR1   = 0;
        A_GEO1        = 0;
        A_PRECSORT    = 0;
        A_DISTUSCONG  = 0;
        A_DISTSENATE  = 0;
        A_DISTHOUSE   = 0;
        A_FULLNAME    = 0;
        A_CNTYNAME    = 0;
        A_ZIP4        = 0;
        A_MZIP4       = 0;
        A_PHONE1      = 0;
        A_PHONE       = 0;
        A_REGDATE     = 0;
        A_HSE_NM_SUF  = 0;
        A_ST_DIR      = 0;
        A_APT_PO      = 0;
        A_MADDR3      = 0;
        A_RACE        = 0;
        A_GENDER      = 0;
        A_DOB         = 0;
        A_GEO2        = 0;
        A_GEO3        = 0;
        A_COMMDIST    = 0;
        A_SCHDIST     = 0;
        A_EMAILADDR   = 0;
        A_STID        = 0;
        if (__StringEquals(cImportType, "NDAB"))
        {
            // Positions in this layout are not contiguous. Columns 3, 17–18 and 23–24 are assigned
            // to no field. For example, A_MAILADDR2 is 16 but A_MAILCITY jumps to 19.
            A_DISTHOUSE   = 1;
            A_CNTYNAME    = 2;
            A_REGNUM      = 4;
            A_LASTNAME    = 5;
            A_FIRSTNAME   = 6;
            A_MNAME       = 7;
            A_PREFIX      = 8;
            A_SUFFIX      = 9;
            A_ADDRESS1    = 10;
            A_RCITY       = 11;
            A_RSTATE      = 12;
            A_ZIP5        = 13;
            A_ZIP4        = 14;
            A_MAILADDR1   = 15;
            A_MAILADDR2   = 16;
            A_MAILCITY    = 19;
            A_MAILSTATE   = 20;
            A_MAILZIP     = 21;
            A_MZIP4       = 22;
            A_REQDATE     = 25;
            A_MAILDATE    = 26;
            A_RETURNDATE  = 27;
        }
        else if (__StringEquals(cImportType, "INAB"))
        {
            // This layout skips columns 5–10 entirely. Request date is column 11, and the address
            // block starts at 24.
            A_LASTNAME    = 1;
            A_FIRSTNAME   = 2;
            A_MNAME       = 3;
            A_SUFFIX      = 4;
            A_REQDATE     = 11;
            A_MAILDATE    = 12;
            A_RETURNDATE  = 13;
            A_CNTYNAME    = 18;
            A_GEO1        = 19;
            A_PRECINCT    = 20;
            A_ADDRESS1    = 24;
            A_ADDRESS2    = 25;
            A_RCITY       = 27;
            A_RSTATE      = 28;
            A_ZIP5        = 29;
            A_COUNTRY     = 30;
        }
        else if (__StringEquals(cImportType, "OCAB"))
        {
            // This layout carries districts (22, 25, 28) and A_GEO1 (36) but no state or ZIP
            // position. A_RSTATE and A_ZIP5 therefore stay 0 here.
            A_REGNUM      = 1;
            A_LASTNAME    = 2;
            A_FIRSTNAME   = 3;
            A_MNAME       = 4;
            A_SUFFIX      = 5;
            A_PREFIX      = 6;
            A_ADDRESS1    = 7;
            A_RCITY       = 8;
            A_ADDRESS2    = 9;
            A_COUNTRY     = 10;
            A_PHONE1      = 11;
            A_PARTY       = 13;
            A_REQDATE     = 14;
            A_MAILDATE    = 15;
            A_RETURNDATE  = 16;
            A_PRECINCT    = 19;
            A_DISTUSCONG  = 22;
            A_DISTSENATE  = 25;
            A_DISTHOUSE   = 28;
            A_GEO1        = 36;
        }
        else if (__StringEquals(cImportType, "ERAB"))
        {
            // Column order does not follow field order here. A_REQDATE sits at 20, after mail date
            // 14 and return date 16.
            A_LASTNAME    = 1;
            A_FIRSTNAME   = 2;
            A_MNAME       = 3;
            A_PREFIX      = 4;
            A_SUFFIX      = 5;
            A_PARTY       = 6;
            A_REGNUM      = 7;
            A_ADDRESS1    = 8;
            A_ADDRESS2    = 9;
            A_RCITY       = 10;
            A_RSTATE      = 11;
            A_ZIP5        = 12;
            A_COUNTRY     = 13;
            A_MAILDATE    = 14;
            A_RETURNDATE  = 16;
            A_PRECINCT    = 19;
            A_REQDATE     = 20;
        }
        else if (__StringEquals(cImportType, "CUAB"))
        {
            // CUAB and CUAR share columns 1–12. Here the apartment is column 13, residence city,
            // state and ZIP follow at 14–16, and mailing fields come last at 18–21.
            A_REGNUM      = 1;
            A_FIRSTNAME   = 2;
            A_MNAME       = 3;
            A_LASTNAME    = 4;
            A_SUFFIX      = 5;
            A_PRECINCT    = 7;
            A_PARTY       = 8;
            A_HOUSENUMBER = 9;
            A_ST_PREDIR   = 10;
            A_ST_NAME     = 11;
            A_ST_TYPE     = 12;
            A_APARTMENT   = 13;
            A_RCITY       = 14;
            A_RSTATE      = 15;
            A_ZIP5        = 16;
            A_MAILADDR1   = 18;
            A_MAILCITY    = 19;
            A_MAILSTATE   = 20;
            A_MAILZIP     = 21;
            A_COUNTRY     = 22;
        }
        else if (__StringEquals(cImportType, "CUAR"))
        {
            // Unlike CUAB, mailing fields come first at 13–17 and the ZIP is after the country.
            // The apartment moves to 18, residence to 19–21, and only a return date (24) is
            // mapped, with no request date.
            A_REGNUM      = 1;
            A_FIRSTNAME   = 2;
            A_MNAME       = 3;
            A_LASTNAME    = 4;
            A_SUFFIX      = 5;
            A_PRECINCT    = 7;
            A_PARTY       = 8;
            A_HOUSENUMBER = 9;
            A_ST_PREDIR   = 10;
            A_ST_NAME     = 11;
            A_ST_TYPE     = 12;
            A_MAILADDR1   = 13;
            A_MAILCITY    = 14;
            A_MAILSTATE   = 15;
            A_COUNTRY     = 16;
            A_MAILZIP     = 17;
            A_APARTMENT   = 18;
            A_RCITY       = 19;
            A_RSTATE      = 20;
            A_ZIP5        = 21;
            A_RETURNDATE  = 24;
        }
        else if (__StringEquals(cImportType, "LUAB"))
        {
            // This layout supplies A_FULLNAME instead of split name fields. Its districts run in
            // House, Senate, US Congress order at 8–10.
            A_FULLNAME    = 1;
            A_ADDRESS1    = 2;
            A_PRECSORT    = 4;
            A_PRECINCT    = 5;
            A_DISTHOUSE   = 8;
            A_DISTSENATE  = 9;
            A_DISTUSCONG  = 10;
            A_REQDATE     = 14;
            A_RETURNDATE  = 15;
            A_REGDATE     = 16;
            A_PARTY       = 17;
            A_REGNUM      = 18;
            A_RCITY       = 19;
            A_RSTATE      = 20;
            A_ZIP5        = 21;
        }
        else if (__StringEquals(cImportType, "FLEV"))
        {
            // This is the widest layout, with both A_FULLNAME and split names plus separate street
            // parts (11–16). ZIP (19) comes before city (20), and there are no request, mail or
            // return date positions.
            A_REGNUM      = 1;
            A_FULLNAME    = 2;
            A_LASTNAME    = 3;
            A_FIRSTNAME   = 4;
            A_MNAME       = 5;
            A_SUFFIX      = 6;
            A_ADDRESS1    = 10;
            A_HOUSENUMBER = 11;
            A_HSE_NM_SUF  = 12;
            A_ST_PREDIR   = 13;
            A_ST_NAME     = 14;
            A_ST_TYPE     = 15;
            A_ST_DIR      = 16;
            A_APT_PO      = 18;
            A_ZIP5        = 19;
            A_RCITY       = 20;
            A_MAILADDR1   = 21;
            A_MAILADDR2   = 22;
            A_MADDR3      = 23;
            A_MAILCITY    = 25;
            A_MAILSTATE   = 26;
            A_MAILZIP     = 27;
            A_RACE        = 29;
            A_GENDER      = 30;
            A_DOB         = 31;
            A_REGDATE     = 32;
            A_DISTUSCONG  = 33;
            A_PARTY       = 34;
            A_GEO3        = 35;
            A_DISTHOUSE   = 36;
            A_DISTSENATE  = 37;
            A_COMMDIST    = 38;
            A_SCHDIST     = 39;
            A_GEO1        = 42;
            A_GEO2        = 43;
            A_PHONE1      = 44;
            A_EMAILADDR   = 46;
        }
        else if (__StringEquals(cImportType, "OHAB"))
        {
            // Columns 1–6 match ERAB, but A_PHONE at 7 pushes registration number and address
            // fields one column later (ERAB 7–13 becomes 8–14). A_STID is assigned only in this
            // branch.
            A_LASTNAME    = 1;
            A_FIRSTNAME   = 2;
            A_MNAME       = 3;
            A_PREFIX      = 4;
            A_SUFFIX      = 5;
            A_PARTY       = 6;
            A_PHONE       = 7;
            A_REGNUM      = 8;
            A_ADDRESS1    = 9;
            A_ADDRESS2    = 10;
            A_RCITY       = 11;
            A_RSTATE      = 12;
            A_ZIP5        = 13;
            A_COUNTRY     = 14;
            A_MAILDATE    = 15;
            A_RETURNDATE  = 17;
            A_REQDATE     = 23;
            A_STID        = 26;
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Ignores its arguments and returns NIL. Its work is the form state changed below.
    /// </summary>
    public virtual __Usual SetParams(params __Usual[] x)
    {
        // The routine field gets the combo value first, whichever branch runs afterwards. A type
        // with no branch below (for example NDAB, INAB or OHAB) only gets this copy.
        oDCRoutineFx.TextValue = oDCImportTypeCMB.Value;
        // These checks use __InexactEquals on the combo value, while SetElements compares
        // cImportType with __StringEquals.
        if (__Usual.__InexactEquals(oDCImportTypeCMB.Value, "FLEV"))
        {
            // lOneCode is true for FLEV, CUAB and CUAR, false for OCAB, ERAB and LUAB, and left
            // unchanged for any other type.
            lOneCode = true;
            this.ButtonClick2("EARLY");
            // The default file is filled in only when the box is empty, so a name already typed in
            // is kept.
            if (Empty(oDCFileNameSLE.CurrentText))
            {
                // Only FLEV searches GLOcTRANPATH, with the EARLY*.TXT pattern. The other branches
                // search GLOcTEMPPATH.
                oDCFileNameSLE.CurrentText = XGetMostRecent(GLOcTRANPATH + "EARLY*.TXT");
            }
        }
        else if (__Usual.__InexactEquals(oDCImportTypeCMB.Value, "CUAB") || __Usual.__InexactEquals(oDCImportTypeCMB.Value, "CUAR"))
        {
            lOneCode = true;
            // Each of CUAB and CUAR makes one ButtonClick2 call: REQUEST for CUAB and RETURN for
            // CUAR.
            if (__Usual.__InexactEquals(oDCImportTypeCMB.Value, "CUAB"))
            {
                this.ButtonClick2("REQUEST");
            }
            else
            {
                this.ButtonClick2("RETURN");
            }
            if (Empty(oDCFileNameSLE.CurrentText))
            {
                // CUAB and CUAR both default to the newest CSV in the temp path.
                oDCFileNameSLE.CurrentText = XGetMostRecent(GLOcTEMPPATH + "*.CSV");
            }
        }
        else if (__Usual.__InexactEquals(oDCImportTypeCMB.Value, "OCAB"))
        {
            lOneCode = false;
            // OCAB passes REQUEST, RETURN and MAIL to ButtonClick2 and EARLY to ButtonClick3. ERAB
            // and LUAB below differ only in sending MAIL to ButtonClick3.
            this.ButtonClick2("REQUEST");
            this.ButtonClick2("RETURN");
            this.ButtonClick2("MAIL");
            this.ButtonClick3("EARLY");
            if (Empty(oDCFileNameSLE.CurrentText))
            {
                // OCAB alone among the temp-path types looks for *.TXT; the rest look for *.CSV.
                oDCFileNameSLE.CurrentText = XGetMostRecent(GLOcTEMPPATH + "*.TXT");
            }
        }
        else if (__Usual.__InexactEquals(oDCImportTypeCMB.Value, "ERAB"))
        {
            // The ERAB and LUAB branches make identical calls; only their column layouts in
            // SetElements differ.
            lOneCode = false;
            this.ButtonClick2("REQUEST");
            this.ButtonClick2("RETURN");
            this.ButtonClick3("MAIL");
            this.ButtonClick3("EARLY");
            if (Empty(oDCFileNameSLE.CurrentText))
            {
                oDCFileNameSLE.CurrentText = XGetMostRecent(GLOcTEMPPATH + "*.CSV");
            }
        }
        else if (__Usual.__InexactEquals(oDCImportTypeCMB.Value, "LUAB"))
        {
            lOneCode = false;
            this.ButtonClick2("REQUEST");
            this.ButtonClick2("RETURN");
            this.ButtonClick3("MAIL");
            this.ButtonClick3("EARLY");
            if (Empty(oDCFileNameSLE.CurrentText))
            {
                oDCFileNameSLE.CurrentText = XGetMostRecent(GLOcTEMPPATH + "*.CSV");
            }
        }
        return __Usual._NIL;
    }
}
