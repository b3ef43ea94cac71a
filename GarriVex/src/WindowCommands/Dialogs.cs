#pragma warning disable 1591

namespace WindowCommands
{
    /// <summary>
    /// Its 33 names share the 21 values from 100 to 120. Each of 104 through 115 belongs to two
    /// names, and each of 100–103 and 116–120 belongs to one. Two names with one value cannot both
    /// be case labels in a single switch, and a number read back at run time cannot be traced to
    /// one name here.
    /// </summary>
    internal static class AccountCheckWindowIds
    {
        internal const int ACCCHECKWINDOW_ASSETFX = 104;
        internal const int ACCCHECKWINDOW_CHECKEDFX = 105;
        internal const int ACCCHECKWINDOW_EQUITYFX = 106;
        internal const int ACCCHECKWINDOW_EXPENSEFX = 107;
        /// <summary>
        /// Has the same value as ASSETFX, 104, so a table keyed by number can hold only one of the
        /// two names.
        /// </summary>
        internal const int ACCCHECKWINDOW_FIXEDFX = 104;
        internal const int ACCCHECKWINDOW_FIXEDTEXT11 = 114;
        internal const int ACCCHECKWINDOW_FIXEDTEXT12 = 115;
        internal const int ACCCHECKWINDOW_FIXEDTEXT13 = 116;
        internal const int ACCCHECKWINDOW_FIXEDTEXT14 = 117;
        internal const int ACCCHECKWINDOW_FIXEDTEXT15 = 120;
        internal const int ACCCHECKWINDOW_FXASSET = 111;
        internal const int ACCCHECKWINDOW_FXDUPTRANSCHANGE = 110;
        internal const int ACCCHECKWINDOW_FXDUPTRANSCHECK = 111;
        internal const int ACCCHECKWINDOW_FXEOPNCHECK = 106;
        internal const int ACCCHECKWINDOW_FXEOPNFIX = 109;
        internal const int ACCCHECKWINDOW_FXEQUITY = 109;
        internal const int ACCCHECKWINDOW_FXETRANSCHANGE = 118;
        internal const int ACCCHECKWINDOW_FXETRANSCHECK = 119;
        internal const int ACCCHECKWINDOW_FXEXPENSE = 112;
        internal const int ACCCHECKWINDOW_FXHELP = 103;
        internal const int ACCCHECKWINDOW_FXLIABILITY = 110;
        internal const int ACCCHECKWINDOW_FXNET = 114;
        internal const int ACCCHECKWINDOW_FXREVENUE = 113;
        internal const int ACCCHECKWINDOW_FXROPNCHECK = 107;
        internal const int ACCCHECKWINDOW_FXROPNFIX = 108;
        internal const int ACCCHECKWINDOW_FXRTRANSCHANGE = 113;
        internal const int ACCCHECKWINDOW_FXRTRANSCHECK = 112;
        internal const int ACCCHECKWINDOW_LIABILITYFX = 105;
        internal const int ACCCHECKWINDOW_NETFX = 115;
        internal const int ACCCHECKWINDOW_PBCANCELABORT = 101;
        internal const int ACCCHECKWINDOW_PBSTART = 100;
        internal const int ACCCHECKWINDOW_PROGRESSBAR = 102;
        internal const int ACCCHECKWINDOW_REVENUEFX = 108;
    }

    /// <summary>
    /// Each number from 100 to 132 appears exactly once among these 33 names, so within this class
    /// a value maps back to a single name. A new entry at 133 keeps the run unique and unbroken.
    /// </summary>
    internal static class ElectPeriodFixWindowIds
    {
        internal const int ELECTPERIODFIXWIN_BLANKCBX = 107;
        internal const int ELECTPERIODFIXWIN_CHECKEDFX = 125;
        /// <summary>
        /// DATE1SLE and DATE2SLE are adjacent, 103 then 104, just as PGYRSLE and PGYRDSLE are 100
        /// then 101.
        /// </summary>
        internal const int ELECTPERIODFIXWIN_DATE1SLE = 103;
        internal const int ELECTPERIODFIXWIN_DATE2SLE = 104;
        internal const int ELECTPERIODFIXWIN_ELECTIONGB = 102;
        internal const int ELECTPERIODFIXWIN_FIXEDFX = 127;
        internal const int ELECTPERIODFIXWIN_FIXEDTEXT4 = 120;
        internal const int ELECTPERIODFIXWIN_FIXEDTEXT5 = 119;
        internal const int ELECTPERIODFIXWIN_FXDATES = 124;
        internal const int ELECTPERIODFIXWIN_FXDISB = 132;
        internal const int ELECTPERIODFIXWIN_FXECHECKED = 130;
        internal const int ELECTPERIODFIXWIN_FXEFIXED = 129;
        internal const int ELECTPERIODFIXWIN_FXHELP = 121;
        internal const int ELECTPERIODFIXWIN_FXINCLUDE = 123;
        internal const int ELECTPERIODFIXWIN_FXRCHECKED = 126;
        internal const int ELECTPERIODFIXWIN_FXRECEIPTS = 131;
        internal const int ELECTPERIODFIXWIN_FXRFIXED = 128;
        /// <summary>
        /// The four include rows follow one spacing: INCLnSLE is 106 + 2n and INCLnDSLE is one
        /// more. For n = 3 that gives 112 and 113. Inserting a value between them would break that
        /// spacing.
        /// </summary>
        internal const int ELECTPERIODFIXWIN_INCL1DSLE = 109;
        internal const int ELECTPERIODFIXWIN_INCL1SLE = 108;
        internal const int ELECTPERIODFIXWIN_INCL2DSLE = 111;
        internal const int ELECTPERIODFIXWIN_INCL2SLE = 110;
        internal const int ELECTPERIODFIXWIN_INCL3DSLE = 113;
        internal const int ELECTPERIODFIXWIN_INCL3SLE = 112;
        internal const int ELECTPERIODFIXWIN_INCL4DSLE = 115;
        internal const int ELECTPERIODFIXWIN_INCL4SLE = 114;
        internal const int ELECTPERIODFIXWIN_INCLUDEGB = 116;
        internal const int ELECTPERIODFIXWIN_PBCANCEL = 118;
        internal const int ELECTPERIODFIXWIN_PBINFO = 106;
        internal const int ELECTPERIODFIXWIN_PBSTART = 117;
        internal const int ELECTPERIODFIXWIN_PERIODGB = 105;
        internal const int ELECTPERIODFIXWIN_PGYRDSLE = 101;
        internal const int ELECTPERIODFIXWIN_PGYRSLE = 100;
        internal const int ELECTPERIODFIXWIN_PROGRESSBAR = 122;
    }

    /// <summary>
    /// All 47 names take distinct values covering 100 to 146 with no gap. Many of these names
    /// reappear under CombineClientsControlIds with other numbers; CHECKEDFX, for example, is 130
    /// here and 125 there. The qualifying class therefore decides which value a use gets. EMAILCBX,
    /// ZIP4CBX, SETUPCHANGEFX, FXITEMIZATION, FXDISREGARD and FXINFO exist only in this class.
    /// </summary>
    internal static class DupCheckWindowIds
    {
        internal const int DUPCHECKWINDOW_CHECKEDFX = 130;
        internal const int DUPCHECKWINDOW_CLOSINGFX = 143;
        /// <summary>
        /// CONG, SENATE and HOUSE each sit 28 apart between their SLE and FX names: 105 maps to
        /// 133, 106 to 134 and 107 to 135. The matching names in CombineClientsControlIds sit only
        /// 14 apart.
        /// </summary>
        internal const int DUPCHECKWINDOW_CONGFX = 133;
        internal const int DUPCHECKWINDOW_CONGSLE = 105;
        internal const int DUPCHECKWINDOW_COUNTYDSLE = 114;
        internal const int DUPCHECKWINDOW_COUNTYGB = 115;
        internal const int DUPCHECKWINDOW_COUNTYSLE = 113;
        internal const int DUPCHECKWINDOW_CYCLESTARTFX = 142;
        internal const int DUPCHECKWINDOW_CYCLESTARTSLE = 119;
        internal const int DUPCHECKWINDOW_DATE1SLE = 116;
        internal const int DUPCHECKWINDOW_DATE2SLE = 117;
        internal const int DUPCHECKWINDOW_DATEFROMFX = 136;
        internal const int DUPCHECKWINDOW_DATEGB = 121;
        internal const int DUPCHECKWINDOW_DATETOFX = 137;
        internal const int DUPCHECKWINDOW_DUPSFX = 129;
        internal const int DUPCHECKWINDOW_EMAILCBX = 102;
        internal const int DUPCHECKWINDOW_FROMFX = 131;
        internal const int DUPCHECKWINDOW_FROMSLE = 109;
        internal const int DUPCHECKWINDOW_FXCHECKED = 127;
        internal const int DUPCHECKWINDOW_FXCLOSING = 139;
        internal const int DUPCHECKWINDOW_FXDISREGARD = 145;
        internal const int DUPCHECKWINDOW_FXDUPS = 128;
        internal const int DUPCHECKWINDOW_FXHELP = 122;
        internal const int DUPCHECKWINDOW_FXINFO = 146;
        internal const int DUPCHECKWINDOW_FXITEMIZATION = 141;
        internal const int DUPCHECKWINDOW_HOUSEFX = 135;
        internal const int DUPCHECKWINDOW_HOUSESLE = 107;
        internal const int DUPCHECKWINDOW_ITEMIZATIONGB = 140;
        internal const int DUPCHECKWINDOW_NAMESGB = 110;
        internal const int DUPCHECKWINDOW_PBCANCELABORT = 126;
        internal const int DUPCHECKWINDOW_PBDISPLAY = 125;
        internal const int DUPCHECKWINDOW_PBPRINT = 124;
        internal const int DUPCHECKWINDOW_PRINTBAR = 123;
        internal const int DUPCHECKWINDOW_SELECTBOTHCBX = 120;
        internal const int DUPCHECKWINDOW_SENATEFX = 134;
        internal const int DUPCHECKWINDOW_SENATESLE = 106;
        internal const int DUPCHECKWINDOW_SETUPCHANGEFX = 144;
        internal const int DUPCHECKWINDOW_STATEGB = 112;
        internal const int DUPCHECKWINDOW_STATESLE = 111;
        internal const int DUPCHECKWINDOW_SUPPORTCBX = 103;
        internal const int DUPCHECKWINDOW_THRESHOLDFX = 101;
        internal const int DUPCHECKWINDOW_THRESHOLDSLE = 100;
        internal const int DUPCHECKWINDOW_TOFX = 132;
        internal const int DUPCHECKWINDOW_TOSLE = 108;
        internal const int DUPCHECKWINDOW_YTDFX = 138;
        internal const int DUPCHECKWINDOW_YTDSLE = 118;
        internal const int DUPCHECKWINDOW_ZIP4CBX = 104;
    }

    /// <summary>
    /// These nine names take each value from 100 to 108 once. They mirror names in the
    /// duplicate-check classes but carry numbers of their own; PBPRINT, for example, is 101 here
    /// against 124 in DupCheckWindowIds.
    /// </summary>
    internal static class DupEmailWindowIds
    {
        internal const int DUPEMAILWINDOW_CHECKEDFX = 107;
        internal const int DUPEMAILWINDOW_DUPSFX = 106;
        internal const int DUPEMAILWINDOW_FXCHECKED = 104;
        internal const int DUPEMAILWINDOW_FXDUPS = 105;
        internal const int DUPEMAILWINDOW_FXHELP = 108;
        internal const int DUPEMAILWINDOW_PBCANCELABORT = 103;
        internal const int DUPEMAILWINDOW_PBDISPLAY = 102;
        internal const int DUPEMAILWINDOW_PBPRINT = 101;
        internal const int DUPEMAILWINDOW_PRINTBAR = 100;
    }

    /// <summary>
    /// Seven name prefixes share this one class: COMBINECLIENTS, COMBINECLIENTS2, DUPCHECKDIALOG,
    /// DUPCHECKWINDOW, TABCOMB1, TABCOMB2 and TABCOMB3. Each prefix starts its own numbering at
    /// 100, so values collide across prefixes and only the full name tells two fields apart.
    /// </summary>
    internal static class CombineClientsControlIds
    {
        /// <summary>
        /// This prefix spans 100 to 113, but several values belong to two names. 102 is LNAME1SLE
        /// and NAME1SLE, 103 is ACC2SLE and FNAME1SLE, 105 is LNAME2SLE and PBSTART, 106 is
        /// FNAME2SLE and PBCANCEL, and 112 is GROUPBOX1 and REMOVEGB.
        /// </summary>
        internal const int COMBINECLIENTS_ACC1SLE = 101;
        internal const int COMBINECLIENTS_ACC2SLE = 103;
        internal const int COMBINECLIENTS_FNAME1SLE = 103;
        internal const int COMBINECLIENTS_FNAME2SLE = 106;
        internal const int COMBINECLIENTS_FXHELP = 107;
        internal const int COMBINECLIENTS_GROUPBOX1 = 112;
        internal const int COMBINECLIENTS_GROUPBOX2 = 113;
        internal const int COMBINECLIENTS_KEEPGB = 110;
        internal const int COMBINECLIENTS_LNAME1SLE = 102;
        internal const int COMBINECLIENTS_LNAME2SLE = 105;
        internal const int COMBINECLIENTS_NAME1SLE = 102;
        internal const int COMBINECLIENTS_NAME2SLE = 104;
        internal const int COMBINECLIENTS_PBCANCEL = 106;
        internal const int COMBINECLIENTS_PBEDIT = 109;
        internal const int COMBINECLIENTS_PBLAST = 111;
        internal const int COMBINECLIENTS_PBSTART = 105;
        internal const int COMBINECLIENTS_PROGRESSBAR = 108;
        internal const int COMBINECLIENTS_REMOVEGB = 112;
        internal const int COMBINECLIENTS_TABCONTROL1 = 100;
        /// <summary>
        /// Unlike the run above, these 14 names use each value from 100 to 113 once. The first set
        /// of fields runs ACC, LNAME, FNAME at 100–102, and the second repeats that order at
        /// 103–105.
        /// </summary>
        internal const int COMBINECLIENTS2_ACC1SLE = 100;
        internal const int COMBINECLIENTS2_ACC2SLE = 103;
        internal const int COMBINECLIENTS2_FNAME1SLE = 102;
        internal const int COMBINECLIENTS2_FNAME2SLE = 105;
        internal const int COMBINECLIENTS2_FXHELP = 108;
        internal const int COMBINECLIENTS2_FXLABEL1 = 109;
        internal const int COMBINECLIENTS2_FXLABEL2 = 110;
        internal const int COMBINECLIENTS2_LNAME1SLE = 101;
        internal const int COMBINECLIENTS2_LNAME2SLE = 104;
        internal const int COMBINECLIENTS2_PBCANCEL = 107;
        internal const int COMBINECLIENTS2_PBEDIT = 112;
        internal const int COMBINECLIENTS2_PBSTART = 106;
        internal const int COMBINECLIENTS2_PROGRESSBAR = 111;
        internal const int COMBINECLIENTS2_TABCONTROL1 = 113;
        /// <summary>
        /// These 20 names use each value from 100 to 119 exactly once, and this prefix appears in
        /// no other class.
        /// </summary>
        internal const int DUPCHECKDIALOG_CHECKEDFX = 113;
        internal const int DUPCHECKDIALOG_COUNTYDSLE = 117;
        internal const int DUPCHECKDIALOG_COUNTYGB = 119;
        internal const int DUPCHECKDIALOG_COUNTYSLE = 118;
        internal const int DUPCHECKDIALOG_DUPSFX = 112;
        internal const int DUPCHECKDIALOG_FROMFX = 102;
        internal const int DUPCHECKDIALOG_FROMSLE = 104;
        internal const int DUPCHECKDIALOG_FXCHECKED = 110;
        internal const int DUPCHECKDIALOG_FXDUPS = 111;
        internal const int DUPCHECKDIALOG_FXHELP = 114;
        internal const int DUPCHECKDIALOG_NAMESGB = 106;
        internal const int DUPCHECKDIALOG_PBCANCELABORT = 109;
        internal const int DUPCHECKDIALOG_PBDISPLAY = 116;
        internal const int DUPCHECKDIALOG_PBPRINT = 115;
        internal const int DUPCHECKDIALOG_PRINTBAR = 108;
        internal const int DUPCHECKDIALOG_SUPPORTCBX = 107;
        internal const int DUPCHECKDIALOG_THRESHOLDFX = 101;
        internal const int DUPCHECKDIALOG_THRESHOLDSLE = 100;
        internal const int DUPCHECKDIALOG_TOFX = 103;
        internal const int DUPCHECKDIALOG_TOSLE = 105;
        /// <summary>
        /// These 40 names share their names with DupCheckWindowIds but cover 100–139, each value
        /// once. A bare name resolves only inside its own class. Elsewhere the qualifier picks the
        /// value, so TOSLE is 103 here and 108 in DupCheckWindowIds. FXTHRESHHOLD exists only in
        /// this set.
        /// </summary>
        internal const int DUPCHECKWINDOW_CHECKEDFX = 125;
        internal const int DUPCHECKWINDOW_CLOSINGFX = 139;
        /// <summary>
        /// Here CONG, SENATE and HOUSE run 114–116 for SLE and 128–130 for FX, a gap of 14, so 114
        /// maps to 128.
        /// </summary>
        internal const int DUPCHECKWINDOW_CONGFX = 128;
        internal const int DUPCHECKWINDOW_CONGSLE = 114;
        internal const int DUPCHECKWINDOW_COUNTYDSLE = 107;
        internal const int DUPCHECKWINDOW_COUNTYGB = 108;
        internal const int DUPCHECKWINDOW_COUNTYSLE = 106;
        internal const int DUPCHECKWINDOW_CYCLESTARTFX = 138;
        internal const int DUPCHECKWINDOW_CYCLESTARTSLE = 134;
        internal const int DUPCHECKWINDOW_DATE1SLE = 109;
        internal const int DUPCHECKWINDOW_DATE2SLE = 110;
        internal const int DUPCHECKWINDOW_DATEFROMFX = 131;
        internal const int DUPCHECKWINDOW_DATEGB = 113;
        internal const int DUPCHECKWINDOW_DATETOFX = 132;
        internal const int DUPCHECKWINDOW_DUPSFX = 124;
        internal const int DUPCHECKWINDOW_FROMFX = 126;
        internal const int DUPCHECKWINDOW_FROMSLE = 104;
        internal const int DUPCHECKWINDOW_FXCHECKED = 122;
        internal const int DUPCHECKWINDOW_FXCLOSING = 135;
        internal const int DUPCHECKWINDOW_FXDUPS = 123;
        internal const int DUPCHECKWINDOW_FXHELP = 117;
        internal const int DUPCHECKWINDOW_FXTHRESHHOLD = 137;
        internal const int DUPCHECKWINDOW_HOUSEFX = 130;
        internal const int DUPCHECKWINDOW_HOUSESLE = 116;
        internal const int DUPCHECKWINDOW_ITEMIZATIONGB = 136;
        internal const int DUPCHECKWINDOW_NAMESGB = 105;
        internal const int DUPCHECKWINDOW_PBCANCELABORT = 121;
        internal const int DUPCHECKWINDOW_PBDISPLAY = 120;
        internal const int DUPCHECKWINDOW_PBPRINT = 119;
        internal const int DUPCHECKWINDOW_PRINTBAR = 118;
        internal const int DUPCHECKWINDOW_SELECTBOTHCBX = 112;
        internal const int DUPCHECKWINDOW_SENATEFX = 129;
        internal const int DUPCHECKWINDOW_SENATESLE = 115;
        internal const int DUPCHECKWINDOW_SUPPORTCBX = 102;
        internal const int DUPCHECKWINDOW_THRESHOLDFX = 101;
        internal const int DUPCHECKWINDOW_THRESHOLDSLE = 100;
        internal const int DUPCHECKWINDOW_TOFX = 127;
        internal const int DUPCHECKWINDOW_TOSLE = 103;
        internal const int DUPCHECKWINDOW_YTDFX = 133;
        internal const int DUPCHECKWINDOW_YTDSLE = 111;
        /// <summary>
        /// TABCOMB1 spreads 61 names over the 59 values from 100 to 158. Every value belongs to one
        /// name except 152 and 153, which each belong to two.
        /// </summary>
        internal const int TABCOMB1_ADDR1SLE = 108;
        internal const int TABCOMB1_ADDR2SLE = 109;
        internal const int TABCOMB1_BIRTHDAYLBL = 152;
        internal const int TABCOMB1_CITYSLE = 110;
        /// <summary>
        /// Shares 152 with BIRTHDAYLBL, just as LOOKUPLBL shares 153 with FXMONTH.
        /// </summary>
        internal const int TABCOMB1_COMPANYLBL = 152;
        internal const int TABCOMB1_DAYSLE = 116;
        internal const int TABCOMB1_EMPLOYERFX = 158;
        internal const int TABCOMB1_EMPLOYERSLE = 113;
        internal const int TABCOMB1_FNAMESLE = 101;
        internal const int TABCOMB1_FXADDR1 = 141;
        internal const int TABCOMB1_FXADDR2 = 142;
        internal const int TABCOMB1_FXCITY = 143;
        internal const int TABCOMB1_FXCOUNT1 = 148;
        internal const int TABCOMB1_FXCOUNT2 = 149;
        internal const int TABCOMB1_FXDAY = 154;
        internal const int TABCOMB1_FXEMPLOYER = 151;
        internal const int TABCOMB1_FXFNAME = 135;
        internal const int TABCOMB1_FXGREETING = 140;
        internal const int TABCOMB1_FXLNAME = 137;
        internal const int TABCOMB1_FXLOOKUP = 156;
        internal const int TABCOMB1_FXMNAME = 136;
        internal const int TABCOMB1_FXMONTH = 153;
        internal const int TABCOMB1_FXPREFIX = 134;
        internal const int TABCOMB1_FXSPOUSE = 139;
        internal const int TABCOMB1_FXSTATE = 144;
        internal const int TABCOMB1_FXSUFFIX = 138;
        internal const int TABCOMB1_FXUPDATE = 121;
        internal const int TABCOMB1_FXUPDATE1 = 146;
        internal const int TABCOMB1_FXYEAR = 155;
        internal const int TABCOMB1_FXZIP = 145;
        internal const int TABCOMB1_GREETINGLBL = 119;
        internal const int TABCOMB1_GREETINGSLE = 106;
        internal const int TABCOMB1_LNAMESLE = 103;
        internal const int TABCOMB1_LOOKUPFX = 157;
        internal const int TABCOMB1_LOOKUPLBL = 153;
        internal const int TABCOMB1_LOOKUPSLE = 114;
        internal const int TABCOMB1_MNAMESLE = 102;
        internal const int TABCOMB1_MONTHSLE = 115;
        internal const int TABCOMB1_PBADDR = 129;
        internal const int TABCOMB1_PBBIRTHDAY = 133;
        internal const int TABCOMB1_PBEMPLOYER = 131;
        internal const int TABCOMB1_PBF2GREET = 150;
        /// <summary>
        /// From PREFIX through GREETING, the PB number is the SLE number plus 22 and the FX number
        /// is the SLE number plus 34. FNAMESLE 101, for example, gives PBFNAME 123 and FXFNAME 135.
        /// EMPLOYER and the address buttons do not follow that spacing.
        /// </summary>
        internal const int TABCOMB1_PBFNAME = 123;
        internal const int TABCOMB1_PBGREETING = 128;
        internal const int TABCOMB1_PBLNAME = 125;
        internal const int TABCOMB1_PBLOOKUP = 132;
        internal const int TABCOMB1_PBMNAME = 124;
        internal const int TABCOMB1_PBPREFIX = 122;
        internal const int TABCOMB1_PBSPOUSE = 127;
        internal const int TABCOMB1_PBSUFFIX = 126;
        internal const int TABCOMB1_PBWORKADDR = 130;
        internal const int TABCOMB1_PREFIXSLE = 100;
        internal const int TABCOMB1_PRIMARYHWSLE = 107;
        internal const int TABCOMB1_SPOUSELBL = 118;
        internal const int TABCOMB1_SPOUSESLE = 105;
        internal const int TABCOMB1_STATESLE = 111;
        internal const int TABCOMB1_SUFFIXSLE = 104;
        internal const int TABCOMB1_UPDATEDFX1 = 147;
        internal const int TABCOMB1_UPDATEDLBL = 120;
        internal const int TABCOMB1_YEARSLE = 117;
        internal const int TABCOMB1_ZIPSLE = 112;
        /// <summary>
        /// The 34 TABCOMB2 names use each value from 100 to 133 once. The five EMP fields sit at
        /// 101–105 for SLE and 115–119 for FX, a gap of 14, so EMPCITYSLE 103 maps to FXEMPCITY
        /// 117.
        /// </summary>
        internal const int TABCOMB2_EMPADDR1SLE = 101;
        internal const int TABCOMB2_EMPADDR2SLE = 102;
        internal const int TABCOMB2_EMPCITYSLE = 103;
        internal const int TABCOMB2_EMPSTATESLE = 104;
        internal const int TABCOMB2_EMPZIPSLE = 105;
        internal const int TABCOMB2_FXEMPADDR1 = 115;
        internal const int TABCOMB2_FXEMPADDR2 = 116;
        internal const int TABCOMB2_FXEMPCITY = 117;
        internal const int TABCOMB2_FXEMPSTATE = 118;
        internal const int TABCOMB2_FXEMPZIP = 119;
        internal const int TABCOMB2_FXOCCU = 120;
        internal const int TABCOMB2_FXOCCUD = 121;
        internal const int TABCOMB2_FXOPWARN = 126;
        internal const int TABCOMB2_FXRELATED = 129;
        internal const int TABCOMB2_FXRELNAME = 131;
        internal const int TABCOMB2_FXRELNAME1 = 128;
        internal const int TABCOMB2_FXTITLE = 122;
        internal const int TABCOMB2_OCCUDSLE = 107;
        internal const int TABCOMB2_OCCUPATIONFX = 109;
        internal const int TABCOMB2_OCCUSLE = 106;
        internal const int TABCOMB2_OPWARNFX = 124;
        internal const int TABCOMB2_OPWARNFX1 = 127;
        internal const int TABCOMB2_OPWARNSLE = 123;
        internal const int TABCOMB2_PBEMPADDR = 111;
        internal const int TABCOMB2_PBOCCU = 112;
        internal const int TABCOMB2_PBOCCUD = 113;
        internal const int TABCOMB2_PBOPWARN = 125;
        internal const int TABCOMB2_PBRELATED = 130;
        internal const int TABCOMB2_PBTITLE = 114;
        internal const int TABCOMB2_RELATEDLBL = 133;
        internal const int TABCOMB2_RELATEDSLE = 132;
        internal const int TABCOMB2_SECONDARYHWSLE = 100;
        internal const int TABCOMB2_TITLEFX = 110;
        internal const int TABCOMB2_TITLESLE = 108;
        /// <summary>
        /// TABCOMB3 spreads 55 names over the values from 100 to 149, and five values belong to two
        /// names each. 112 is DESCRIPTIONFX and OPWARNSLE, 118 is OPWARNFX and PBPHONE3, 124 is
        /// FXPH1EXT and PBOPWARN, 144 is CARRIERFX2 and FXOPWARN, and 146 is FXCELL and OPWARNFX1.
        /// </summary>
        internal const int TABCOMB3_AREAFX = 113;
        internal const int TABCOMB3_AREAFX1 = 133;
        internal const int TABCOMB3_CARRIERFX1 = 139;
        internal const int TABCOMB3_CARRIERFX2 = 144;
        internal const int TABCOMB3_CARRIERSLE = 138;
        internal const int TABCOMB3_CELLFX1 = 143;
        internal const int TABCOMB3_CELLFX2 = 145;
        internal const int TABCOMB3_CELLSLE = 140;
        internal const int TABCOMB3_DESCRIPTIONFX = 112;
        internal const int TABCOMB3_DESCRIPTIONFX1 = 134;
        internal const int TABCOMB3_EMAIL1SLE = 110;
        internal const int TABCOMB3_EMAIL2SLE = 111;
        internal const int TABCOMB3_EMAILADDRFX = 115;
        internal const int TABCOMB3_EMAILADDRFX1 = 137;
        internal const int TABCOMB3_EXTENSIONFX = 114;
        internal const int TABCOMB3_EXTENSIONFX1 = 132;
        internal const int TABCOMB3_FAXDESCFX1 = 149;
        internal const int TABCOMB3_FAXDESCFX2 = 148;
        internal const int TABCOMB3_FAXSLE = 109;
        internal const int TABCOMB3_FXCARRIER = 147;
        internal const int TABCOMB3_FXCELL = 146;
        internal const int TABCOMB3_FXEMAIL1 = 135;
        internal const int TABCOMB3_FXEMAIL2 = 136;
        internal const int TABCOMB3_FXFAX = 131;
        internal const int TABCOMB3_FXOPWARN = 144;
        internal const int TABCOMB3_FXPH1DESC = 122;
        internal const int TABCOMB3_FXPH1EXT = 124;
        internal const int TABCOMB3_FXPH2DESC = 127;
        internal const int TABCOMB3_FXPH2EXT = 125;
        internal const int TABCOMB3_FXPH3DESC = 130;
        internal const int TABCOMB3_FXPH3EXT = 128;
        internal const int TABCOMB3_FXPHONE1 = 123;
        internal const int TABCOMB3_FXPHONE2 = 126;
        internal const int TABCOMB3_FXPHONE3 = 129;
        internal const int TABCOMB3_OPWARNFX = 118;
        internal const int TABCOMB3_OPWARNFX1 = 146;
        internal const int TABCOMB3_OPWARNSLE = 112;
        internal const int TABCOMB3_PBCARRIER = 142;
        internal const int TABCOMB3_PBCELL = 141;
        internal const int TABCOMB3_PBEMAIL1 = 120;
        internal const int TABCOMB3_PBEMAIL2 = 121;
        internal const int TABCOMB3_PBFAX = 119;
        internal const int TABCOMB3_PBOPWARN = 124;
        internal const int TABCOMB3_PBPHONE1 = 116;
        internal const int TABCOMB3_PBPHONE2 = 117;
        internal const int TABCOMB3_PBPHONE3 = 118;
        /// <summary>
        /// Each phone row takes three consecutive values: description, number, then extension,
        /// starting at 100 + 3(n − 1). For phone 2 that gives PH2DESCSLE 103, PHONE2SLE 104 and
        /// PH2EXTSLE 105. The FX labels for the same rows do not keep this order.
        /// </summary>
        internal const int TABCOMB3_PH1DESCSLE = 100;
        internal const int TABCOMB3_PH1EXTSLE = 102;
        internal const int TABCOMB3_PH2DESCSLE = 103;
        internal const int TABCOMB3_PH2EXTSLE = 105;
        internal const int TABCOMB3_PH3DESCSLE = 106;
        internal const int TABCOMB3_PH3EXTSLE = 108;
        internal const int TABCOMB3_PHONE1SLE = 101;
        internal const int TABCOMB3_PHONE2SLE = 104;
        internal const int TABCOMB3_PHONE3SLE = 107;
    }
}
