public partial class VoterFileImport : MergeImport
{
	/// <summary>
	/// The attribute marks a Clipper-style method with no named parameters, so callers may pass any
	/// number of arguments packed into args; the body never reads args, so whatever is passed has
	/// no effect on the result.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual AristotleInit(params XSharp.__Usual[] args)
	{
		// Every statement writes a shared member of WindowCommands.Functions rather than state on
		// this instance, so other code reading these A_ names sees these numbers only after this
		// method has run, and calling it again simply rewrites the same values. Each name gets a
		// 1-based ordinal equal to its place in the list: this first one gets 1, and the last,
		// A_VTR_PRI14, gets 175, with no gaps or repeats in between.
		WindowCommands.Functions.A_API_ID = 1;
		WindowCommands.Functions.A_TITLE = 2;
		WindowCommands.Functions.A_FIRSTNAME = 3;
		WindowCommands.Functions.A_MIDDLE_INI = 4;
		WindowCommands.Functions.A_MIDDLENAME = 5;
		WindowCommands.Functions.A_LASTNAME = 6;
		WindowCommands.Functions.A_SURN_SUFF = 7;
		WindowCommands.Functions.A_SEX = 8;
		WindowCommands.Functions.A_BIRTHDATE = 9;
		WindowCommands.Functions.A_PARTY_CODE = 10;
		WindowCommands.Functions.A_PHONE_NUM = 11;
		WindowCommands.Functions.A_PHONE_CODE = 12;
		WindowCommands.Functions.A_PHONE_SRC = 13;
		// The numbers run strictly in list order and not by any meaning in the names, so inserting
		// or removing a line anywhere renumbers every later name by one; for example, a new entry
		// placed here would push A_REGIS_DATE from 14 to 15 and A_VTR_PRI14 from 175 to 176.
		WindowCommands.Functions.A_REGIS_DATE = 14;
		WindowCommands.Functions.A_AGE = 15;
		WindowCommands.Functions.A_DEAD = 16;
		WindowCommands.Functions.A_ETHNICCODE = 17;
		WindowCommands.Functions.A_ETHNICCONF = 18;
		WindowCommands.Functions.A_ETHNICGRP = 19;
		WindowCommands.Functions.A_OCCDETAIL = 20;
		WindowCommands.Functions.A_RANDOM_NUM = 21;
		WindowCommands.Functions.A_STATUS = 22;
		WindowCommands.Functions.A_TIMEZONE = 23;
		WindowCommands.Functions.A_VOTER_ID = 24;
		// The next several names carry the prefixes R and M for what look like parallel groups,
		// yet each still gets its own consecutive number: A_RCITY is 26 and A_MCITY is 31.
		WindowCommands.Functions.A_ADDRESS = 25;
		WindowCommands.Functions.A_RCITY = 26;
		WindowCommands.Functions.A_RSTATE = 27;
		WindowCommands.Functions.A_ZIP5 = 28;
		WindowCommands.Functions.A_ZIP4 = 29;
		WindowCommands.Functions.A_MADDRESS = 30;
		WindowCommands.Functions.A_MCITY = 31;
		WindowCommands.Functions.A_MSTATE = 32;
		WindowCommands.Functions.A_MZIP = 33;
		WindowCommands.Functions.A_M_ZIP4 = 34;
		WindowCommands.Functions.A_MCR_RT = 35;
		WindowCommands.Functions.A_ADD_TYPE = 36;
		WindowCommands.Functions.A_HOUSE_NUM = 37;
		WindowCommands.Functions.A_PRE_DIR = 38;
		WindowCommands.Functions.A_ST_NAME = 39;
		WindowCommands.Functions.A_POST_DIR = 40;
		WindowCommands.Functions.A_ST_SUFF = 41;
		WindowCommands.Functions.A_APT_NAME = 42;
		WindowCommands.Functions.A_APT_NUM = 43;
		WindowCommands.Functions.A_ODD_EV_ADD = 44;
		WindowCommands.Functions.A_LATITUDE = 45;
		WindowCommands.Functions.A_LONGITUDE = 46;
		WindowCommands.Functions.A_CENSUS_ST = 47;
		WindowCommands.Functions.A_CENSUS_TRK = 48;
		WindowCommands.Functions.A_CENSUS_BLK = 49;
		WindowCommands.Functions.A_COA_FLAG = 50;
		WindowCommands.Functions.A_COA_MOVE = 51;
		WindowCommands.Functions.A_COFIPS_USP = 52;
		WindowCommands.Functions.A_HOME_SEQ = 53;
		WindowCommands.Functions.A_MCOFIPS_US = 54;
		WindowCommands.Functions.A_RLAT = 55;
		WindowCommands.Functions.A_RLNG = 56;
		// The names from here up to A_YEARBUILT at 90 continue the same running count, so nothing
		// in the code keeps them grouped beyond their adjacent position in the list.
		WindowCommands.Functions.A_COMP_OWN = 57;
		WindowCommands.Functions.A_CRA_INCCOD = 58;
		WindowCommands.Functions.A_DWELLTYPE = 59;
		WindowCommands.Functions.A_EDUCATION = 60;
		WindowCommands.Functions.A_ETHNIC_COD = 61;
		WindowCommands.Functions.A_FISHING = 62;
		WindowCommands.Functions.A_HH_NUMBER = 63;
		WindowCommands.Functions.A_HH_VETERAN = 64;
		WindowCommands.Functions.A_HOH_FLAG = 65;
		WindowCommands.Functions.A_HOMEOWNER = 66;
		WindowCommands.Functions.A_HOMEGARDEN = 67;
		WindowCommands.Functions.A_HOMEIMP = 68;
		WindowCommands.Functions.A_HOMEIMPDIY = 69;
		WindowCommands.Functions.A_HOMEMKTVAL = 70;
		WindowCommands.Functions.A_HOMEOWNRNT = 71;
		WindowCommands.Functions.A_INCOME = 72;
		WindowCommands.Functions.A_INCOMESTHH = 73;
		WindowCommands.Functions.A_LANGUAGE = 74;
		WindowCommands.Functions.A_MAIL_ORD = 75;
		WindowCommands.Functions.A_MRTLSTATUS = 76;
		WindowCommands.Functions.A_NETWORTH = 77;
		WindowCommands.Functions.A_NUMLINCRED = 78;
		WindowCommands.Functions.A_PARTY_MIX = 79;
		WindowCommands.Functions.A_PERSONS_HH = 80;
		WindowCommands.Functions.A_PRESENCHLD = 81;
		WindowCommands.Functions.A_RELIGINSP = 82;
		WindowCommands.Functions.A_RELIGION = 83;
		WindowCommands.Functions.A_SEWER = 84;
		WindowCommands.Functions.A_TRAIL_CNT = 85;
		WindowCommands.Functions.A_VALIDFLAG = 86;
		WindowCommands.Functions.A_VOTER_TRLR = 87;
		WindowCommands.Functions.A_WATER = 88;
		WindowCommands.Functions.A_WEALTH = 89;
		WindowCommands.Functions.A_YEARBUILT = 90;
		WindowCommands.Functions.A_COUNTY_ST = 91;
		// A_VTR_GEN00 through A_VTR_GEN11 take 98 to 109; the OTH, PPP and PRI runs that follow
		// keep counting on from there, so each run's first number depends on how many names
		// precede it.
		WindowCommands.Functions.A_ST_UP_HOUS = 92;
		WindowCommands.Functions.A_ST_LO_HOUS = 93;
		WindowCommands.Functions.A_CONG_DIST = 94;
		WindowCommands.Functions.A_PREC_NO1 = 95;
		WindowCommands.Functions.A_SCHL_DIST = 96;
		WindowCommands.Functions.A_WARD = 97;
		WindowCommands.Functions.A_VTR_GEN00 = 98;
		WindowCommands.Functions.A_VTR_GEN01 = 99;
		WindowCommands.Functions.A_VTR_GEN02 = 100;
		WindowCommands.Functions.A_VTR_GEN03 = 101;
		WindowCommands.Functions.A_VTR_GEN04 = 102;
		WindowCommands.Functions.A_VTR_GEN05 = 103;
		WindowCommands.Functions.A_VTR_GEN06 = 104;
		WindowCommands.Functions.A_VTR_GEN07 = 105;
		WindowCommands.Functions.A_VTR_GEN08 = 106;
		WindowCommands.Functions.A_VTR_GEN09 = 107;
		WindowCommands.Functions.A_VTR_GEN10 = 108;
		WindowCommands.Functions.A_VTR_GEN11 = 109;
		WindowCommands.Functions.A_VTR_OTH00 = 110;
		WindowCommands.Functions.A_VTR_OTH01 = 111;
		WindowCommands.Functions.A_VTR_OTH02 = 112;
		WindowCommands.Functions.A_VTR_OTH03 = 113;
		WindowCommands.Functions.A_VTR_OTH04 = 114;
		WindowCommands.Functions.A_VTR_OTH05 = 115;
		WindowCommands.Functions.A_VTR_OTH06 = 116;
		WindowCommands.Functions.A_VTR_OTH07 = 117;
		WindowCommands.Functions.A_VTR_OTH08 = 118;
		WindowCommands.Functions.A_VTR_OTH09 = 119;
		WindowCommands.Functions.A_VTR_OTH10 = 120;
		WindowCommands.Functions.A_VTR_OTH11 = 121;
		WindowCommands.Functions.A_VTR_OTH12 = 122;
		WindowCommands.Functions.A_VTR_PPP00 = 123;
		WindowCommands.Functions.A_VTR_PPP04 = 124;
		WindowCommands.Functions.A_VTR_PPP08 = 125;
		WindowCommands.Functions.A_VTR_PRI00 = 126;
		WindowCommands.Functions.A_VTR_PRI01 = 127;
		WindowCommands.Functions.A_VTR_PRI02 = 128;
		WindowCommands.Functions.A_VTR_PRI03 = 129;
		WindowCommands.Functions.A_VTR_PRI04 = 130;
		WindowCommands.Functions.A_VTR_PRI05 = 131;
		WindowCommands.Functions.A_VTR_PRI06 = 132;
		// The names ending 90 through 99 are numbered after those ending 00 through 12, so these
		// ordinals do not follow the two-digit suffixes: A_VTR_GEN90 is 139, which is higher than
		// A_VTR_GEN11 at 109.
		WindowCommands.Functions.A_VTR_PRI07 = 133;
		WindowCommands.Functions.A_VTR_PRI08 = 134;
		WindowCommands.Functions.A_VTR_PRI09 = 135;
		WindowCommands.Functions.A_VTR_PRI10 = 136;
		WindowCommands.Functions.A_VTR_PRI11 = 137;
		WindowCommands.Functions.A_VTR_PRI12 = 138;
		WindowCommands.Functions.A_VTR_GEN90 = 139;
		WindowCommands.Functions.A_VTR_GEN91 = 140;
		WindowCommands.Functions.A_VTR_GEN92 = 141;
		WindowCommands.Functions.A_VTR_GEN93 = 142;
		WindowCommands.Functions.A_VTR_GEN94 = 143;
		WindowCommands.Functions.A_VTR_GEN95 = 144;
		WindowCommands.Functions.A_VTR_GEN96 = 145;
		WindowCommands.Functions.A_VTR_GEN97 = 146;
		WindowCommands.Functions.A_VTR_GEN98 = 147;
		WindowCommands.Functions.A_VTR_GEN99 = 148;
		WindowCommands.Functions.A_VTR_OTH90 = 149;
		WindowCommands.Functions.A_VTR_OTH91 = 150;
		WindowCommands.Functions.A_VTR_OTH92 = 151;
		WindowCommands.Functions.A_VTR_OTH93 = 152;
		WindowCommands.Functions.A_VTR_OTH94 = 153;
		WindowCommands.Functions.A_VTR_OTH95 = 154;
		WindowCommands.Functions.A_VTR_OTH96 = 155;
		WindowCommands.Functions.A_VTR_OTH97 = 156;
		WindowCommands.Functions.A_VTR_OTH98 = 157;
		WindowCommands.Functions.A_VTR_OTH99 = 158;
		WindowCommands.Functions.A_VTR_PPP92 = 159;
		WindowCommands.Functions.A_VTR_PPP96 = 160;
		WindowCommands.Functions.A_VTR_PRI90 = 161;
		WindowCommands.Functions.A_VTR_PRI91 = 162;
		WindowCommands.Functions.A_VTR_PRI92 = 163;
		WindowCommands.Functions.A_VTR_PRI93 = 164;
		// These last five names come after every other block, so A_VTR_GEN12 gets 171 even though
		// A_VTR_GEN11 sits at 109; adding names at the end of the list is the only change that
		// leaves every earlier number untouched.
		WindowCommands.Functions.A_VTR_PRI94 = 165;
		WindowCommands.Functions.A_VTR_PRI95 = 166;
		WindowCommands.Functions.A_VTR_PRI96 = 167;
		WindowCommands.Functions.A_VTR_PRI97 = 168;
		WindowCommands.Functions.A_VTR_PRI98 = 169;
		WindowCommands.Functions.A_VTR_PRI99 = 170;
		WindowCommands.Functions.A_VTR_GEN12 = 171;
		WindowCommands.Functions.A_VTR_GEN13 = 172;
		WindowCommands.Functions.A_VTR_GEN14 = 173;
		WindowCommands.Functions.A_VTR_PPP12 = 174;
		WindowCommands.Functions.A_VTR_PRI14 = 175;
		// The method's only effect is the assignments above, and it returns NIL to every caller,
		// so a caller cannot tell anything from the return value.
		return XSharp.__Usual._NIL;
	}
}
