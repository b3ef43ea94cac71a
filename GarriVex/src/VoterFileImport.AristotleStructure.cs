/*
 * Builds and returns, on each call, an xBase-style table structure that describes 175 character
 * columns. It starts from an empty array and appends one {name, type, length, decimals} entry per
 * column. The order of the AAdd calls becomes the column order. Every entry uses type "C" and 0
 * decimals, so only the names and widths vary. The widths add up to 555 characters. The method
 * reads none of its arguments, takes no input and keeps no state, so callers can call it at any
 * time and get the same layout.
 */
using XSharp;
using System.Windows.Forms;
using static XSharp.RT.Functions;


public partial class VoterFileImport : MergeImport
{
/// <summary>
/// Under the Clipper calling convention with an empty name list, the method declares no named
/// parameters. Any arguments a caller passes arrive in x and are never read, so the result is the
/// same for every call. The method returns the structure array wrapped as a usual, so callers get
/// it back as an untyped value.
/// </summary>
[XSharp.Internal.ClipperCallingConvention(new string[] { })]
virtual public __Usual AristotleStru(params __Usual[] x)
	{
	// Starts as an empty array and grows by one element per AAdd. Each AAdd appends at the end, so
	// an entry's 1-based index equals its place in this list. API_ID is element 1 and the last
	// VTR_PRI14 entry is element 175. A new array is built on every call, so callers can change
	// the result without affecting later calls.
	__Array aStruct = new __Array(new __Usual[0]);

	// Each entry follows the four-part xBase field shape: name, type, length and decimals. Every
	// name is padded with trailing spaces to exactly 10 characters, which is the dBase field-name
	// limit. "API_ID    " is therefore 6 letters plus 4 spaces. Laid end to end, the widths give
	// each field's offset. API_ID (10) and TITLE (4) take 14 characters, so FIRSTNAME starts at
	// character 15.
	AAdd(aStruct, new __Array(new __Usual[] { "API_ID    ", "C", 10, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "TITLE     ", "C", 4, 0 })); 
  // FIRSTNAME and MIDDLENAME both have width 11, while MIDDLE_INI holds a single character.
  // LASTNAME is wider at 20. In an xBase character field, a longer value is cut to the field width
  // on assignment.
  AAdd(aStruct, new __Array(new __Usual[] { "FIRSTNAME ", "C", 11, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "MIDDLE_INI", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "MIDDLENAME", "C", 11, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "LASTNAME  ", "C", 20, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "SURN_SUFF ", "C", 5, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "SEX       ", "C", 1, 0 })); 
  // BIRTHDATE is typed "C", not "D", so it holds 8 raw characters and is not a date value.
  // REGIS_DATE below has the same shape.
  AAdd(aStruct, new __Array(new __Usual[] { "BIRTHDATE ", "C", 8, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "PARTY_CODE", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "PHONE_NUM ", "C", 10, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "PHONE_CODE", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "PHONE_SRC ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "REGIS_DATE", "C", 8, 0 })); 
  // AGE is a 3-character text field, not a numeric "N" field. Any arithmetic on it needs an
  // explicit conversion of the text first.
  AAdd(aStruct, new __Array(new __Usual[] { "AGE       ", "C", 3, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "DEAD      ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "ETHNICCODE", "C", 2, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "ETHNICCONF", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "ETHNICGRP ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "OCCDETAIL ", "C", 4, 0 })); 
  // RANDOM_NUM is also character, width 8. The numeric-looking fields in this list all come as
  // text with 0 decimals.
  AAdd(aStruct, new __Array(new __Usual[] { "RANDOM_NUM", "C", 8, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "STATUS    ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "TIMEZONE  ", "C", 3, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VOTER_ID  ", "C", 10, 0 })); 
  // ADDRESS and MADDRESS are the widest entries at 40 characters each. The running total reaches
  // 166 after ADDRESS, counting from 10 for API_ID.
  AAdd(aStruct, new __Array(new __Usual[] { "ADDRESS   ", "C", 40, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "CITY      ", "C", 20, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "STATE     ", "C", 2, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "ZIP       ", "C", 5, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "ZIP4      ", "C", 4, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "MADDRESS  ", "C", 40, 0 })); 
  // MCITY is 16 wide while CITY above is 20. Copying a 20-character CITY value into MCITY would
  // lose the last 4 characters.
  AAdd(aStruct, new __Array(new __Usual[] { "MCITY     ", "C", 16, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "MSTATE    ", "C", 2, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "MZIP      ", "C", 5, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "M_ZIP4    ", "C", 4, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "MCR_RT    ", "C", 4, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "ADD_TYPE  ", "C", 1, 0 })); 
  // This entry starts a run of address pieces: house number, directions, street name, suffix and
  // apartment. Their widths are 8, 1, 25, 2, 4, 4 and 6, which adds up to 50 characters.
  AAdd(aStruct, new __Array(new __Usual[] { "HOUSE_NUM ", "C", 8, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "PRE_DIR   ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "ST_NAME   ", "C", 25, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "POST_DIR  ", "C", 2, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "ST_SUFF   ", "C", 4, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "APT_NAME  ", "C", 4, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "APT_NUM   ", "C", 6, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "ODD_EV_ADD", "C", 1, 0 })); 
  // LATITUDE and LONGITUDE are character fields of widths 9 and 11. RLAT and RLNG below are 11 and
  // 12, so the two coordinate pairs do not share a width.
  AAdd(aStruct, new __Array(new __Usual[] { "LATITUDE  ", "C", 9, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "LONGITUDE ", "C", 11, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "CENSUS_ST ", "C", 2, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "CENSUS_TRK", "C", 6, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "CENSUS_BLK", "C", 4, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "COA_FLAG  ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "COA_MOVE  ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "COFIPS_USP", "C", 3, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "HOME_SEQ  ", "C", 7, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "MCOFIPS_US", "C", 3, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "RLAT      ", "C", 11, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "RLNG      ", "C", 12, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "COMP_OWN  ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "CRA_INCCOD", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "DWELLTYPE ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "EDUCATION ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "ETHNIC_COD", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "FISHING   ", "C", 1, 0 })); 
  // HH_NUMBER is 7 wide, the same as HOME_SEQ above. Apart from LANGUAGE (2) and YEARBUILT (4),
  // the remaining entries through WEALTH are one character each.
  AAdd(aStruct, new __Array(new __Usual[] { "HH_NUMBER ", "C", 7, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "HH_VETERAN", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "HOH_FLAG  ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "HOMEOWNER ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "HOMEGARDEN", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "HOMEIMP   ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "HOMEIMPDIY", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "HOMEMKTVAL", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "HOMEOWNRNT", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "INCOME    ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "INCOMESTHH", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "LANGUAGE  ", "C", 2, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "MAIL_ORD  ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "MRTLSTATUS", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "NETWORTH  ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "NUMLINCRED", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "PARTY_MIX ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "PERSONS_HH", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "PRESENCHLD", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "RELIGINSP ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "RELIGION  ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "SEWER     ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "TRAIL_CNT ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VALIDFLAG ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VOTER_TRLR", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "WATER     ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "WEALTH    ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "YEARBUILT ", "C", 4, 0 })); 
  // These district entries have varied widths: 3, 2, 3, 2, 10, 3 and 20. After WARD the running
  // total is 477 characters.
  AAdd(aStruct, new __Array(new __Usual[] { "COUNTY_ST ", "C", 3, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "ST_UP_HOUS", "C", 2, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "ST_LO_HOUS", "C", 3, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "CONG_DIST ", "C", 2, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "PREC_NO1  ", "C", 10, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "SCHL_DIST ", "C", 3, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "WARD      ", "C", 20, 0 })); 
  // From here to the end there are 78 entries, all one character wide. They add 78 to the total,
  // giving 555. The suffixes are not in numeric order, so an entry's position cannot be worked out
  // from its name.
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_GEN00 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_GEN01 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_GEN02 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_GEN03 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_GEN04 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_GEN05 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_GEN06 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_GEN07 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_GEN08 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_GEN09 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_GEN10 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_GEN11 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_OTH00 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_OTH01 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_OTH02 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_OTH03 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_OTH04 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_OTH05 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_OTH06 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_OTH07 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_OTH08 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_OTH09 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_OTH10 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_OTH11 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_OTH12 ", "C", 1, 0 })); 
  // The PPP group has only the suffixes 00, 04 and 08 here. PPP92, PPP96 and PPP12 appear further
  // down, not next to these.
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_PPP00 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_PPP04 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_PPP08 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_PRI00 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_PRI01 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_PRI02 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_PRI03 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_PRI04 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_PRI05 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_PRI06 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_PRI07 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_PRI08 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_PRI09 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_PRI10 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_PRI11 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_PRI12 ", "C", 1, 0 })); 
  // The two-digit suffixes 90 to 99 come after the 00 to 12 groups. Any code that looks up columns
  // by index sees them in this listed order, not in sorted order.
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_GEN90 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_GEN91 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_GEN92 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_GEN93 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_GEN94 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_GEN95 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_GEN96 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_GEN97 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_GEN98 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_GEN99 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_OTH90 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_OTH91 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_OTH92 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_OTH93 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_OTH94 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_OTH95 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_OTH96 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_OTH97 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_OTH98 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_OTH99 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_PPP92 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_PPP96 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_PRI90 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_PRI91 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_PRI92 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_PRI93 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_PRI94 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_PRI95 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_PRI96 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_PRI97 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_PRI98 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_PRI99 ", "C", 1, 0 })); 
  // These five entries (GEN12, GEN13, GEN14, PPP12, PRI14) come after every other entry, so adding
  // them moved no earlier column. Inserting an entry anywhere above, instead of appending, would
  // shift the index and offset of every entry that follows it.
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_GEN12 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_GEN13 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_GEN14 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_PPP12 ", "C", 1, 0 })); 
  AAdd(aStruct, new __Array(new __Usual[] { "VTR_PRI14 ", "C", 1, 0 })); 
	
	// The returned array holds 175 field definitions whose lengths sum to 555. It contains no
	// numeric, date or logical fields.
	return aStruct;
	}

}
