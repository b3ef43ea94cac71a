/*
 * Normalises free-form address text and reads person address and phone data out of XUseFile
 * tables. XFixAddr, XFixCity and XFixPrefix each feed a string through a fixed sequence of
 * XReplString calls, where a later pair sees the output of the earlier ones, so their order
 * matters. SplitCityStateZip and XSepStreet break combined text into parts through ref parameters,
 * and XSepMaster yields seven address parts that XSep2Addr can join back into one line. The record
 * readers use the globals GLOoIVSETSYS, GLOoIVMASTR2 and GLOaSTATES. XGetHomePhone restores the
 * index order and record it moves, but XLocationFigure and XMakeAddr leave the table wherever Seek
 * leaves it.
 */
using Array = XSharp.__Array;
using Usual = XSharp.__Usual;
using Float = XSharp.__Float;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core;

namespace ZipCodes
{
    public static partial class Functions
    {
        /// <summary>
        /// Cleans one street line: removes every period, shrinks double spaces, then passes long
        /// words with their abbreviations to XReplString. Blank input comes back untouched. Each
        /// pattern carries a leading space and a trailing space or comma, so whole words are
        /// targeted rather than fragments of longer words.
        /// </summary>
        public static string XFixAddr(string cField)
        {
            if (RT.Empty(cField))
            {
                return cField;
            }
            // StrTran with no replacement argument deletes every match, so "P.O. Box" becomes "PO
            // Box" before the box patterns below are tried.
            cField = RT.StrTran(cField, ".");
            cField = RT.StrTran(cField, Core.Functions.Space(2), Core.Functions.Space(1));
            // The comma-terminated forms only run when the line holds a comma. They cover a word
            // that ends right before a comma, as in "12 Oak STREET, Apt 4", which the
            // space-terminated patterns below would miss because no space follows the word.
            if (Core.Functions.Instr(",", cField))
            {
                cField = XReplString(" STREET,", " St,", cField);
                cField = XReplString(" AVENUE,", " Ave,", cField);
                cField = XReplString(" DRIVE,", " Dr,", cField);
                cField = XReplString(" TRAIL,", " Tr,", cField);
                cField = XReplString(" LANE,", " Ln,", cField);
                cField = XReplString(" COURT,", " Ct,", cField);
                cField = XReplString(" ROAD,", " Rd,", cField);
                cField = XReplString(" BOULEVARD,", " Blvd,", cField);
                cField = XReplString(" NORTH,", " N,", cField);
                cField = XReplString(" SOUTH,", " S,", cField);
                cField = XReplString(" SO,", " S,", cField);
                cField = XReplString(" EAST,", " E,", cField);
                cField = XReplString(" WEST,", " W,", cField);
                // Joins direction pairs written with a space, such as " N W,", into one two-letter
                // form.
                cField = XReplString(" N W,", " NW,", cField);
                cField = XReplString(" N E,", " NE,", cField);
                cField = XReplString(" S E,", " SE,", cField);
                cField = XReplString(" S W,", " SW,", cField);
            }
            // Box, route and street-word forms apply whether or not a comma was present. Several
            // spellings (letter O or digit 0, spaced letters) all end up as " PO Box ".
            cField = XReplString(" POB ", " PO Box ", cField);
            cField = XReplString(" P O BOX ", " PO Box ", cField);
            cField = XReplString(" PO BOX ", " PO Box ", cField);
            cField = XReplString(" P 0 BOX ", " PO Box ", cField);
            cField = XReplString(" P0 BOX ", " PO Box ", cField);
            cField = XReplString(" ROUTE ", " Rt ", cField);
            cField = XReplString(" RTE ", " Rt ", cField);
            cField = XReplString(" RR ", " Rt ", cField);
            cField = XReplString(" R R ", " Rt ", cField);
            cField = XReplString(" AVENUE ", " Ave ", cField);
            cField = XReplString(" STREET ", " St ", cField);
            cField = XReplString(" DRIVE ", " Dr ", cField);
            cField = XReplString(" COURT ", " Ct ", cField);
            cField = XReplString(" PLACE ", " Pl ", cField);
            cField = XReplString(" HIGHWAY ", " Hwy ", cField);
            cField = XReplString(" BOULEVARD ", " Blvd ", cField);
            cField = XReplString(" EAST ", " E ", cField);
            cField = XReplString(" WEST ", " W ", cField);
            cField = XReplString(" NORTH ", " N ", cField);
            cField = XReplString(" SOUTH ", " S ", cField);
            cField = XReplString(" APARTMENT ", " Apt ", cField);
            cField = XReplString(" ROOM ", " Rm ", cField);
            cField = XReplString(" SUITE ", " Ste ", cField);
            // Runs after " NORTH " and the other single-word directions, so " NORTH WEST " first
            // turns into " N W " and then into " NW ".
            cField = XReplString(" N W ", " NW ", cField);
            cField = XReplString(" N E ", " NE ", cField);
            cField = XReplString(" S E ", " SE ", cField);
            cField = XReplString(" S W ", " SW ", cField);
            cField = XReplString(" ST RT ", " State Rt ", cField);
            cField = XReplString(" TRAIL ", " Tr ", cField);
            cField = XReplString(" LANE ", " Ln ", cField);
            cField = XReplString(" ROAD ", " Rd ", cField);
            return cField;
        }

        /// <summary>
        /// Spells out compass abbreviations, Mt. and Ft. inside a city name and shortens Saint to
        /// St.; blank input is returned as is.
        /// </summary>
        public static string XFixCity(string cField)
        {
            if (RT.Empty(cField))
            {
                return cField;
            }
            // Dotted forms are handled before bare ones, so " N. " becomes "North " rather than
            // leaving a stray period. The leading space is kept, so "Port N. Side" becomes
            // "Port North Side".
            cField = XReplString(" N. ", " North ", cField);
            cField = XReplString(" S. ", " South ", cField);
            cField = XReplString(" So. ", " South ", cField);
            cField = XReplString(" E. ", " East ", cField);
            cField = XReplString(" W. ", " West ", cField);
            cField = XReplString(" N ", " North ", cField);
            cField = XReplString(" S ", " South ", cField);
            cField = XReplString(" E ", " East ", cField);
            cField = XReplString(" W ", " West ", cField);
            cField = XReplString(" Mt. ", " Mount ", cField);
            // Goes the opposite way from the other pairs: the long word is shortened, so a city
            // written with Saint ends up matching one already written with St.
            cField = XReplString(" Saint ", " St. ", cField);
            cField = XReplString(" Ft. ", " Fort ", cField);
            return cField;
        }

        /// <summary>
        /// Expands an ampersand to "and" and adds a period to bare title abbreviations. Each
        /// pattern needs a trailing space, so " Mr " does not touch " Mrs " and a title already
        /// ending in a period is left alone.
        /// </summary>
        public static string XFixPrefix(string cField)
        {
            if (RT.Empty(cField))
            {
                return cField;
            }
            cField = XReplString(" & ", " and ", cField);
            cField = XReplString(" Mr ", " Mr. ", cField);
            cField = XReplString(" Mrs ", " Mrs. ", cField);
            cField = XReplString(" Ms ", " Ms. ", cField);
            cField = XReplString(" Dr ", " Dr. ", cField);
            cField = XReplString(" Gen ", " Gen. ", cField);
            cField = XReplString(" Hon ", " Hon. ", cField);
            cField = XReplString(" Rev ", " Rev. ", cField);
            return cField;
        }

        /// <summary>
        /// Finds which of four phone slots is labelled home and returns {slot, number, label}, or
        /// {0, "", ""} when none is. Labels come from the record's _ft1desc to _ft3desc fields
        /// first, then from the 15-character blocks held in GLOoIVSETSYS's _ftphones field.
        /// </summary>
        public static Array XGetHomePhone(uint nClient, XUseFile oMaster)
        {
            Array result = new Array(new Usual[0]);
            uint nRecord = 0;
            string cPhones = "";
            string cPhone1 = "";
            string cPhone2 = "";
            string cPhone3 = "";
            string cPhone4 = "";
            string cSkip = "";
            result = new Array(new Usual[0]);
            // _ftphones packs four labels in 15-character blocks starting at positions 1, 16, 31
            // and 46; each block is right-trimmed, so a padded "HOME" block becomes "HOME".
            cPhones = (string)GLOoIVSETSYS.FIELDGET(PersonFields._ftphones);
            cPhone1 = (string)(Core.Functions.RTrim(Core.Functions.SubStr3(cPhones, 1, 15)));
            cPhone2 = (string)(Core.Functions.RTrim(Core.Functions.SubStr3(cPhones, 16, 15)));
            cPhone3 = (string)(Core.Functions.RTrim(Core.Functions.SubStr3(cPhones, 31, 15)));
            cPhone4 = (string)(Core.Functions.RTrim(Core.Functions.SubStr3(cPhones, 46, 15)));
            // Record labels are upper-cased but not trimmed before the comparison with "HOME ";
            // the trimmed text is what is returned as the label.
            if (RT.__StringEquals(Core.Functions.Upper((string)oMaster.FIELDGET(PersonFields._ft1desc)), "HOME "))
            {
                result = new Array(new Usual[] { 1, "", Core.Functions.RTrim((string)oMaster.FIELDGET(PersonFields._ft1desc)) });
            }
            else if (RT.__StringEquals(Core.Functions.Upper((string)oMaster.FIELDGET(PersonFields._ft2desc)), "HOME "))
            {
                result = new Array(new Usual[] { 2, "", Core.Functions.RTrim((string)oMaster.FIELDGET(PersonFields._ft2desc)) });
            }
            else if (RT.__StringEquals(Core.Functions.Upper((string)oMaster.FIELDGET(PersonFields._ft3desc)), "HOME "))
            {
                result = new Array(new Usual[] { 3, oMaster.FIELDGET(PersonFields._ft3), Core.Functions.RTrim((string)oMaster.FIELDGET(PersonFields._ft3desc)) });
            }
            else if (RT.__StringEquals(Core.Functions.Upper(cPhone3) + " ", "HOME "))
            {
                result = new Array(new Usual[] { 3, oMaster.FIELDGET(PersonFields._ft3), cPhone3 });
            }
            else if (RT.__StringEquals(Core.Functions.Upper(cPhone4) + " ", "HOME "))
            {
                result = new Array(new Usual[] { 4, oMaster.FIELDGET(PersonFields._ft4), cPhone4 });
            }
            // Every branch above builds a three-element array, so Empty is true here only when
            // nothing matched yet.
            if (RT.Empty(result))
            {
                if (RT.__StringEquals(Core.Functions.Upper(cPhone1) + " ", "HOME "))
                {
                    result = new Array(new Usual[] { 1, "", cPhone1 });
                }
                else if (RT.__StringEquals(Core.Functions.Upper(cPhone2) + " ", "HOME "))
                {
                    result = new Array(new Usual[] { 2, "", cPhone2 });
                }
                else
                {
                    result = new Array(new Usual[] { 0, "", "" });
                }
            }
            // For slots 1 and 2 the number is still blank and is read after seeking nClient under
            // the "FILE" order. The current order name and record number are saved first and
            // restored afterwards, so the caller's position in oMaster is kept. If the seek fails
            // the number stays "".
            if (Usual.__InexactEquals(result[0], 1) || Usual.__InexactEquals(result[0], 2))
            {
                cSkip = (string)oMaster.OrderInfo(XSharp.RT.Functions.DBOI_NAME);
                nRecord = (uint)oMaster.RecNo;
                oMaster.SetOrder("FILE");
                if ((bool)oMaster.Seek(nClient, false, false))
                {
                    if (Usual.__InexactEquals(result[0], 1))
                    {
                        result[1] = oMaster.FIELDGET(PersonFields._ft1);
                    }
                    else
                    {
                        result[1] = oMaster.FIELDGET(PersonFields._ft2);
                    }
                }
                oMaster.SetOrder(cSkip);
                oMaster.GoTo(nRecord);
            }
            return result;
        }

        /// <summary>
        /// Seeks nClient and returns its _fploc, or _fsloc when _fploc is empty; returns "" when
        /// the seek fails. The table is left where the seek put it.
        /// </summary>
        public static string XLocationFigure(uint nClient, XUseFile oServer)
        {
            string cRetValue = "";
            cRetValue = "";
            if ((bool)oServer.Seek(nClient, false, false))
            {
                cRetValue = (string)((!RT.Empty(oServer.FIELDGET(PersonFields._fploc))) ? oServer.FIELDGET(PersonFields._fploc) : oServer.FIELDGET(PersonFields._fsloc));
            }
            return cRetValue;
        }

        public static void XMakeAddr(XUseFile oMaster, uint nClient, Array aAddress)
        {
            string cFlook = "";
            string cAddr1 = "";
            string cAddr2 = "";
            string cCity = "";
            string cState = "";
            string cZip = "";
            cZip = cState = cCity = cAddr2 = cAddr1 = cFlook = Core.Functions.Space(0);
            if ((bool)oMaster.Seek(nClient, false, false))
            {
                // Non-individuals keep the lookup field as the name and take the address from
                // oMaster unless all five parts are blank (Empty treats all-space text as blank).
                // In that case GLOoIVMASTR2 is searched, and if that seek also fails the address
                // parts stay empty.
                if (!IsIndividual(oMaster))
                {
                    cFlook = (string)oMaster.FIELDGET(PersonFields._flookup);
                    if (!RT.Empty(oMaster.FIELDGET(PersonFields._faddr1) + oMaster.FIELDGET(PersonFields._faddr2) + oMaster.FIELDGET(PersonFields._fcity) + oMaster.FIELDGET(PersonFields._fstate) + oMaster.FIELDGET(PersonFields._fzip)))
                    {
                        cAddr1 = (string)oMaster.FIELDGET(PersonFields._faddr1);
                        cAddr2 = (string)oMaster.FIELDGET(PersonFields._faddr2);
                        cCity = (string)oMaster.FIELDGET(PersonFields._fcity);
                        cState = (string)oMaster.FIELDGET(PersonFields._fstate);
                        cZip = (string)oMaster.FIELDGET(PersonFields._fzip);
                    }
                    else
                    {
                        if ((bool)GLOoIVMASTR2.Seek(nClient, false, false))
                        {
                            cAddr1 = (string)GLOoIVMASTR2.FIELDGET(PersonFields._faddr1);
                            cAddr2 = (string)GLOoIVMASTR2.FIELDGET(PersonFields._faddr2);
                            cCity = (string)GLOoIVMASTR2.FIELDGET(PersonFields._fcity);
                            cState = (string)GLOoIVMASTR2.FIELDGET(PersonFields._fstate);
                            cZip = (string)GLOoIVMASTR2.FIELDGET(PersonFields._fzip);
                        }
                    }
                }
                else
                {
                    // Individuals get a name built by XMakeName; the address parts are read from
                    // C_ADDR1 through C_ZIP right after XCAddr runs, so this call must stay before
                    // those reads.
                    cFlook = XMakeName((string)oMaster.FIELDGET(PersonFields._fpref), (string)oMaster.FIELDGET(PersonFields._ffirst), (string)oMaster.FIELDGET(PersonFields._fmiddle), (string)oMaster.FIELDGET(PersonFields._flast), (string)oMaster.FIELDGET(PersonFields._fsuff), 60, 2);
                    XCAddr(oMaster, Core.Functions.Space(1));
                    cAddr1 = C_ADDR1;
                    cAddr2 = C_ADDR2;
                    cCity = C_CITY;
                    cState = C_STATE;
                    cZip = C_ZIP;
                }
            }
            aAddress[0] = cFlook;
            aAddress[1] = cAddr1;
            aAddress[2] = cAddr2;
            aAddress[3] = cCity;
            aAddress[4] = cState;
            aAddress[5] = cZip;
            return;
        }

        public static string XMakeAddrLine(string cAddr1, string cAddr2, string cCity, string cState, string cZip, string cHW)
        {
            string cRetXV = "";
            if (!RT.Empty(cHW))
            {
                cRetXV = "(" + XSayHomeWork(cHW) + ")  ";
            }
            else
            {
                cRetXV = Core.Functions.Space(0);
            }
            if (!RT.Empty(cAddr1))
            {
                cRetXV += Core.Functions.RTrim(cAddr1) + ", ";
            }
            if (!RT.Empty(cAddr2))
            {
                cRetXV += Core.Functions.RTrim(cAddr2) + ", ";
            }
            cRetXV = Core.Functions.RTrim(cRetXV + Core.Functions.RTrim(cCity) + Core.Functions.Space(2) + cState + Core.Functions.Space(2) + cZip);
            return cRetXV;
        }

        /// <summary>
        /// Joins the seven parts with single spaces, trimming after each step so padding and blank
        /// parts add no extra spaces. Example: "  12", "", "N", "Oak   ", "St", "", "" passes
        /// through "12", "12 N", "12 N Oak", "12 N Oak St" and stays so. It takes the parts in the
        /// same order as the array XSepMaster returns.
        /// </summary>
        public static string XSep2Addr(string cHouseNum, string cHouseSuff, string cStrDir, string cStreet, string cStrType, string cStrPost, string cApt)
        {
            string cFAddr = "";
            cFAddr = Core.Functions.AllTrim(cHouseNum + Core.Functions.Space(1) + cHouseSuff);
            cFAddr = Core.Functions.AllTrim(cFAddr + Core.Functions.Space(1) + cStrDir);
            cFAddr = Core.Functions.AllTrim(cFAddr + Core.Functions.Space(1) + cStreet);
            cFAddr = Core.Functions.AllTrim(cFAddr + Core.Functions.Space(1) + cStrType);
            cFAddr = Core.Functions.AllTrim(cFAddr + Core.Functions.Space(1) + cStrPost);
            cFAddr = Core.Functions.AllTrim(cFAddr + Core.Functions.Space(1) + cApt);
            return cFAddr;
        }

        /// <summary>
        /// Splits a combined "city state zip" text held in cCity into its parts. Returns 1 when a
        /// state or trailing number was found, and 0 otherwise, in which case cCity is left cleaned
        /// but uncut, with a space at each end.
        /// </summary>
        public static int SplitCityStateZip(ref string cCity, ref string cstate, ref string cZip)
        {
            uint i = 0;
            uint j = 0;
            uint Length = 0;
            uint nStart = 0;
            string cWork = "";
            string cState2 = "";

            // The surrounding spaces let a state code at the very start or end match the
            // space-framed search below. Periods are removed, commas become spaces and double
            // spaces become single.
            cCity = Core.Functions.Space(1) + Core.Functions.AllTrim(cCity) + Core.Functions.Space(1);
            while (Core.Functions.Instr(".", cCity))
            {
                cCity = RT.StrTran(cCity, ".");
            }
            if (Core.Functions.Instr(",", cCity))
            {
                cCity = RT.StrTran(cCity, ",", Core.Functions.Space(1));
            }
            if (Core.Functions.Instr(Core.Functions.Space(2), cCity))
            {
                cCity = RT.StrTran(cCity, Core.Functions.Space(2), Core.Functions.Space(1));
            }
            // At is case-sensitive, so table entries match the upper-cased copy only when stored
            // in upper case. Positions found in cWork apply to cCity because both have the same
            // length.
            cWork = Core.Functions.Upper(cCity);
            Length = nStart = 0;
            // States are looked up only when the caller passed no state; column 1 of GLOaSTATES is
            // tried first and column 0 only if it yields no match.
            if (RT.Empty(cstate))
            {
                j = RT.ALen(GLOaSTATES);
                i = 1;
                while (!(i > j))
                {
                    cState2 = (string)(Core.Functions.Space(1) + GLOaSTATES[(int)(i - 1), 1] + Core.Functions.Space(1));
                    Length = Core.Functions.At(cState2, cWork);
                    if (Length != 0)
                    {
                        cstate = Core.Functions.AllTrim(cState2);
                        // Adding 4 steps past a two-character entry and its two framing spaces.
                        // Example: " Akron OH 44301 " with "OH" in column 1 matches at 7, so
                        // nStart is 11, "44301" becomes the zip and the first 7 characters trim to
                        // the city "Akron".
                        nStart = Length + 4;
                        break;
                    }
                    // The first scan also stops, without a match, at an " AL " entry met after row
                    // 10.
                    if (i > 10 && RT.__StringEquals(cState2, " AL "))
                    {
                        break;
                    }
                    i = (uint)(i + 1);
                }
                if (Length == 0)
                {
                    i = 1;
                    while (!(i > j))
                    {
                        cState2 = (string)(Core.Functions.Space(1) + GLOaSTATES[(int)(i - 1), 0] + Core.Functions.Space(1));
                        Length = Core.Functions.At(cState2, cWork);
                        if (Length != 0)
                        {
                            cstate = Core.Functions.AllTrim(cState2);
                            // This scan uses the entry's real width, so the text after a longer
                            // entry is found too.
                            nStart = Length + Core.Functions.SLen(cState2);
                            break;
                        }
                        i = (uint)(i + 1);
                    }
                }
                if (nStart != 0)
                {
                    // The text after the state becomes the zip only when XIsNumber accepts it;
                    // otherwise cZip keeps what the caller passed.
                    cState2 = Core.Functions.AllTrim(Core.Functions.SubStr2(cCity, nStart));
                    if (XIsNumber(cState2))
                    {
                        cZip = Core.Functions.AllTrim(cState2);
                    }
                }
            }
            // With no state found, or a state supplied by the caller, the last word is taken as
            // the zip if numeric and the city ends at that word's leading space. Example: " Akron
            // 44301 " gives RAt 7, zip "44301" and city "Akron".
            if (Length == 0)
            {
                nStart = Core.Functions.RAt(" ", Core.Functions.RTrim(cCity));
                if (nStart != 0)
                {
                    cState2 = Core.Functions.AllTrim(Core.Functions.SubStr2(cCity, nStart));
                    if (XIsNumber(cState2))
                    {
                        cZip = Core.Functions.AllTrim(cState2);
                        Length = nStart;
                    }
                }
            }
            // Length is the 1-based position of the space before the state or zip, so the first
            // Length characters hold the city plus that space, which AllTrim removes.
            if (Length != 0)
            {
                cCity = Core.Functions.AllTrim(Core.Functions.SubStr3(cCity, 1, Length));
            }
            return (int)((Length > 0) ? 1 : 0);
        }

        public static Array XSepMaster(XUseFile oMaster)
        {
            if (!RT.Empty(oMaster.FIELDGET(PersonFields._fstreet)))
            {
                return new Array(new Usual[] { RT.PadL(Core.Functions.AllTrim((string)oMaster.FIELDGET(PersonFields._fhousenum)), 6, " "), RT.PadR(oMaster.FIELDGET(PersonFields._fhsuffix), 4, " "), RT.PadR(oMaster.FIELDGET(PersonFields._fstrdir), 2, " "), RT.PadR(oMaster.FIELDGET(PersonFields._fstreet), 22, " "), RT.PadR(oMaster.FIELDGET(PersonFields._fstrtype), 4, " "), RT.PadR(oMaster.FIELDGET(PersonFields._fstrpost), 2, " "), oMaster.FIELDGET(PersonFields._fapt) });
            }
            else
            {
                return SepAddr((string)oMaster.FIELDGET(PersonFields._faddr1), (string)oMaster.FIELDGET(PersonFields._faddr2));
            }
        }

        /// <summary>
        /// Splits a street line in place into leading direction, name, type and trailing direction;
        /// parts not found are left as a single space, and the return value is always 1.
        /// </summary>
        public static int XSepStreet(ref string cStreet, ref string cStrDir, ref string cStrType, ref string cStrPost)
        {
            uint i = 0;
            cStreet = Core.Functions.AllTrim(cStreet);
            cStrDir = Core.Functions.Space(1);
            cStrType = Core.Functions.Space(1);
            cStrPost = Core.Functions.Space(1);
            // The first two characters must occur in "N S E W ", which means a single compass
            // letter followed by a space, or a street that is only that letter.
            if (Core.Functions.Instr(Core.Functions.Upper(Core.Functions.SubStr3(cStreet, 1, 2)), "N S E W "))
            {
                cStrDir = Core.Functions.SubStr3(cStreet, 1, 1);
                cStreet = Core.Functions.LTrim(Core.Functions.SubStr2(cStreet, 2));
            }
            else
            {
                cStrDir = Core.Functions.Space(1);
            }
            // A last word that is one compass letter, or a two-letter pair from "NW*NE*SW*SE",
            // becomes the trailing direction; the street is cut before it and i moves to the new
            // last space.
            i = Core.Functions.RAt(" ", cStreet);
            if (i != 0)
            {
                cStrType = Core.Functions.AllTrim(Core.Functions.SubStr2(cStreet, i));
                if (Core.Functions.SLen(cStrType) == 1 && Core.Functions.Instr(Core.Functions.Upper(cStrType), "NSEW"))
                {
                    cStrPost = cStrType;
                }
                else
                {
                    if (Core.Functions.SLen(cStrType) == 2 && Core.Functions.Instr(Core.Functions.Upper(cStrType), "NW*NE*SW*SE"))
                    {
                        cStrPost = cStrType;
                    }
                    else
                    {
                        cStrPost = Core.Functions.Space(1);
                    }
                }
                if (!RT.Empty(cStrPost))
                {
                    cStreet = Core.Functions.SubStr3(cStreet, 1, i - 1);
                    cStrType = Core.Functions.Space(1);
                    i = Core.Functions.RAt(" ", cStreet);
                }
            }
            // The last remaining word is the type. Long names in the list are shortened, AV and BV
            // are expanded and a known 2 to 4 letter abbreviation is kept as written; anything
            // else leaves the type blank and sets i to the full length so no word is cut. Example:
            // "N Oak Avenue NE" gives direction "N", trailing "NE", type "Ave" and street "Oak".
            if (i != 0)
            {
                cStrType = Core.Functions.AllTrim(Core.Functions.SubStr2(cStreet, i));
                // Appending "*" makes the word line up with the end of an entry in the
                // star-separated list.
                if (Core.Functions.SLen(cStrType) > 2 && Core.Functions.Instr(Core.Functions.Upper(cStrType) + "*", "BOULEVARD*AVENUE*STREET*DRIVE*COURT*PLACE*HIGHWAY*TRAIL*TERRACE*"))
                {
                    if (RT.__StringEquals(Core.Functions.Upper(cStrType), "AVENUE"))
                    {
                        cStrType = "Ave";
                    }
                    else if (RT.__StringEquals(Core.Functions.Upper(cStrType), "STREET"))
                    {
                        cStrType = "St";
                    }
                    else if (RT.__StringEquals(Core.Functions.Upper(cStrType), "DRIVE"))
                    {
                        cStrType = "Dr";
                    }
                    else if (RT.__StringEquals(Core.Functions.Upper(cStrType), "COURT"))
                    {
                        cStrType = "Ct";
                    }
                    else if (RT.__StringEquals(Core.Functions.Upper(cStrType), "PLACE"))
                    {
                        cStrType = "Pl";
                    }
                    else if (RT.__StringEquals(Core.Functions.Upper(cStrType), "HIGHWAY"))
                    {
                        cStrType = "Hwy";
                    }
                    else if (RT.__StringEquals(Core.Functions.Upper(cStrType), "BOULEVARD"))
                    {
                        cStrType = "Blvd";
                    }
                    else if (RT.__StringEquals(Core.Functions.Upper(cStrType), "TERRACE"))
                    {
                        cStrType = "Ter";
                    }
                    else if (RT.__StringEquals(Core.Functions.Upper(cStrType), "TRAIL"))
                    {
                        cStrType = "Trl";
                    }
                }
                else
                {
                    if (RT.__StringEquals(Core.Functions.Upper(cStrType), "AV"))
                    {
                        cStrType = "Ave";
                    }
                    else if (RT.__StringEquals(Core.Functions.Upper(cStrType), "BV"))
                    {
                        cStrType = "Blvd";
                    }
                    else
                    {
                        // Each list is searched with a trailing space added, and the length test
                        // picks which list applies, so "ST" is checked only against the two-letter
                        // entries.
                        if ((Core.Functions.SLen(cStrType) != 2 || !Core.Functions.Instr(Core.Functions.Upper(cStrType) + Core.Functions.Space(1), "DR PK LN PL PT ST CT RD LK SQ ")) && (Core.Functions.SLen(cStrType) != 3 || !Core.Functions.Instr(Core.Functions.Upper(cStrType) + Core.Functions.Space(1), "AVE CIR JCT LKS RDG VLG BLV HTS PLZ HWY TER TRL BND ALY")) && (Core.Functions.SLen(cStrType) != 4 || !Core.Functions.Instr(Core.Functions.Upper(cStrType) + Core.Functions.Space(1), "BLVD PKWY MDWS LANE ROAD TRCE LOOP HOLW")))
                        {
                            cStrType = Core.Functions.Space(1);
                            i = Core.Functions.SLen(cStreet);
                        }
                    }
                }
                // i is the position of the space before the type, or the full length when no type
                // was kept, so the name ends either just before the type or unchanged.
                cStreet = Core.Functions.AllTrim(Core.Functions.SubStr3(cStreet, 1, i));
            }
            return 1;
        }

        /// <summary>
        /// True when both arrays have the same length and every pair at the same position is equal
        /// under the non-exact Usual comparison; two empty arrays compare equal. The first
        /// difference stops the scan.
        /// </summary>
        public static bool ACompare(Array aOldArr, Array aNewArr)
        {
            uint i = 0;
            uint j = RT.ALen(aOldArr);
            if (!(j == RT.ALen(aNewArr)))
            {
                return false;
            }
            i = 1;
            while (!(i > j))
            {
                if (Usual.__InexactNotEquals(aOldArr[(int)(i - 1)], aNewArr[(int)(i - 1)]))
                {
                    return false;
                }
                i = (uint)(i + 1);
            }
            return true;
        }

        /// <summary>
        /// Counts elements that Empty does not treat as blank, so all-space strings, zero and NIL
        /// are not counted.
        /// </summary>
        public static uint ACount(Array aTemArr)
        {
            uint result = 0;
            uint i = 0;
            uint j = RT.ALen(aTemArr);
            i = 1;
            while (!(i > j))
            {
                if (!RT.Empty(aTemArr[(int)(i - 1)]))
                {
                    result = (uint)(result + 1);
                }
                i = (uint)(i + 1);
            }
            return result;
        }

        /// <summary>
        /// Collects the current record's field values, not names, in field order from 1 to FCount.
        /// </summary>
        public static Array dbFldArr(XUseFile oServer)
        {
            ushort i = 0;
            ushort j = 0;
            Array aFldName = new Array(new Usual[0]);
            i = (ushort)oServer.FCount;
            j = 1;
            while (!(j > i))
            {
                RT.AAdd(aFldName, oServer.FIELDGET((uint)j));
                j = (ushort)(j + 1);
            }
            return aFldName;
        }

        /// <summary>
        /// Joins the elements into one comma-separated string, each formatted to nLength: numbers
        /// through Str2 when cType is "N", other values padded or cut by PadR. Example: {1, 23} as
        /// "N" with width 3 gives "  1, 23". An array whose elements are all blank returns ""
        /// before any formatting.
        /// </summary>
        public static string XArray2Comma(Array aParams, uint nLength, string cType)
        {
            string cRetXV = "";
            uint i = 0;
            if (ACount(aParams) == 0)
            {
                return Core.Functions.Space(0);
            }
            // Under "N" every element is cast to Float, so the array must hold numbers only. The
            // first element is written before the loop so commas go only between items.
            if (RT.__StringEquals(cType, "N"))
            {
                cRetXV = RT.Str2((Float)aParams[0], nLength);
                i = 2;
                while (!(i > RT.ALen(aParams)))
                {
                    cRetXV += "," + RT.Str2((Float)aParams[(int)(i - 1)], nLength);
                    i = (uint)(i + 1);
                }
            }
            else
            {
                cRetXV = RT.PadR(aParams[0], nLength, " ");
                i = 2;
                while (!(i > RT.ALen(aParams)))
                {
                    cRetXV += "," + RT.PadR(aParams[(int)(i - 1)], nLength, " ");
                    i = (uint)(i + 1);
                }
            }
            return cRetXV;
        }
    }
}
