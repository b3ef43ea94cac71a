/*
 * Parses and reformats name, list and US state text: splitting semicolon lists with quoted fields,
 * turning "Last, First" names around, wrapping text into lines, moving titles and suffixes out of
 * a last name, a printable-character substitution cipher, and converting between state names and
 * two-letter codes. The functions are independent and share no state. Each returns a fresh value,
 * except XSepSuff, which writes its results back into its argument slots. The state functions are
 * not exact inverses: XStateCode knows territories and provinces that XStateAbbrv and XStateArray
 * lack.
 */
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
namespace ZipCodes {
	public static partial class Functions {
		/// <summary>
		/// Splits a semicolon-separated string into an array of fields. A field that starts with a
		/// double quote may contain semicolons up to its closing quote, and both quotes are
		/// dropped; for example "a;b";c yields {"a;b","c"}. Empty fields between two semicolons are
		/// skipped, while a trailing semicolon adds a final empty element. An empty or all-blank
		/// input returns an empty array.
		/// </summary>
		public static __Array XSemi2Array(string cString) 
		{
			__Array aArray;
			uint l,nSLen;
			string cStr = "";
			aArray = new __Array(new object[0]);
			cString = AllTrim(cString);
			nSLen = SLen(cString);
			if( nSLen != 0 ) {
				while(true) {
					// Quoted field: cStr is the text after the opening quote, and l becomes the
					// closing quote's position within cStr.
					if( __StringEquals(SubStr3(cString,1,1),"\"") ) {
						cStr = SubStr2(cString,2);
						nSLen = SLen(cString);
						l = At("\"",cStr);
						// With no closing quote, the split happens at the first semicolon of the
						// unchanged string, so the opening quote stays in the field.
						if( l == 0 ) {
							l = At(";",cString);
						}
						else {
							// Rebuilds the string without either quote, so l now points just past
							// the quoted text and the scan below starts after any semicolons
							// inside the quotes. Tracing "a;b";c: cStr is a;b";c and l is 4,
							// cString becomes a;b;c, and the scan stops at position 4.
							cString = SubStr(cStr,1,checked(l - 1)) + SubStr(cStr,checked(l + 1));
							nSLen = SLen(cString);
							for( ;; ) {
								if( l > nSLen ) {
									break;
								}
								if( __StringEquals(SubStr3(cString,l,1),";") ) {
									break;
								}
								l = checked(l + 1);
							}
							// When no semicolon follows the quoted text, this is the last field.
							if( l > nSLen ) {
								l = 0;
							}
						}
					}
					else {
						l = At(";",cString);
					}
					// l > 1 takes the text before the separator; l == 1 is an empty field and adds
					// nothing; l == 0 adds the whole remainder and ends the loop.
					if( l > 1 ) {
						cStr = SubStr3(cString,1,checked(l - 1));
						AAdd(aArray,cStr);
					}
					else if( l == 1 ) {
					}
					else {
						AAdd(aArray,cString);
						break;
					}
					// Drops the field and its separator; the loop repeats until a pass finds no
					// separator.
					cString = SubStr(cString,checked(l + 1));
					nSLen = SLen(cString);
				}
			}
			return aArray;
		}
		/// <summary>
		/// Turns "Last, First" into "First Last" and drops a trailing parenthesized part after the
		/// comma, so "Smith, Jo (Ret)" gives "Jo Smith". Only the text after the comma is trimmed,
		/// so spaces before the comma end up at the end of the result. Without a comma the input
		/// comes back unchanged.
		/// </summary>
		public static string XSepCommaName(string cString) 
		{
			string cRet = "";
			uint nPos;
			string cFirststring = "";
			string cLastString = "";
			nPos = At(",",cString);
			if( nPos != 0 ) {
				cFirststring = SubStr3(cString,1,checked(nPos - 1));
				cLastString = AllTrim(SubStr2(cString,checked(nPos + 1)));
				// Cuts from the last "(" only when the trimmed text ends in ")"; a ")" with no "("
				// before it is kept.
				if( !Empty(cLastString)&&__StringEquals(SubStr3(cLastString,SLen(cLastString),1),")") ) {
					nPos = RAt("(",cLastString);
					if( nPos != 0 ) {
						cLastString = RTrim(SubStr3(cLastString,1,checked(nPos - 1)));
					}
				}
				cRet = cLastString + " " + cFirststring;
			}
			else {
				cRet = cString;
			}
			return cRet;
		}
		/// <summary>
		/// Word-wraps cDesc into lines of at most nTemLen characters, using the runtime memo
		/// functions with tab width 4 and wrapping on. It returns one array element per line, in
		/// order, or an empty array when MLCount reports no lines.
		/// </summary>
		public static __Array XSepDesc(string cDesc,uint nTemLen) 
		{
			__Array t;
			uint nRLen;
			uint nNum;
			nRLen = MLCount(cDesc,nTemLen);
			t = new __Array(new object[0]);
			for( nNum = 1; nNum <= nRLen; nNum = checked(nNum + 1) ) {
				AAdd(t,MemoLine(cDesc,nTemLen,nNum,4,true));
			}
			return t;
		}
		/// <summary>
		/// Takes prefix, last name and suffix as by-reference arguments and moves a title or suffix
		/// found at the end of the last name into the prefix or suffix slot. The candidate is the
		/// text after the last comma, or else after the last space; with neither, nothing changes.
		/// The function returns NIL in every case, and results reach the caller only through the
		/// finally block, which writes the locals back into the argument array. For example,
		/// "Smith, Jr." becomes last name "Smith" and suffix "Jr.", and "Smith III" splits at the
		/// space to give suffix "III".
		/// </summary>
		public static __Usual XSepSuff(params __Usual[] __Usualargs) 
		{
#pragma warning disable 219
			// Missing arguments default to NIL, and the finally block writes back only the slots
			// the caller supplied.
			int arglen = __Usualargs != null ? __Usualargs.Length : 0;
			__Usual cPrefix = arglen >= 1 ?__Usualargs[0] : __Usual._NIL;
			__Usual cLName = arglen >= 2 ?__Usualargs[1] : __Usual._NIL;
			__Usual cSuffix = arglen >= 3 ?__Usualargs[2] : __Usual._NIL;
#pragma warning restore 219
			try {
				string cSufSave = "";
				string cLNameSave = "";
				uint nColPos = RAt(",",(string)cLName);
				if( nColPos == 0 ) {
					nColPos = RAt(Space(1),(string)cLName);
				}
				if( nColPos == 0 ) {
					return __Usual._NIL;
				}
				else {
					cSufSave = AllTrim(SubStr2((string)cLName,checked(nColPos + 1)));
					cLNameSave = AllTrim(SubStr3((string)cLName,1,checked(nColPos - 1)));
					// A candidate longer than six characters is used only as a long title such as
					// SENATOR or HONORABLE, and only when no prefix is set; in that case the last
					// name is cut without trimming. Any other candidate of this length is left in
					// place.
					if( Len(cSufSave) > 6 ) {
						if( Empty(cPrefix)&&Instr(Trim(Upper(cSufSave))+" ","SENATOR GENERAL MAJOR CAPTAIN COLONEL THE HONORABLE ") ) {
							cPrefix = cSufSave;
							cLName = SubStr3((string)cLName,1,checked(nColPos - 1));
						}
						return __Usual._NIL;
					}
					// The dotted six-character degrees are stored without dots; for example
					// "D.D.S." becomes suffix "DDS", and the candidate is removed from the last
					// name.
					if( __StringEquals(cSufSave,"D.D.S.") ) {
						cSuffix = (__Usual)"DDS";
						cLName = cLNameSave;
					}
					else if( __StringEquals(cSufSave,"D.V.M.") ) {
						cSuffix = (__Usual)"DVM";
						cLName = cLNameSave;
					}
					else if( __StringEquals(cSufSave,"V.M.D.") ) {
						cSuffix = (__Usual)"VMD";
						cLName = cLNameSave;
					}
					else if( __StringEquals(cSufSave,"C.L.U.") ) {
						cSuffix = (__Usual)"CLU";
						cLName = cLNameSave;
					}
					else if( __StringEquals(cSufSave,"C.S.J.") ) {
						cSuffix = (__Usual)"CSJ";
						cLName = cLNameSave;
					}
					else if( __StringEquals(cSufSave,"C.A.E.") ) {
						cSuffix = (__Usual)"CAE";
						cLName = cLNameSave;
					}
					else if( __StringEquals(cSufSave,"C.P.A.") ) {
						cSuffix = (__Usual)"CPA";
						cLName = cLNameSave;
					}
					else {
						// Spaces on both sides make this a whole-token match against the list. A
						// hit keeps the candidate's original case and dots as the suffix.
						if( Instr(" "+Upper(cSufSave)+" "," JR. JR SR SR. III II IV I MD M.D. DO D.O. OD O.D. DDS DVM VMD ESQ. ESQ CLU CSJ CAE CPA D.C. DC ") ) {
							cLName = cLNameSave;
							cSuffix = (__Usual)cSufSave;
						}
						// These prefix tests run after the suffix test above. REV always becomes
						// "Rev.", while MR, DR and the other listed titles fill the prefix only
						// when it is empty.
						if( __StringEquals(Upper(cSufSave),"REV") ) {
							cPrefix = (__Usual)"Rev.";
							cLName = cLNameSave;
						}
						else if( Empty(cPrefix)&&Instr(Trim(Upper(cSufSave))+" ","MR. MR MRS. MRS MS. MS DR. DR HON. HON  ") ) {
							cPrefix = cSufSave;
							cLName = cLNameSave;
						}
						else if( Instr(",",(string)cLName)&&Empty(cSuffix) ) {
							cLName = SubStr3((string)cLName,1,checked(nColPos - 1));
							cSuffix = (__Usual)StrTran(cSufSave,".");
						}
					}
				}
				return __Usual._NIL;
			}
			finally {
				if( arglen >= 1 )
					__Usualargs[0] = cPrefix;
				if( arglen >= 2 )
					__Usualargs[1] = cLName;
				if( arglen >= 3 )
					__Usualargs[2] = cSuffix;
			}
		}
		/// <summary>
		/// Substitutes each printable character (codes 32 to 126) by adding (ENCRYPT) or removing
		/// (DECRYPT) an offset chosen by the character's own code range; other characters get
		/// offset 0. The input is trimmed first. cAction must be exactly "ENCRYPT" or "DECRYPT";
		/// otherwise nChr is not recomputed and its previous value, 0 for the first character, is
		/// appended.
		/// </summary>
		public static string XSimpleEnDecrypt(string cString,string cAction) 
		{
			uint nNum;
			uint nAsc;
			uint nSLen;
			uint nOff;
			uint nChr = 0;
			string cStr = "";
			string cRetVal = "";
			cString = AllTrim(cString);
			nSLen = SLen(cString);
			cRetVal = Space(0);
			for( nNum = 1; nNum <= nSLen; nNum = checked(nNum + 1) ) {
				cStr = SubStr3(cString,nNum,1);
				nAsc = Asc(cStr);
				// Picks the offset by range; for example 'A' (65) falls in 61 to 70 and gets 24.
				if( nAsc < 32 || nAsc > 126 ) {
					nOff = 0;
				}
				else if( nAsc > 120 ) {
					nOff = 32;
				}
				else if( nAsc > 110 ) {
					nOff = 53;
				}
				else if( nAsc > 100 ) {
					nOff = 2;
				}
				else if( nAsc > 90 ) {
					nOff = 6;
				}
				else if( nAsc > 80 ) {
					nOff = 36;
				}
				else if( nAsc > 70 ) {
					nOff = 42;
				}
				else if( nAsc > 60 ) {
					nOff = 24;
				}
				else if( nAsc > 50 ) {
					nOff = 34;
				}
				else if( nAsc > 40 ) {
					nOff = 55;
				}
				else {
					nOff = 18;
				}
				// Encrypting adds the offset and wraps any result above 126 back to 32 and up. 'A'
				// gives 65 + 24 = 89 ('Y'); '~' (126) gets 32, sums to 158 and wraps to 31 + 32 =
				// 63 ('?').
				if( __StringEquals(cAction,"ENCRYPT") ) {
					nChr = checked(nAsc + nOff);
					if( nChr > 126 ) {
						nChr = checked(31 + (nChr - 126));
					}
				}
				else if( __StringEquals(cAction,"DECRYPT") ) {
					// Decrypting subtracts the offset, which is chosen by the range of the encoded
					// character itself. Codes that would fall below the printable range wrap back
					// down from 127, with the runtime constant BitsPerDword as the boundary.
					if( nAsc < checked(nOff + BitsPerDword) ) {
						nChr = (uint)checked(127 - (BitsPerDword - ((int)nAsc - (int)nOff)));
					}
					else {
						nChr = checked(nAsc - nOff);
					}
				}
				cRetVal += Chr(nChr);
			}
			return cRetVal;
		}
		/// <summary>
		/// Maps a US state or DC name to its two-letter code after removing periods, upper-casing
		/// and right-trimming; leading spaces are kept. Most names must match exactly. CALIFORNIA,
		/// DC and the North, South and West names instead use Instr, which succeeds when the input
		/// appears anywhere inside the listed text. So "N CAROLINA" gives NC, and "DAKOTA" gives ND
		/// because that test comes before South Dakota. Unmatched input returns an empty string.
		/// </summary>
		public static string XStateAbbrv(string cDesc) 
		{
			string cRet = Space(0);
			cDesc = RTrim(Upper(StrTran(cDesc,".")));
			if( __StringEquals(cDesc,"ALABAMA") ) {
				cRet = "AL";
			}
			else if( __StringEquals(cDesc,"ALASKA") ) {
				cRet = "AK";
			}
			else if( __StringEquals(cDesc,"ARIZONA") ) {
				cRet = "AZ";
			}
			else if( __StringEquals(cDesc,"ARKANSAS") ) {
				cRet = "AR";
			}
			else if( Instr(cDesc,"CALIFORNIA") ) {
				cRet = "CA";
			}
			else if( __StringEquals(cDesc,"COLORADO") ) {
				cRet = "CO";
			}
			else if( __StringEquals(cDesc,"CONNECTICUT") ) {
				cRet = "CT";
			}
			else if( __StringEquals(cDesc,"DELAWARE") ) {
				cRet = "DE";
			}
			else if( Instr(cDesc,"DC D C DISTRICT OF COLUMBIA") ) {
				cRet = "DC";
			}
			else if( __StringEquals(cDesc,"FLORIDA") ) {
				cRet = "FL";
			}
			else if( __StringEquals(cDesc,"GEORGIA") ) {
				cRet = "GA";
			}
			else if( __StringEquals(cDesc,"HAWAII") ) {
				cRet = "HI";
			}
			else if( __StringEquals(cDesc,"IDAHO") ) {
				cRet = "ID";
			}
			else if( __StringEquals(cDesc,"ILLINOIS") ) {
				cRet = "IL";
			}
			else if( __StringEquals(cDesc,"INDIANA") ) {
				cRet = "IN";
			}
			else if( __StringEquals(cDesc,"IOWA") ) {
				cRet = "IA";
			}
			else if( __StringEquals(cDesc,"KANSAS") ) {
				cRet = "KS";
			}
			else if( __StringEquals(cDesc,"KENTUCKY") ) {
				cRet = "KY";
			}
			else if( __StringEquals(cDesc,"LOUISIANA") ) {
				cRet = "LA";
			}
			else if( __StringEquals(cDesc,"MAINE") ) {
				cRet = "ME";
			}
			else if( __StringEquals(cDesc,"MARYLAND") ) {
				cRet = "MD";
			}
			else if( __StringEquals(cDesc,"MASSACHUSETTS") ) {
				cRet = "MA";
			}
			else if( __StringEquals(cDesc,"MICHIGAN") ) {
				cRet = "MI";
			}
			else if( __StringEquals(cDesc,"MINNESOTA") ) {
				cRet = "MN";
			}
			else if( __StringEquals(cDesc,"MISSISSIPPI") ) {
				cRet = "MS";
			}
			else if( __StringEquals(cDesc,"MISSOURI") ) {
				cRet = "MO";
			}
			else if( __StringEquals(cDesc,"MONTANA") ) {
				cRet = "MT";
			}
			else if( __StringEquals(cDesc,"NEBRASKA") ) {
				cRet = "NE";
			}
			else if( __StringEquals(cDesc,"NEVADA") ) {
				cRet = "NV";
			}
			else if( __StringEquals(cDesc,"NEW HAMPSHIRE") ) {
				cRet = "NH";
			}
			else if( __StringEquals(cDesc,"NEW JERSEY") ) {
				cRet = "NJ";
			}
			else if( __StringEquals(cDesc,"NEW MEXICO") ) {
				cRet = "NM";
			}
			else if( __StringEquals(cDesc,"NEW YORK") ) {
				cRet = "NY";
			}
			else if( Instr(cDesc,"NORTH CAROLINA N CAROLINA") ) {
				cRet = "NC";
			}
			else if( Instr(cDesc,"NORTH DAKOTA N DAKOTA") ) {
				cRet = "ND";
			}
			else if( __StringEquals(cDesc,"OHIO") ) {
				cRet = "OH";
			}
			else if( __StringEquals(cDesc,"OKLAHOMA") ) {
				cRet = "OK";
			}
			else if( __StringEquals(cDesc,"OREGON") ) {
				cRet = "OR";
			}
			else if( __StringEquals(cDesc,"PENNSYLVANIA") ) {
				cRet = "PA";
			}
			else if( __StringEquals(cDesc,"RHODE ISLAND") ) {
				cRet = "RI";
			}
			else if( Instr(cDesc,"SOUTH CAROLINA S CAROLINA") ) {
				cRet = "SC";
			}
			else if( Instr(cDesc,"SOUTH DAKOTA S DAKOTA") ) {
				cRet = "SD";
			}
			else if( __StringEquals(cDesc,"TENNESSEE") ) {
				cRet = "TN";
			}
			else if( __StringEquals(cDesc,"TEXAS") ) {
				cRet = "TX";
			}
			else if( __StringEquals(cDesc,"UTAH") ) {
				cRet = "UT";
			}
			else if( __StringEquals(cDesc,"VERMONT") ) {
				cRet = "VT";
			}
			else if( __StringEquals(cDesc,"VIRGINIA") ) {
				// VIRGINIA is tested before the West Virginia list, which also contains it, so
				// plain VIRGINIA gives VA.
				cRet = "VA";
			}
			else if( __StringEquals(cDesc,"WASHINGTON") ) {
				cRet = "WA";
			}
			else if( Instr(cDesc,"WEST VIRGINIA W VIRGINIA") ) {
				cRet = "WV";
			}
			else if( __StringEquals(cDesc,"WISCONSIN") ) {
				cRet = "WI";
			}
			else if( __StringEquals(cDesc,"WYOMING") ) {
				cRet = "WY";
			}
			return cRet;
		}
		/// <summary>
		/// Builds a new table on each call, so callers can change the result without affecting
		/// later calls. It holds 51 rows of {two-digit code, abbreviation, name} for the states and
		/// DC, in ascending code order, which is also alphabetical by name.
		/// </summary>
		public static __Array XStateArray() 
		{
			__Array t;
			t = new __Array(new object[]{ new __Array(new object[]{"01","AL","Alabama"}), new __Array(new object[]{"02","AK","Alaska"}), new __Array(new object[]{"04","AZ","Arizona"}), new __Array(new object[]{"05","AR","Arkansas"}), new __Array(new object[]{"06","CA","California"}), new __Array(new object[]{"08","CO","Colorado"}), new __Array(new object[]{"09","CT","Connecticut"}), new __Array(new object[]{"10","DE","Delaware"}), new __Array(new object[]{"11","DC","District of Columbia"}), new __Array(new object[]{"12","FL","Florida"}), new __Array(new object[]{"13","GA","Georgia"}), new __Array(new object[]{"15","HI","Hawaii"}), new __Array(new object[]{"16","ID","Idaho"}), new __Array(new object[]{"17","IL","Illinois"}), new __Array(new object[]{"18","IN","Indiana"}), new __Array(new object[]{"19","IA","Iowa"}), new __Array(new object[]{"20","KS","Kansas"}), new __Array(new object[]{"21","KY","Kentucky"}), new __Array(new object[]{"22","LA","Louisiana"}), new __Array(new object[]{"23","ME","Maine"}), new __Array(new object[]{"24","MD","Maryland"}), new __Array(new object[]{"25","MA","Massachusetts"}), new __Array(new object[]{"26","MI","Michigan"}), new __Array(new object[]{"27","MN","Minnesota"}), new __Array(new object[]{"28","MS","Mississippi"}), new __Array(new object[]{"29","MO","Missouri"}), new __Array(new object[]{"30","MT","Montana"}), new __Array(new object[]{"31","NE","Nebraska"}), new __Array(new object[]{"32","NV","Nevada"}), new __Array(new object[]{"33","NH","New Hampshire"}), new __Array(new object[]{"34","NJ","New Jersey"}), new __Array(new object[]{"35","NM","New Mexico"}), new __Array(new object[]{"36","NY","New York"}), new __Array(new object[]{"37","NC","North Carolina"}), new __Array(new object[]{"38","ND","North Dakota"}), new __Array(new object[]{"39","OH","Ohio"}), new __Array(new object[]{"40","OK","Oklahoma"}), new __Array(new object[]{"41","OR","Oregon"}), new __Array(new object[]{"42","PA","Pennsylvania"}), new __Array(new object[]{"44","RI","Rhode Island"}), new __Array(new object[]{"45","SC","South Carolina"}), new __Array(new object[]{"46","SD","South Dakota"}), new __Array(new object[]{"47","TN","Tennessee"}), new __Array(new object[]{"48","TX","Texas"}), new __Array(new object[]{"49","UT","Utah"}), new __Array(new object[]{"50","VT","Vermont"}), new __Array(new object[]{"51","VA","Virginia"}), new __Array(new object[]{"53","WA","Washington"}), new __Array(new object[]{"54","WV","West Virginia"}), new __Array(new object[]{"55","WI","Wisconsin"}), new __Array(new object[]{"56","WY","Wyoming"}) });
			return t;
		}
		/// <summary>
		/// Maps a two-letter code to a display name using case-sensitive exact comparison, so "ca"
		/// gives an empty string. Besides the states it covers DC (returned as "D.C."),
		/// territories, Canadian provinces and the codes XX and ZZ. "AE" returns itself, and any
		/// unknown code returns an empty string.
		/// </summary>
		public static string XStateCode(string cState) 
		{
			string cRet = "";
			if( cState == "AE" ) {
				cRet = "AE";
			}
			else if( cState == "AL" ) {
				cRet = "Alabama";
			}
			else if( cState == "AK" ) {
				cRet = "Alaska";
			}
			else if( cState == "AS" ) {
				cRet = "American Samoa";
			}
			else if( cState == "AZ" ) {
				cRet = "Arizona";
			}
			else if( cState == "AR" ) {
				cRet = "Arkansas";
			}
			else if( cState == "CA" ) {
				cRet = "California";
			}
			else if( cState == "CO" ) {
				cRet = "Colorado";
			}
			else if( cState == "CT" ) {
				cRet = "Connecticut";
			}
			else if( cState == "DE" ) {
				cRet = "Delaware";
			}
			else if( cState == "DC" ) {
				cRet = "D.C.";
			}
			else if( cState == "FM" ) {
				cRet = "Fed. States of Micronesia";
			}
			else if( cState == "FL" ) {
				cRet = "Florida";
			}
			else if( cState == "GA" ) {
				cRet = "Georgia";
			}
			else if( cState == "GU" ) {
				cRet = "Guam";
			}
			else if( cState == "HI" ) {
				cRet = "Hawaii";
			}
			else if( cState == "ID" ) {
				cRet = "Idaho";
			}
			else if( cState == "IL" ) {
				cRet = "Illinois";
			}
			else if( cState == "IN" ) {
				cRet = "Indiana";
			}
			else if( cState == "IA" ) {
				cRet = "Iowa";
			}
			else if( cState == "KS" ) {
				cRet = "Kansas";
			}
			else if( cState == "KY" ) {
				cRet = "Kentucky";
			}
			else if( cState == "LA" ) {
				cRet = "Louisiana";
			}
			else if( cState == "ME" ) {
				cRet = "Maine";
			}
			else if( cState == "MH" ) {
				cRet = "Marshall Islands";
			}
			else if( cState == "MD" ) {
				cRet = "Maryland";
			}
			else if( cState == "MA" ) {
				cRet = "Massachusetts";
			}
			else if( cState == "MI" ) {
				cRet = "Michigan";
			}
			else if( cState == "MN" ) {
				cRet = "Minnesota";
			}
			else if( cState == "MS" ) {
				cRet = "Mississippi";
			}
			else if( cState == "MO" ) {
				cRet = "Missouri";
			}
			else if( cState == "MT" ) {
				cRet = "Montana";
			}
			else if( cState == "NE" ) {
				cRet = "Nebraska";
			}
			else if( cState == "NV" ) {
				cRet = "Nevada";
			}
			else if( cState == "NH" ) {
				cRet = "New Hampshire";
			}
			else if( cState == "NJ" ) {
				cRet = "New Jersey";
			}
			else if( cState == "NM" ) {
				cRet = "New Mexico";
			}
			else if( cState == "NY" ) {
				cRet = "New York";
			}
			else if( cState == "NC" ) {
				cRet = "North Carolina";
			}
			else if( cState == "ND" ) {
				cRet = "North Dakota";
			}
			else if( cState == "MP" ) {
				cRet = "Northern Mariana Islands";
			}
			else if( cState == "OH" ) {
				cRet = "Ohio";
			}
			else if( cState == "OK" ) {
				cRet = "Oklahoma";
			}
			else if( cState == "OR" ) {
				cRet = "Oregon";
			}
			else if( cState == "PW" ) {
				cRet = "Palau";
			}
			else if( cState == "PA" ) {
				cRet = "Pennsylvania";
			}
			else if( cState == "PR" ) {
				cRet = "Puerto Rico";
			}
			else if( cState == "RI" ) {
				cRet = "Rhode Island";
			}
			else if( cState == "SC" ) {
				cRet = "South Carolina";
			}
			else if( cState == "SD" ) {
				cRet = "South Dakota";
			}
			else if( cState == "TN" ) {
				cRet = "Tennessee";
			}
			else if( cState == "TX" ) {
				cRet = "Texas";
			}
			else if( cState == "UT" ) {
				cRet = "Utah";
			}
			else if( cState == "VT" ) {
				cRet = "Vermont";
			}
			else if( cState == "VI" ) {
				cRet = "Virgin Islands";
			}
			else if( cState == "VA" ) {
				cRet = "Virginia";
			}
			else if( cState == "WA" ) {
				cRet = "Washington";
			}
			else if( cState == "WV" ) {
				cRet = "West Virginia";
			}
			else if( cState == "WI" ) {
				cRet = "Wisconsin";
			}
			else if( cState == "WY" ) {
				cRet = "Wyoming";
			}
			else if( cState == "XX" ) {
				cRet = "Out-of-State";
			}
			else if( cState == "ZZ" ) {
				cRet = "Foreign Country";
			}
			else if( cState == "AB" ) {
				cRet = "Alberta";
			}
			else if( cState == "BC" ) {
				cRet = "British Columbia";
			}
			else if( cState == "MB" ) {
				cRet = "Manitoba";
			}
			else if( cState == "NB" ) {
				cRet = "New Brunswick";
			}
			else if( cState == "NF" ) {
				cRet = "Newfoundland";
			}
			else if( cState == "NS" ) {
				cRet = "Nova Scotia";
			}
			else if( cState == "NT" ) {
				cRet = "Northwest Territories";
			}
			else if( cState == "NU" ) {
				cRet = "Nunavut";
			}
			else if( cState == "ON" ) {
				cRet = "Ontario";
			}
			else if( cState == "PI" ) {
				cRet = "Prince Edward Island";
			}
			else if( cState == "PQ" ) {
				cRet = "Quebec";
			}
			else if( cState == "SK" ) {
				cRet = "Saskatchewan";
			}
			else if( cState == "YK" ) {
				cRet = "Yukon";
			}
			else {
				cRet = Space(0);
			}
			return cRet;
		}
	}
}
