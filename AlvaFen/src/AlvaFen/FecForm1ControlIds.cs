/*
 * Gives each control of the Form 1 window and of its seven tab pages a named integer constant,
 * grouped by prefix: FECFORM1WIN for the window and TABFORM1 to TABFORM7 for the pages. The class
 * has no methods or state and holds only const fields. Because they are const, C# copies each
 * value into every place that reads it, so changing a number reaches those places only when they
 * are compiled again. On most pages the entry controls and check boxes are numbered first and
 * their labels after them, often at a fixed offset from the matching field.
 */
namespace AlvaFen
{
    /// <summary>
    /// Control ids for the Form 1 window and its seven tab pages. The window and each tab page
    /// number their controls from 100 on their own, so the same number appears under several
    /// prefixes. An id only has meaning together with the window or page its prefix names.
    /// </summary>
    internal static class FecForm1ControlIds
    {
        /// <summary>
        /// The window's own ids run from 100 to 109 with no gaps. The tab control is 100, the print
        /// bar 101 and the help label 102, followed by seven buttons at 103-109, so a new window
        /// control would take 110. FecForm1And6ControlIds uses the same FECFORM1WIN names with
        /// other values. For example, FXHELP is 102 here and 114 there, so a reference must use the
        /// class that matches the window.
        /// </summary>
        internal const int FECFORM1WIN_FXHELP = 102;

        internal const int FECFORM1WIN_PBCANCELABORT = 105;

        internal const int FECFORM1WIN_PBDISPLAY = 103;

        internal const int FECFORM1WIN_PBFECPRINT = 108;

        internal const int FECFORM1WIN_PBPRINTVALMSG = 107;

        internal const int FECFORM1WIN_PBSAVE = 104;

        internal const int FECFORM1WIN_PBUPLOAD = 109;

        internal const int FECFORM1WIN_PBVALIDATE = 106;

        internal const int FECFORM1WIN_PRINTBAR = 101;

        internal const int FECFORM1WIN_TABCONTROL1 = 100;

        /// <summary>
        /// The tab page 1 group shows the pattern used across these pages. Entry fields (SLE) and
        /// check boxes take the lower numbers, and the matching labels (FX) take higher numbers
        /// further on. The group reaches 126.
        /// </summary>
        internal const int TABFORM1_ADDRCHANGECBX = 105;

        internal const int TABFORM1_AMENDEDCBX = 113;

        /// <summary>
        /// The group box takes the last id on this page, 126, after every label, so a new
        /// tab-page-1 control would start at 127.
        /// </summary>
        internal const int TABFORM1_AMENDEDGB = 126;

        internal const int TABFORM1_AMENDSEQSLE = 115;

        internal const int TABFORM1_CITYSLE = 102;

        internal const int TABFORM1_DATEFX = 122;

        internal const int TABFORM1_DATESLE = 111;

        internal const int TABFORM1_EMAILCHANGECBX = 107;

        internal const int TABFORM1_EMAILSLE = 106;

        /// <summary>
        /// Three labels sit exactly 11 above their fields. FECIDSLE 110 is paired with FECIDFX 121,
        /// DATESLE 111 with DATEFX 122, and SUBDATESLE 112 with SUBDATEFX 123. The amendment pair
        /// does not follow that order: ORIGINALSLE is 114 with ORIGINALFX at 125, while AMENDSEQSLE
        /// is 115 with SEQUENCEFX at 124.
        /// </summary>
        internal const int TABFORM1_FECIDFX = 121;

        internal const int TABFORM1_FECIDSLE = 110;

        /// <summary>
        /// These generic labels are numbered against their name order. FIXEDTEXT4 is 120 and
        /// FIXEDTEXT5 is 119, and likewise FXLABEL8 is 118 and FXLABEL9 is 117.
        /// </summary>
        internal const int TABFORM1_FIXEDTEXT4 = 120;

        internal const int TABFORM1_FIXEDTEXT5 = 119;

        internal const int TABFORM1_FXLABEL8 = 118;

        internal const int TABFORM1_FXLABEL9 = 117;

        internal const int TABFORM1_NAMECHANGECBX = 100;

        internal const int TABFORM1_NAMEFX = 116;

        internal const int TABFORM1_ORIGINALFX = 125;

        internal const int TABFORM1_ORIGINALSLE = 114;

        internal const int TABFORM1_SEQUENCEFX = 124;

        internal const int TABFORM1_STATESLE = 103;

        internal const int TABFORM1_STREETSLE = 101;

        internal const int TABFORM1_SUBDATEFX = 123;

        internal const int TABFORM1_SUBDATESLE = 112;

        internal const int TABFORM1_WEBCHANGECBX = 108;

        internal const int TABFORM1_WEBSITESLE = 109;

        internal const int TABFORM1_ZIPSLE = 104;

        /// <summary>
        /// Tab page 2 numbers its input controls from 100 to 125. It then numbers their labels from
        /// 126 to 138. A new control should go after 138 so it doesn't collide with either part.
        /// </summary>
        internal const int TABFORM2_AUTHCBX = 102;

        internal const int TABFORM2_CANDIDFX = 129;

        internal const int TABFORM2_CANDIDSLE = 112;

        internal const int TABFORM2_CANDSTATEFX = 127;

        internal const int TABFORM2_CANDSTATESLE = 105;

        internal const int TABFORM2_DISTRICTFX = 128;

        internal const int TABFORM2_DISTRICTSLE = 106;

        /// <summary>
        /// The five name labels run in the reverse order of their fields, so each label id is 245
        /// minus its field id. PREFIXSLE 107 gives PREFIXFX 138, FNAMESLE 108 gives FNAMEFX 137,
        /// and SUFFIXSLE 111 gives SUFFIXFX 134.
        /// </summary>
        internal const int TABFORM2_FNAMEFX = 137;

        internal const int TABFORM2_FNAMESLE = 108;

        internal const int TABFORM2_HYBRIDPACCBX = 121;

        internal const int TABFORM2_JFRAUTHCBX = 124;

        internal const int TABFORM2_JFRFX = 130;

        internal const int TABFORM2_JFRNOTAUTHCBX = 125;

        internal const int TABFORM2_LEADERSHIPCBX = 122;

        internal const int TABFORM2_LNAMEFX = 135;

        internal const int TABFORM2_LNAMESLE = 110;

        internal const int TABFORM2_LOBBYISTCBX = 123;

        internal const int TABFORM2_MNAMEFX = 136;

        internal const int TABFORM2_MNAMESLE = 109;

        internal const int TABFORM2_NATIONALRB = 115;

        internal const int TABFORM2_NOTAUTHCBX = 103;

        internal const int TABFORM2_OFFICEFX = 126;

        internal const int TABFORM2_OFFICESLE = 104;

        internal const int TABFORM2_ORGTYPECMB = 131;

        internal const int TABFORM2_ORGTYPEFX = 132;

        internal const int TABFORM2_PACCBX = 119;

        internal const int TABFORM2_PARTYCOMMCBX = 113;

        /// <summary>
        /// The radio group takes the id just before its buttons. PARTYCOMMRBG is 114, and
        /// NATIONALRB, STATERB and SUBORDINATERB follow at 115, 116 and 117.
        /// </summary>
        internal const int TABFORM2_PARTYCOMMRBG = 114;

        internal const int TABFORM2_PARTYFX = 133;

        internal const int TABFORM2_PARTYSLE = 118;

        internal const int TABFORM2_PREFIXFX = 138;

        internal const int TABFORM2_PREFIXSLE = 107;

        internal const int TABFORM2_PRINCIPALCBX = 100;

        internal const int TABFORM2_SEGREGATEDCBX = 101;

        internal const int TABFORM2_STATERB = 116;

        internal const int TABFORM2_SUBORDINATERB = 117;

        internal const int TABFORM2_SUFFIXFX = 134;

        internal const int TABFORM2_SUFFIXSLE = 111;

        internal const int TABFORM2_SUPERPACCBX = 120;

        /// <summary>
        /// Tab page 3 puts the affiliate and candidate entry fields at 100-114 and their labels at
        /// 115-125.
        /// </summary>
        internal const int TABFORM3_ADDRESSFX = 115;

        internal const int TABFORM3_AFFILADDRSLE = 107;

        internal const int TABFORM3_AFFILCITYSLE = 109;

        internal const int TABFORM3_AFFILNAMESLE = 100;

        internal const int TABFORM3_AFFILSTATESLE = 110;

        internal const int TABFORM3_AFFILZIPSLE = 111;

        internal const int TABFORM3_CANDIDFX = 120;

        internal const int TABFORM3_CANDIDSLE = 101;

        internal const int TABFORM3_CITYFX = 116;

        internal const int TABFORM3_COMMIDSLE = 113;

        internal const int TABFORM3_FECIDFX = 117;

        /// <summary>
        /// As on tab page 2, the name labels mirror their fields, here with a sum of 227. PREFIXSLE
        /// 102 pairs with PREFIXFX 125, FNAMESLE 103 with FNAMEFX 124, and SUFFIXSLE 106 with
        /// SUFFIXFX 121.
        /// </summary>
        internal const int TABFORM3_FNAMEFX = 124;

        internal const int TABFORM3_FNAMESLE = 103;

        internal const int TABFORM3_LNAMEFX = 122;

        internal const int TABFORM3_LNAMESLE = 105;

        internal const int TABFORM3_LOBBYISTCBX = 114;

        internal const int TABFORM3_MNAMEFX = 123;

        internal const int TABFORM3_MNAMESLE = 104;

        internal const int TABFORM3_NAMEFX = 108;

        internal const int TABFORM3_ORNAMEFX = 118;

        internal const int TABFORM3_PREFIXFX = 125;

        internal const int TABFORM3_PREFIXSLE = 102;

        internal const int TABFORM3_RELATIONSHIPFX = 119;

        internal const int TABFORM3_RELATIONSHIPSLE = 112;

        internal const int TABFORM3_SUFFIXFX = 121;

        internal const int TABFORM3_SUFFIXSLE = 106;

        /// <summary>
        /// Tab page 4 is a grid page. Its line buttons (103-104) sit between the entry fields and
        /// the labels.
        /// </summary>
        internal const int TABFORM4_ACCSLE = 100;

        /// <summary>
        /// BFORM4 has the highest id on this page, 108, so a new control would take 109.
        /// RELATIONSHIPSLE 102 and RELATIONSHIPFX 105 sit three apart, with the two line buttons
        /// between them.
        /// </summary>
        internal const int TABFORM4_BFORM4 = 108;

        internal const int TABFORM4_DESCSLE = 101;

        internal const int TABFORM4_FXGRID = 100;

        internal const int TABFORM4_NAMEFX = 107;

        internal const int TABFORM4_PACFX = 106;

        internal const int TABFORM4_PBLINEDELETE = 103;

        internal const int TABFORM4_PBLINEDONE = 104;

        internal const int TABFORM4_RELATIONSHIPFX = 105;

        internal const int TABFORM4_RELATIONSHIPSLE = 102;

        /// <summary>
        /// Tab page 5 holds a custodian block and an agent block, each with its own group box (138
        /// and 139). The agent fields take 118-136, above the custodian fields.
        /// </summary>
        internal const int TABFORM5_AGENTADDRFX = 135;

        internal const int TABFORM5_AGENTADDRSLE = 125;

        internal const int TABFORM5_AGENTAREAFX = 136;

        internal const int TABFORM5_AGENTCITYSLE = 126;

        /// <summary>
        /// The name fields in both blocks keep their order in the labels, but each block uses a
        /// different offset. The custodian labels are 11 above their fields, so FNAMESLE 101 pairs
        /// with FNAMEFX 112. The agent labels are 10 above theirs, so AGENTFNAMESLE 121 pairs with
        /// AGENTFNAMEFX 131, and AGENTPREFIXSLE 120 with AGENTPREFIXFX 130.
        /// </summary>
        internal const int TABFORM5_AGENTFNAMEFX = 131;

        internal const int TABFORM5_AGENTFNAMESLE = 121;

        internal const int TABFORM5_AGENTGB = 139;

        internal const int TABFORM5_AGENTLNAMEFX = 133;

        internal const int TABFORM5_AGENTLNAMESLE = 123;

        internal const int TABFORM5_AGENTMNAMEFX = 132;

        internal const int TABFORM5_AGENTMNAMESLE = 122;

        internal const int TABFORM5_AGENTPHONESLE = 129;

        internal const int TABFORM5_AGENTPREFIXFX = 130;

        internal const int TABFORM5_AGENTPREFIXSLE = 120;

        internal const int TABFORM5_AGENTSTATESLE = 127;

        internal const int TABFORM5_AGENTSUFFIXFX = 134;

        internal const int TABFORM5_AGENTSUFFIXSLE = 124;

        internal const int TABFORM5_AGENTTITLEFX = 118;

        internal const int TABFORM5_AGENTTITLESLE = 119;

        internal const int TABFORM5_AGENTZIPSLE = 128;

        /// <summary>
        /// The custodian address label does not follow the custodian offset. It takes 137, after
        /// every agent label, while its field CUSTADDRSLE is 105.
        /// </summary>
        internal const int TABFORM5_CUSTADDRFX = 137;

        internal const int TABFORM5_CUSTADDRSLE = 105;

        internal const int TABFORM5_CUSTAREAFX = 116;

        internal const int TABFORM5_CUSTCITYSLE = 106;

        internal const int TABFORM5_CUSTODIANFX = 111;

        internal const int TABFORM5_CUSTODIANGB = 138;

        internal const int TABFORM5_CUSTPHONESLE = 109;

        internal const int TABFORM5_CUSTSTATESLE = 107;

        internal const int TABFORM5_CUSTTITLEFX = 117;

        internal const int TABFORM5_CUSTTITLESLE = 110;

        internal const int TABFORM5_CUSTZIPSLE = 108;

        internal const int TABFORM5_FIXEDTEXT4 = 111;

        internal const int TABFORM5_FIXEDTEXT5 = 120;

        internal const int TABFORM5_FNAMEFX = 112;

        internal const int TABFORM5_FNAMESLE = 101;

        internal const int TABFORM5_LNAMEFX = 114;

        internal const int TABFORM5_LNAMESLE = 103;

        internal const int TABFORM5_MNAMEFX = 113;

        internal const int TABFORM5_MNAMESLE = 102;

        internal const int TABFORM5_PREFIXFX = 111;

        internal const int TABFORM5_PREFIXSLE = 100;

        internal const int TABFORM5_SUFFIXFX = 115;

        internal const int TABFORM5_SUFFIXSLE = 104;

        /// <summary>
        /// Tab page 6 puts the treasurer fields (T...) at 100-110 and the assistant treasurer
        /// fields (A...) at 111-121. Each field's label follows at 122 or above. The two group
        /// boxes take 138 and 139.
        /// </summary>
        internal const int TABFORM6_AADDRESSSLE = 116;

        internal const int TABFORM6_AADDRFX = 135;

        internal const int TABFORM6_ACITYSLE = 117;

        internal const int TABFORM6_AFIRSTNAMEFX = 131;

        internal const int TABFORM6_AFNAMESLE = 112;

        internal const int TABFORM6_ALASTNAMEFX = 133;

        internal const int TABFORM6_ALNAMESLE = 114;

        internal const int TABFORM6_AMIDDLENAMEFX = 132;

        internal const int TABFORM6_AMNAMESLE = 113;

        internal const int TABFORM6_APHONEFX = 136;

        internal const int TABFORM6_APHONESLE = 120;

        internal const int TABFORM6_APREFIXFX = 130;

        internal const int TABFORM6_APREFIXSLE = 111;

        internal const int TABFORM6_ASTATESLE = 118;

        internal const int TABFORM6_ASUFFIXFX = 134;

        internal const int TABFORM6_ASUFFIXSLE = 115;

        internal const int TABFORM6_ATITLEFX = 137;

        internal const int TABFORM6_ATITLESLE = 121;

        internal const int TABFORM6_ATREASGB = 139;

        internal const int TABFORM6_AZIPSLE = 119;

        internal const int TABFORM6_GROUPBOX1 = 122;

        internal const int TABFORM6_GROUPBOX2 = 131;

        internal const int TABFORM6_TADDRESSSLE = 105;

        internal const int TABFORM6_TADDRFX = 127;

        internal const int TABFORM6_TCITYSLE = 106;

        /// <summary>
        /// The assistant treasurer block copies the treasurer block at fixed distances. Each
        /// assistant field is 11 above the treasurer field with the same role, so TFNAMESLE 101
        /// matches AFNAMESLE 112. Each assistant label is 8 above the treasurer label, so
        /// TFIRSTNAMEFX 123 matches AFIRSTNAMEFX 131. Within the treasurer block, prefix through
        /// address labels are 22 above their fields, for example TADDRESSSLE 105 and TADDRFX 127.
        /// City, state and zip have no label id.
        /// </summary>
        internal const int TABFORM6_TFIRSTNAMEFX = 123;

        internal const int TABFORM6_TFNAMESLE = 101;

        internal const int TABFORM6_TLASTNAMEFX = 125;

        internal const int TABFORM6_TLNAMESLE = 103;

        internal const int TABFORM6_TMIDDLENAMEFX = 124;

        internal const int TABFORM6_TMNAMESLE = 102;

        internal const int TABFORM6_TPHONEFX = 128;

        internal const int TABFORM6_TPHONESLE = 109;

        internal const int TABFORM6_TPREFIXFX = 122;

        internal const int TABFORM6_TPREFIXSLE = 100;

        internal const int TABFORM6_TREASURERGB = 138;

        internal const int TABFORM6_TSTATESLE = 107;

        internal const int TABFORM6_TSUFFIXFX = 126;

        internal const int TABFORM6_TSUFFIXSLE = 104;

        internal const int TABFORM6_TTITLEFX = 129;

        internal const int TABFORM6_TTITLESLE = 110;

        internal const int TABFORM6_TZIPSLE = 108;

        /// <summary>
        /// Tab page 7 is a vendor grid page with ids from 100 to 106.
        /// </summary>
        internal const int TABFORM7_BANKSFX = 106;

        internal const int TABFORM7_BFORM7 = 105;

        internal const int TABFORM7_FXGRID = 101;

        internal const int TABFORM7_INSTRUCTIONSFX = 104;

        /// <summary>
        /// The line buttons follow the two entry fields directly, delete before done, just as on
        /// tab page 4 at 103 and 104. BANKSFX, at 106, is the highest id on this page, so a new
        /// control would take 107.
        /// </summary>
        internal const int TABFORM7_PBLINEDELETE = 102;

        internal const int TABFORM7_PBLINEDONE = 103;

        internal const int TABFORM7_VENDESCSLE = 101;

        internal const int TABFORM7_VENDORSLE = 100;
    }
}
