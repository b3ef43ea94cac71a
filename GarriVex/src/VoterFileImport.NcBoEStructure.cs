/*
 * Builds and returns a field-structure array, one four-element row of name, type, width and
 * decimals per field, choosing one of two fixed layouts by the first argument. The public method
 * holds the layout choice and the field lists, and the private helper appends each row, so the
 * rows end up in the order of the calls. Each call builds a new array, and nothing is shared
 * between calls.
 */
using XSharp;
using VO = XSharp.VO;
using Vulcan = XSharp.VO;
using System.Runtime.CompilerServices;


public partial class VoterFileImport : MergeImport
{
    // nStru = 1 returns the voter registration layout, anything else the voter history layout
    [XSharp.Internal.ClipperCallingConvention(new string[] { "nStru" })]
    public virtual XSharp.__Usual NCBoEStructure(params XSharp.__Usual[] args)
    {
        // A missing or null argument list gives NIL instead of an index error, so the method can
        // be called with no arguments.
        XSharp.__Usual nStru = args != null && args.Length >= 1 ? args[0] : XSharp.__Usual._NIL;
        // Starts empty and grows one row per AddField call, so the call order below is the field
        // order of the result.
        XSharp.__Array aStru = new XSharp.__Array(new XSharp.__Usual[0]);

        // Inexact comparison of a usual, so a numeric argument equal to 1 picks this branch and
        // every other value, including NIL, a string or 2, goes to the else branch.
        if (XSharp.__Usual.__InexactEquals(nStru, 1))
        {
            // Numeric fields have zero decimals and hold integers. A width of 2 fits values up to
            // 99, HOUSE_NUM's 4 fits up to 9999, and BIRTH_AGE's 3 fits up to 999.
            AddField(aStru, "COUNTY_ID", "N", 2, 0);
            AddField(aStru, "COUNTY_D", "C", 15, 0);
            AddField(aStru, "VOTER_REG", "C", 12, 0);
            AddField(aStru, "STATUS_CD", "C", 2, 0);
            AddField(aStru, "VOTER_STAT", "C", 25, 0);
            AddField(aStru, "REASON_CD", "C", 2, 0);
            AddField(aStru, "REASON_D", "C", 60, 0);
            AddField(aStru, "ABSENTEE", "C", 1, 0);
            AddField(aStru, "PREFIX_CD", "C", 4, 0);
            AddField(aStru, "LAST_NAME", "C", 25, 0);
            AddField(aStru, "FIRST_NAME", "C", 20, 0);
            AddField(aStru, "MIDL_NAME", "C", 20, 0);
            AddField(aStru, "SUFFIX_CD", "C", 3, 0);
            AddField(aStru, "FULL_REP", "C", 72, 0);
            AddField(aStru, "FULL_MAIL", "C", 71, 0);
            AddField(aStru, "HOUSE_NUM", "N", 4, 0);
            AddField(aStru, "HALF_CODE", "C", 1, 0);
            AddField(aStru, "STREET_DIR", "C", 2, 0);
            AddField(aStru, "STREET", "C", 30, 0);
            AddField(aStru, "STRTYPE_CD", "C", 4, 0);
            AddField(aStru, "STRSUFX_CD", "C", 4, 0);
            AddField(aStru, "UNIT_DESIG", "C", 4, 0);
            // The name literal here and on a few later rows contains trailing spaces, and it is
            // stored exactly as written.
            AddField(aStru, "UNIT_NUM ", "C", 7, 0);
            AddField(aStru, "RES_CITY_D", "C", 60, 0);
            AddField(aStru, "STATE_CD ", "C", 2, 0);
            AddField(aStru, "ZIP_CODE ", "C", 9, 0);
            AddField(aStru, "RES_ADDR", "C", 63, 0);
            AddField(aStru, "RES_CSZ  ", "C", 74, 0);
            AddField(aStru, "MAIL_ADDR1", "C", 40, 0);
            AddField(aStru, "MAIL_ADDR2", "C", 40, 0);
            AddField(aStru, "MAIL_ADDR3", "C", 40, 0);
            AddField(aStru, "MAIL_ADDR4", "C", 40, 0);
            AddField(aStru, "MAIL_CITY", "C", 30, 0);
            AddField(aStru, "MAIL_STATE", "C", 2, 0);
            AddField(aStru, "MAIL_ZIP", "C", 9, 0);
            AddField(aStru, "MAIL_CSZ", "C", 44, 0);
            AddField(aStru, "AREA_CODE", "C", 3, 0);
            AddField(aStru, "PHONE_NUM", "C", 7, 0);
            AddField(aStru, "FULL_PHONE", "C", 12, 0);
            AddField(aStru, "DRIVER_LIC", "C", 12, 0);
            AddField(aStru, "RACE_CODE", "C", 3, 0);
            AddField(aStru, "RACE_DESC", "C", 40, 0);
            AddField(aStru, "ETHN_CODE", "C", 3, 0);
            AddField(aStru, "ETHN_DESC", "C", 40, 0);
            AddField(aStru, "PARTY_CD", "C", 3, 0);
            AddField(aStru, "PARTY_DESC", "C", 15, 0);
            AddField(aStru, "SEX_CODE", "C", 1, 0);
            AddField(aStru, "SEX", "C", 12, 0);
            AddField(aStru, "BIRTH_AGE", "N", 3, 0);
            AddField(aStru, "BIRTHPLACE", "C", 30, 0);
            // REG_DATE is a 10-character field, not a date type, so the value is kept as text of
            // that width.
            AddField(aStru, "REG_DATE", "C", 10, 0);
            AddField(aStru, "PCT_CODE", "C", 6, 0);
            AddField(aStru, "PCT_DESC", "C", 60, 0);
            AddField(aStru, "MUNI_CODE", "C", 6, 0);
            AddField(aStru, "MUNI_DESC", "C", 60, 0);
            AddField(aStru, "WARD_CODE", "C", 6, 0);
            AddField(aStru, "WARD_DESC", "C", 60, 0);
            AddField(aStru, "CONG_DIST", "C", 6, 0);
            AddField(aStru, "CONG_DESC", "C", 60, 0);
            AddField(aStru, "SUP_CT_CD", "C", 6, 0);
            AddField(aStru, "SUPR_CT_D", "C", 60, 0);
            AddField(aStru, "JUDIC_DIST", "C", 6, 0);
            AddField(aStru, "JUDIC_DESC", "C", 60, 0);
            AddField(aStru, "SEN_DIST", "C", 6, 0);
            AddField(aStru, "SEN_DESC", "C", 60, 0);
            AddField(aStru, "HOUSE_DIST", "C", 6, 0);
            AddField(aStru, "HOUSE_DESC", "C", 60, 0);
            AddField(aStru, "CCOMM_DIST", "C", 6, 0);
            AddField(aStru, "CCOMM_DESC", "C", 60, 0);
            AddField(aStru, "TWP_CODE", "C", 6, 0);
            AddField(aStru, "TWP_DESC", "C", 60, 0);
            AddField(aStru, "SCH_DIST", "C", 6, 0);
            AddField(aStru, "SCH_CODE", "C", 60, 0);
            AddField(aStru, "FIRE_DIST", "C", 6, 0);
            AddField(aStru, "FIRE_DESC", "C", 60, 0);
            AddField(aStru, "WATER_DIST", "C", 6, 0);
            AddField(aStru, "WATER_DESC", "C", 60, 0);
            AddField(aStru, "SEWER_DIST", "C", 6, 0);
            AddField(aStru, "SEWER_DESC", "C", 60, 0);
            AddField(aStru, "SANIT_DIST", "C", 6, 0);
            AddField(aStru, "SANIT_DESC", "C", 60, 0);
            AddField(aStru, "RESCU_DIST", "C", 6, 0);
            AddField(aStru, "RESCU_DESC", "C", 60, 0);
            AddField(aStru, "MUNIC_DIST", "C", 6, 0);
            AddField(aStru, "MUNIC_DESC", "C", 60, 0);
            AddField(aStru, "DIST1_CODE", "C", 6, 0);
            AddField(aStru, "DIST1_DESC", "C", 60, 0);
            AddField(aStru, "DIST2_CODE", "C", 6, 0);
            AddField(aStru, "DIST2_DESC", "C", 60, 0);
            // This branch adds 90 rows in all, and this one-character field is the last.
            AddField(aStru, "CONFID_IND", "C", 1, 0);
        }
        else
        {
            // The first three names are the same as in the other layout. VOTER_REG keeps width 12,
            // but COUNTY_D is 25 wide here against 15 there.
            AddField(aStru, "COUNTY_ID", "N", 2, 0);
            AddField(aStru, "COUNTY_D", "C", 25, 0);
            AddField(aStru, "VOTER_REG", "C", 12, 0);
            AddField(aStru, "ELECT_ID", "N", 8, 0);
            // ELECT_DT is stored as 10 characters of text, like REG_DATE in the other layout,
            // while ELECT_ID is an eight-digit integer field.
            AddField(aStru, "ELECT_DT", "C", 10, 0);
            AddField(aStru, "ELECT_LBL", "C", 10, 0);
            AddField(aStru, "ELECT_DESC", "C", 30, 0);
            AddField(aStru, "VOTE_METH", "C", 10, 0);
            AddField(aStru, "PARTY_CODE", "C", 3, 0);
            AddField(aStru, "PARTY_DESC", "C", 16, 0);
            AddField(aStru, "PCT_LABEL", "C", 6, 0);
            AddField(aStru, "PCT_DESC", "C", 30, 0);
        }

        // The array is returned as a usual, and every call returns a newly built array.
        return aStru;
    }

    /// <summary>
    /// Static helper with no state of its own: it only appends to the array it is given, and it
    /// does not check the name, type or widths.
    /// </summary>
    private static void AddField(XSharp.__Array aStru, string cName, string cType, int nLen, int nDec)
    {
        // Appends a four-element sub-array {name, type, width, decimals} at the end. For example,
        // the call for COUNTY_ID adds {"COUNTY_ID", "N", 2, 0} as the first row.
        XSharp.RT.Functions.AAdd(aStru, new XSharp.__Array(new XSharp.__Usual[] { cName, cType, nLen, nDec }));
    }
}
