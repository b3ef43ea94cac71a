using System;

using System.Linq;
using XSharp;
using VO;
using global::System.Collections;
using global::XSharp.RT;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

namespace ZipCodes
{    
    public static partial class Functions
    {
        /// <summary>
        /// Generates a person name string based on given parameters.
        /// This function creates a formatted name string by combining prefix, first name, middle name,
        /// last name, and suffix according to the specified style. The name may be truncated or modified
        /// to fit within the specified length constraint.
        /// </summary>
        /// <param name="cPrefix">The name prefix (e.g., "Mr.", "Dr.", "Prof.")</param>
        /// <param name="cFirst">The first name or given name</param>
        /// <param name="cMiddle">The middle name or initial</param>
        /// <param name="cLast">The last name or family name</param>
        /// <param name="cSuffix">The name suffix (e.g., "Jr.", "Sr.", "III")</param>
        /// <param name="nLength">The maximum allowed length for the output string</param>
        /// <param name="nStyle">The formatting style to apply (different integer values produce different name formats)</param>
        /// <returns>A formatted name string that fits within the specified length constraints, or an empty string if the result is empty</returns>
        public static string  XMakeName(string cPrefix, string cFirst, string cMiddle, string cLast, string cSuffix, byte nLength, byte nStyle)
        {
            		string cName = "";
		uint nAt;

		cPrefix = AllTrim(cPrefix);
		cFirst = AllTrim(cFirst);
		cMiddle = AllTrim(cMiddle);
		cLast = AllTrim(cLast);
		cSuffix = AllTrim(cSuffix);

		// Styles 2, 3 and 4 never show a prefix.
		if (nStyle == 2 || nStyle == 3 || nStyle == 4)
			cPrefix = Space(0);
		if (! Empty(cSuffix))
			cSuffix = ", " + cSuffix;

		if (nStyle == 3)
		{
			if (! Empty(cFirst))
				cFirst = SubStr3(cFirst, 1, 1) + ".";
			if (! Empty(cMiddle))
				cMiddle = SubStr3(cMiddle, 1, 1) + ".";
		}
		else if (nStyle == 6)
			cMiddle = Space(0);
		if (! Empty(cPrefix))
			if (nStyle == 5)
				cPrefix = "(" + cPrefix + ")";

		// A length of 0 skips all fitting, and the full name is returned.
		if (nLength > 0)
		{
			byte nCheckLen;
			bool lTmp;
			switch (nStyle)
			{
				case 4:
				case 5:
					nCheckLen = (byte) (nLength - 1);
					break;

				default:
					nCheckLen = nLength;
					break;
			}

			// Styles 4 and 5 are checked against one less than nLength. Everything below shortens
			// parts in a fixed order (prefix for style 1 only, then middle, suffix and first) and
			// stops once the name fits; the last name is never shortened.
			lTmp = NameLengthCheck.XCheckLen(cPrefix, cFirst, cMiddle, cLast, cSuffix, nCheckLen);
			if (nStyle == 1 && ! Empty(cPrefix) && ! lTmp)
			{
				// Convert "and" into "&"
				nAt = At(" AND ", Upper(cPrefix));
				if (nAt != 0)
				{
					// nAt is the 1-based position of the space before AND, so the text up to that
					// space is kept and the rest after " AND " follows "& ". Example: "Mr and Mrs"
					// gives nAt 3 and becomes "Mr & Mrs".
					cPrefix = SubStr3(cPrefix, 1, nAt) + "& " + LTrim(SubStr(cPrefix, nAt + 5));
				}
				else
				{
					cPrefix = Space(0);
				}
				lTmp = NameLengthCheck.XCheckLen(cPrefix, cFirst, cMiddle, cLast, cSuffix, nCheckLen);
				if (! Empty(cPrefix) && ! lTmp)
				{
					// This only applies to a joint prefix that holds MR or DR, an ampersand and
					// MRS; it then collapses to Dr/M or M/M, and any other prefix that still does
					// not fit is dropped.
					if ((Instr("MR ", Upper(cPrefix)) || Instr("MR.", Upper(cPrefix)) || Instr("DR ", Upper(cPrefix)) || Instr("DR.", Upper(cPrefix))) && Instr("&", cPrefix) && Instr("MRS", Upper(cPrefix)))
					{
						if (Instr("DR.", Upper(cPrefix)) || Instr("DR ", Upper(cPrefix)))
						{
							cPrefix = "Dr/M";
						}
						else
						{
							cPrefix = "M/M";
						}
						lTmp = NameLengthCheck.XCheckLen(cPrefix, cFirst, cMiddle, cLast, cSuffix, nCheckLen);
					}
					if (! lTmp)
					{
						cPrefix = Space(0);
					}
				}
			}

			if (! Empty(cMiddle) && ! lTmp)
			{
				if (Instr(".", cMiddle))
				{
					cMiddle = (cMiddle) .Replace(".", "");
					lTmp = NameLengthCheck.XCheckLen(cPrefix, cFirst, cMiddle, cLast, cSuffix, nCheckLen);
				}
				if (! lTmp)
				{
					if (SLen(cMiddle) > 2)
					{
						cMiddle = SubStr3(cMiddle, 1, 1) + ".";
						lTmp = NameLengthCheck.XCheckLen(cPrefix, cFirst, cMiddle, cLast, cSuffix, nCheckLen);
						if (! lTmp)
						{
							cMiddle = SubStr3(cMiddle, 1, 1);
							lTmp = NameLengthCheck.XCheckLen(cPrefix, cFirst, cMiddle, cLast, cSuffix, nCheckLen);
							if (! lTmp)
								cMiddle = Space(0);
						}
					}
					else
					{
						cMiddle = Space(0);
					}
					lTmp = NameLengthCheck.XCheckLen(cPrefix, cFirst, cMiddle, cLast, cSuffix, nCheckLen);
				}
			}
			// cSuffix already starts with ", ", so a length above 2 means a suffix is present.
			if (SLen(cSuffix) > 2 && ! lTmp)
			{
				cSuffix = (cSuffix) .Replace(".", "");
				lTmp = NameLengthCheck.XCheckLen(cPrefix, cFirst, cMiddle, cLast, cSuffix, nCheckLen);
				if (! lTmp)
				{
					cSuffix = Space(0);
					lTmp = NameLengthCheck.XCheckLen(cPrefix, cFirst, cMiddle, cLast, cSuffix, nCheckLen);
				}
			}
			// The first name is tried last and only cut to an initial; even when it still does not
			// fit, processing ends here with no further check.
			if (! Empty(cFirst) && ! lTmp)
			{
				if (Instr(".", cFirst))
				{
					cFirst = (cFirst) .Replace(".", "");
					lTmp = NameLengthCheck.XCheckLen(cPrefix, cFirst, cMiddle, cLast, cSuffix, nCheckLen);
				}
				if (! lTmp)
				{
					if (SLen(cFirst) > 2)
					{
						cFirst = SubStr3(cFirst, 1, 1) + ".";
						lTmp = NameLengthCheck.XCheckLen(cPrefix, cFirst, cMiddle, cLast, cSuffix, nCheckLen);
						if (! lTmp)
						{
							cFirst = SubStr3(cFirst, 1, 1);
						}
					}
					else
					{
						// A first name of one or two characters is cut to its first character.
						cFirst = SubStr3(cFirst, 1, 1);
					}
				}
			}
		}

		switch (nStyle)
		{
			case 1:
			case 2:
			case 3:
			case 6:
				cName = AllTrim(cPrefix + " " + cFirst);
				if (! Empty(cMiddle))
				{
					cName = LTrim(cName + " " + cMiddle);
				}
				cName = LTrim(cName + " " + cLast);
				if (! Empty(cSuffix))
				{
					cName += cSuffix;
				}
				break;

			default:
				// Styles 4, 5 and any unlisted value use the "Last, First Middle" order.
				cName = cLast;
				if (! Empty(cFirst))
				{
					cName = cName + ", " + cFirst;
					if (! Empty(cMiddle))
					{
						cName = cName + " " + cMiddle;
					}
				}
				else
				{
					// With no first name the last name is shown in upper case.
					cName = Upper(cName);
				}
				if (! Empty(cSuffix))
				{
					cName += cSuffix;
				}
				if (nStyle == 5)
				{
					// Style 5 moves the bracketed prefix to the end, after the suffix.
					cName = RTrim(cName) + Space(1) + cPrefix;
				}
				break;
		}

		return RTrim(cName);
        }

        /// <summary>
        /// Converts an old type key (I, P or M) to the new numeric key.
        /// </summary>
        public static string  XOld2NewKey(string cTip)
        {
            string  cReturn = "";

            if (Instr(cTip, "IPM"))
            {
                // "I" maps to "1" and "P" to "2"; any other value found in "IPM", such as "M",
                // maps to "4", and values not found are returned unchanged.
                cReturn = __StringEquals(cTip, "I") ? "1" : __StringEquals(cTip, "P") ? "2" : "4";
            }
            else
            {
                cReturn = cTip;
            }

            return cReturn;
        }

        /// <summary>
        /// Return count of accounts which the given client owns.
        /// </summary>
        public static int XopnCount(int nClient, XUseFile oXopn, bool lBranchOnly)
        {
            		int nCount = 0;

		// The table must already be positioned on the client's first record in client-number
		// order, because counting stops at the first record of another client. The record pointer
		// is left after that client's records.
		while (__Usual.__InexactEquals(oXopn.FIELDGET(FieldNames.OrderClientNo), nClient) && (bool) !oXopn.EoF)
		{
			if (lBranchOnly)
			{
				// With lBranchOnly set, only records whose branch matches GLOnBRANCHNO are
				// counted.
				if (__Usual.__InexactEquals(oXopn.FIELDGET(FieldNames._fbranch), GLOnBRANCHNO))
				{
					nCount = nCount + 1;
				}
			}
			else
			{
				nCount = nCount + 1;
			}
			oXopn.Skip(1);
		}
		return nCount;
        }

        /// <summary>
        /// Get name of person belonging to an acct.
        /// Używa wewnętrznie XMakeName().
        /// </summary>
        public static __Usual  XPersonAccName(uint nParAcc, object oIvMainDB, byte nStyle)
        {
            uint n;
                string  cOrder = "";
                string  cAccName = "";

                // The current order and record number are saved first and restored at the end, so
                // callers keep their position after the lookup by account number.
                cOrder = (string) CSend(oIvMainDB, "OrderInfo", 5);
                n = (uint) IVarGet(oIvMainDB, "Recno");
                // The account number is right-aligned to width 7 and then left-trimmed. This text
                // is returned when the seek fails.
                cAccName = LTrim(Str2(nParAcc, 7)) + Space(4) + "Record not found";
                CSend(oIvMainDB, "SetOrder", "FILE");

                if ((bool) CSend(oIvMainDB, "Seek", nParAcc, false, false))
                {
                	cAccName = AllTrim(Str2(nParAcc, 7)) + Space(4) + XMakeName((string) CSend(oIvMainDB, "FIELDGET", FieldNames._fpref), (string) CSend(oIvMainDB, "FIELDGET", FieldNames._ffirst), (string) CSend(oIvMainDB, "FIELDGET", FieldNames._fmiddle), (string) CSend(oIvMainDB, "FIELDGET", FieldNames._flast), (string) CSend(oIvMainDB, "FIELDGET", FieldNames._fsuff), FAN10, nStyle);
                }

                CSend(oIvMainDB, "SetOrder", cOrder);
                CSend(oIvMainDB, "Goto", n);
                return cAccName;
        }

        /// <summary>
        /// Returns name of a person.
        /// </summary>
        public static string  XPersonAccNameNoFile(uint nParAcc, string cParTit, string cParFnm, string cParMnm, string cParLnm, string cParSuf, byte nStyle)
        {
            string  cAcctName;

            cAcctName = "";

            // An empty title gives an empty result, even when the name parts are filled.
            if (! Empty(cParTit))
            {
                cAcctName = AllTrim(Str1(nParAcc)) + Space(4) + XMakeName(cParTit, cParFnm, cParMnm, cParLnm, cParSuf, FAN10, nStyle);
            }

            return cAcctName;
        }

        /// <summary>
        /// Get name of person belonging to an acct.
        /// </summary>
        public static string  XPersonName(uint nParAcc, XUseFile oIvMainDB, byte nStyle)
        {
            uint n;
            		string cOrder;
		string cPrsName;

		// Account 0 returns an empty string without moving the table.
		if (nParAcc == 0)
		{
			return "";
		}

		cOrder = (string) (oIvMainDB.OrderInfo(DBOI_NAME));
		n = (uint) (oIvMainDB.RecNo);
		cPrsName = "Person not found";
		oIvMainDB.SetOrder("FILE");

		if ((bool) oIvMainDB.Seek(nParAcc, false, false))
		{
			cPrsName = XMakeName((string) (oIvMainDB.FIELDGET(FieldNames._fpref)), (string) (oIvMainDB.FIELDGET(FieldNames._ffirst)), (string) (oIvMainDB.FIELDGET(FieldNames._fmiddle)), (string) (oIvMainDB.FIELDGET(FieldNames._flast)), (string) (oIvMainDB.FIELDGET(FieldNames._fsuff)), FAN10, nStyle);
		}

		oIvMainDB.SetOrder(cOrder);
		oIvMainDB.GoTo(n);
		return cPrsName;
        }

        /// <summary>
        /// Moves a trailing ", The" of a name to its front.
        /// </summary>
        public static string  XTheName(string cName)
        {
            string cNameReturn;
            uint nLen;

            cNameReturn = AllTrim(cName);
            nLen = SLen(cNameReturn);
            // Example: "Smith, The" has length 10; the five characters from position 6 are ",
            // THE", so the result is "The Smith".
            if (nLen >= 5 && SubStr3(Upper(cNameReturn), nLen - 4, 5) == ", THE")
            {
                cNameReturn = "The " + SubStr3(cName, 1, nLen - 5);
            }

		return cNameReturn;
        }


        /// <summary>
        /// Returns a darker color than the original number.
        /// Amount to darken the color. 1 is one-sixteenth darker and
        ///       15 is fifteen-sixteenth darker (nearly black).
        /// </summary>
        /// <param name="nColor">RGB color number</param>
        /// <param name="nTone16">Amount to darken the color, in sixteenths</param>
        public static int XDarkenColor(uint nColor, int nTone16)
        {
                int nRed, nGreen, nBlue;
                VO.Color color;

                color = XNumberToColorObject(nColor);

                // The result is each channel times (1 - nTone16/16). Example: tone 8 halves red
                // 200 to 100.
                nRed = (int) Integer(color.Red * (1 - nTone16 / 16d));
                nGreen = (int) Integer(color.Green * (1 - nTone16 / 16d));
                nBlue = (int) Integer(color.Blue * (1 - nTone16 / 16d));

                // The Color object is only needed for its channel values, so it is destroyed
                // before returning.
                color.Destroy();
                // The result is packed as red + green*256 + blue*65536, the layout that
                // XNumberToColorObject unpacks.
                return nRed + nGreen * 256 + nBlue * 256*256;
        }

        /// <summary>
        /// Returns a lighter color than the original number.
        /// Amount to lighten the color. 1 is one-sixteenth lighter and
        ///       15 is fifteen-sixteen lighter (nearly white).
        /// </summary>
        /// <param name="nColor">RGB color number</param>
        /// <param name="nTone16">Amount to lighten the color, in sixteenths</param>
        public static int XLightenColor(uint nColor, int nTone16)
        {
            		int nRed, nGreen, nBlue;
		VO.Color color;

		color = XNumberToColorObject(nColor);

		// Each channel moves toward 256 by the given sixteenths of its distance. Example: red 200
		// at tone 8 gives 256 - 56*8/16 = 228.
		nRed = Math.Min(255, (int) (256 - Integer((256 - color.Red) * (16 - nTone16) / 16)));
		nGreen = Math.Min(255, (int) (256 - Integer((256 - color.Green) * (16 - nTone16) / 16)));
		nBlue = Math.Min(255, (int) (256 - Integer((256 - color.Blue) * (16 - nTone16) / 16)));

		color.Destroy();
		return nRed + nGreen * 256 + nBlue * 256*256;
       }

        /// <summary>
        /// Converts an RGB number, as generated by RGB(), to a Color object.
        /// </summary>
        /// <param name="nNumber">Unsigned integer, as returned by RGB()</param>
        /// <returns>A Color object</returns>
        public static Color XNumberToColorObject(uint nNumber)
        {
		int nRed, nGreen, nBlue;
		// Example: 3*65536 + 2*256 + 1 unpacks to red 1, green 2 and blue 3.
		nRed = (int) Mod((int) nNumber, 256);
		nGreen = (int) Mod(Integer(nNumber / 256), 256);
		nBlue = (int) Mod(Integer(Integer(nNumber / 256) / 256), 256);

		return new Color(nRed, nGreen, nBlue);
        }

        /// <summary>
        /// Accepts a state abbreviation and returns a two-dimensional array consisting of counties and their FIPS codes.
        /// </summary>
        public static __Array CountyArr(string cState)
        {
            		__Array aNone;
		aNone = new __Array();

		if (cState == "AK")
		{
			return (__Array) CountyLists.AKCNTY();
		}
		else if (cState == "AL")
		{
			return (__Array) CountyLists.ALCNTY();
		}
		else if (cState == "AR")
		{
			return (__Array) CountyLists.ARCNTY();
		}
		else if (cState == "AZ")
		{
			return (__Array) CountyLists.AZCNTY();
		}
		else if (cState == "CA")
		{
			return (__Array) CountyLists.CACNTY();
		}
		else if (cState == "CO")
		{
			return (__Array) CountyLists.COCNTY();
		}
		else if (cState == "CT")
		{
			return (__Array) CountyLists.CTCNTY();
		}
		else if (cState == "DE")
		{
			return (__Array) CountyLists.DECNTY();
		}
		else if (cState == "FL")
		{
			return (__Array) CountyLists.FLCNTY();
		}
		else if (cState == "GA")
		{
			return (__Array) CountyLists.GACNTY();
		}
		else if (cState == "HI")
		{
			return (__Array) CountyLists.HICNTY();
		}
		else if (cState == "IA")
		{
			return (__Array) CountyLists.IACNTY();
		}
		else if (cState == "ID")
		{
			return (__Array) CountyLists.IDCNTY();
		}
		else if (cState == "IL")
		{
			return (__Array) CountyLists.ILCNTY();
		}
		else if (cState == "IN")
		{
			return (__Array) CountyLists.INCNTY();
		}
		else if (cState == "KS")
		{
			return (__Array) CountyLists.KSCNTY();
		}
		else if (cState == "KY")
		{
			return (__Array) CountyLists.KYCNTY();
		}
		else if (cState == "LA")
		{
			return (__Array) CountyLists.LACNTY();
		}
		else if (cState == "MA")
		{
			return (__Array) CountyLists.MACNTY();
		}
		else if (cState == "MD")
		{
			return (__Array) CountyLists.MDCNTY();
		}
		else if (cState == "ME")
		{
			return (__Array) CountyLists.MECNTY();
		}
		else if (cState == "MI")
		{
			return (__Array) CountyLists.MICNTY();
		}
		else if (cState == "MN")
		{
			return (__Array) CountyLists.MNCNTY();
		}
		else if (cState == "MO")
		{
			return (__Array) CountyLists.MOCNTY();
		}
		else if (cState == "MS")
		{
			return (__Array) CountyLists.MSCNTY();
		}
		else if (cState == "MT")
		{
			return (__Array) CountyLists.MTCNTY();
		}
		else if (cState == "NC")
		{
			return (__Array) CountyLists.NCCNTY();
		}
		else if (cState == "ND")
		{
			return (__Array) CountyLists.NDCNTY();
		}
		else if (cState == "NE")
		{
			return (__Array) CountyLists.NECNTY();
		}
		else if (cState == "NH")
		{
			return (__Array) CountyLists.NHCNTY();
		}
		else if (cState == "NJ")
		{
			return (__Array) CountyLists.NJCNTY();
		}
		else if (cState == "NM")
		{
			return (__Array) CountyLists.NMCNTY();
		}
		else if (cState == "NV")
		{
			return (__Array) CountyLists.NVCNTY();
		}
		else if (cState == "NY")
		{
			return (__Array) CountyLists.NYCNTY();
		}
		else if (cState == "OH")
		{
			return (__Array) CountyLists.OHCNTY();
		}
		else if (cState == "OK")
		{
			return (__Array) CountyLists.OKCNTY();
		}
		else if (cState == "OR")
		{
			return (__Array) CountyLists.ORCNTY();
		}
		else if (cState == "PA")
		{
			return (__Array) CountyLists.PACNTY();
		}
		else if (cState == "RI")
		{
			return (__Array) CountyLists.RICNTY();
		}
		else if (cState == "SC")
		{
			return (__Array) CountyLists.SCCNTY();
		}
		else if (cState == "SD")
		{
			return (__Array) CountyLists.SDCNTY();
		}
		else if (cState == "TN")
		{
			return (__Array) CountyLists.TNCNTY();
		}
		else if (cState == "TX")
		{
			return (__Array) CountyLists.TXCNTY();
		}
		else if (cState == "UT")
		{
			return (__Array) CountyLists.UTCNTY();
		}
		else if (cState == "VA")
		{
			return (__Array) CountyLists.VACNTY();
		}
		else if (cState == "VT")
		{
			return (__Array) CountyLists.VTCNTY();
		}
		else if (cState == "WA")
		{
			return (__Array) CountyLists.WACNTY();
		}
		else if (cState == "WI")
		{
			return (__Array) CountyLists.WICNTY();
		}
		else if (cState == "WV")
		{
			return (__Array) CountyLists.WVCNTY();
		}
		else if (cState == "WY")
		{
			return (__Array) CountyLists.WYCNTY();
		}

		// A state not listed here returns an empty array, so SayCounty reports the county as not
		// found.
		return aNone;
        }

        /// <summary>
        /// Return a county name, after searching an array, based on given parameters.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "cCounty", "cState", "nPad" })]
        public static string  SayCounty(params __Usual[] aArgs)
        {
            int nArgs = aArgs == null ? 0 : aArgs.Length;
            __Usual cCounty = nArgs < 1 ? __Usual._NIL : aArgs[0];
            __Usual cState = nArgs < 2 ? __Usual._NIL : aArgs[1];
            __Usual nPad = nArgs < 3 ? __Usual._NIL : aArgs[2];
            		string cCoReturn;
		__Array aCounties;
		uint nFound;

		// If no state is given, GLOcBRNSTATE is used.
		Default(ref cState, GLOcBRNSTATE);
		Default(ref nPad, 0);

		aCounties = CountyArr((string) cState);
		// An empty county code returns a single space, padded when nPad is positive.
		cCoReturn = Space(1);
		cCounty = AllTrim((string) cCounty);

		if (! Empty(cCounty))
		{
			// The match is on the first element of each entry (y[1] in the 1-based codeblock
			// text), and the name is taken from the second element.
			nFound = AScan(aCounties, new CodeBlock(new OneArgDelegate<__Usual, __Usual>(y => y[0] == cCounty), " {|y| y[1] == cCounty}"));
			if (nFound != 0)
			{
				cCoReturn = (string) aCounties[(int) nFound - 1, 1];
			}
			else
			{
				cCoReturn = (string) (cCounty + " not Found in " + cState);
			}
		}

		if (nPad > 0)
		{
			cCoReturn = PadR(cCoReturn, (int) nPad, " ");
		}

		return cCoReturn;
        }

        /// <summary>
        /// Convert county FIPS into decimal county number.
        /// </summary>
        public static string  XFIPS2County(string cFIPS, uint nLength)
        {
            string cReturn = "";
            if (Empty(cFIPS))
            {
                // An empty FIPS code gives nLength spaces.
                cReturn = Space(nLength);
            }
            else
            {
                // Example: FIPS "005" gives (5+1)/2 = 3, which is returned as "003" when nLength
                // is 3.
                cReturn = PadL(LTrim(Str2((__Float) ((Val(cFIPS) + 1) / 2), nLength)), nLength, "0");
            }
            return cReturn;
        }

        /// <summary>
        /// Return the date that is nMonth months away from dDate.
        /// </summary>
        public static __Date  XAddMonth(__Date  dDate, int nMonth)
        {
            		int nFromMonth, n;
		__Date  dAddDate;

		nFromMonth = (int) Month(dDate);
		dAddDate = dDate;

		if (nMonth > 0)
		{
			for (n = 1; n <= nMonth; n++)
			{
				// Each forward step adds the length of the month being left (nFromMonth+n-1,
				// wrapped to 1..12), so the day of month is kept where it exists.
				dAddDate = (dAddDate + XDaysOfMonth(Mod(nFromMonth + n - 2, 12) + 1, Year(dAddDate)));
			}
		}
		else
		{
			for (n = -1; n >= nMonth; n--)
			{
				// Each backward step subtracts the length of the month being entered, the one
				// before the current one.
				dAddDate = (dAddDate - XDaysOfMonth(Mod(nFromMonth + n - 1, 12) + 1, Year(dAddDate)));
			}
		}

		// If the day did not exist in the target month, the day walk overshoots into the next
		// month; stepping back by the day number lands on the last day of the target month.
		// Example: 31 Jan 2023 plus 1 month adds 31 days to reach 3 Mar, the month gap 2 differs
		// from 1, so 3 days are removed, giving 28 Feb.
		if (Mod((int) Month(dAddDate) - (int) Month(dDate), 12) != Mod(nMonth, 12))
		{
			dAddDate = (dAddDate - Day(dAddDate));
		}

		return dAddDate;
        }

        /// <summary>
        /// Return a date realizes to add nYear years to given date.
        /// </summary>
        public static __Date  XAddYear(__Date  dDate, int nYear)
        {
            		__Date  dAddDate;

		// Adding years works as adding 12 months each, so the same end-of-month clamping applies.
		dAddDate = XAddMonth(dDate, 12 * nYear);
		return dAddDate;
        }

        /// <summary>
        /// returns logic value if date passed is after locked Date.
        /// otherwise true  will be retuned if locked date is empty.
        /// </summary>
        public static bool XAfterSysLockDate(__Date  dDate)
        {
            // A date on or before the lock date returns false, and an empty lock date lets every
            // date through.
            if (! Empty(XSysLockDate()) && dDate <= XSysLockDate())
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Return the current year based on system data file.
        /// </summary>
        public static uint XCurrentYear()
        {
            return (uint) (GLOoIVSETSYS.FIELDGET(FieldNames._fcuryear));
        }

        /// <summary>
        /// Convert a date to MM/YYYY format.
        /// </summary>
        public static string  XDate2MonthYear(__Date  dDate)
        {
            		string cDate, cDateReturn;

		cDate = DToS(dDate);
		if (! Empty(cDate))
		{
			// DToS gives YYYYMMDD, so 20180206 becomes "02/2018", and an empty date gives "".
			cDateReturn = SubStr3(cDate, 5, 2) + "/" + SubStr3(cDate, 1, 4);
		}
		else
		{
			cDateReturn = "";
		}

		return cDateReturn;
        }

        /// <summary>
        /// Convert DD mm YYYY (06 February 2018) to YYYYmmDD (20180206).
        /// </summary>
        public static string  XDate2String(string cString)
        {
            string  cYear, cMonth, cDate;
            uint nPos;

            cString = AllTrim(cString);
            // The text after the last space is taken as the year and padded to 4 characters.
            nPos = RAt(Space(1), cString);
            cYear = PadR(LTrim(SubStr2(cString, nPos)), 4, " ");
            cString = RTrim(SubStr3(cString, 1, nPos));

            nPos = At(Space(1), cString);
            // The first word is taken as the day, left-padded with zeros to 2 digits, and the
            // text after the first space is passed to XMonth2Num as the month.
            cDate = PadL(AllTrim(SubStr3(cString, 1, nPos)), 2, "0");
            cMonth = XMonth2Num(AllTrim(SubStr2(cString, nPos)));

            return cYear + cMonth + cDate;
        }
    }
}
