/*
 * Copies a master or vendor record into the current record of a merge server, turns user-defined
 * values into text, and provides a substring counter, an array padder and a vote-history check.
 * XUpdateMerge and XUpdateMMerge take the file number from the server's current record, move the
 * master or vendor server onto that record only when it is not already there, and then write each
 * target field only if the merge server has it. XUpdateMerge fills its UDEF fields through
 * XUdefCharFill, which reads the current record of the global GLOoIVMASTER server and formats each
 * value by the type recorded in GLOaPUDEF. These functions depend on servers and values held as
 * globals in ZipCodes.Functions, and MyOccurs keeps its scan state in static fields of the class.
 */
using System;
using System.Linq;
using XSharp;
using VO;
using solreTor.bServer;
using ZipCodes;
using RT = XSharp.RT;
using Core = XSharp.Core;
namespace ReportFunctions2
{
    public static class Functions
    {
        // THIS FILE CONTAINS STRICTLY REPORTING SPECIFIC FUNCTIONS.
        /*
            XUpdateMerge( oServer, oMaster )	Replaces the update merge library functions. Taken from FP2's TEMADD and TEMMOD utilities.
            XUpdateMMerge( oServer, oVendor )	Replaces the update merge library functions. Taken from FP2's TEMMAIL utility.
            XUdefCharFill( cCode )	            Used in XUpdateMerge and XUpdateMMerge. Fills PV (and temp) files with correct types on variables.
            MyOccurs( cSearch, cTarget )	    Does the same thing as Occurs()... except it works.
            XPadAll( aTemArr, nLen )	        Pads all the elements of an array to nLen.
            XCheckAbsEarly(nClient, cAbsentee, cEarly)	Checks GOPNKSH for an Absentee or Early vote of the passed in Client
                                            dated within 40 days of the election.
        */

        public const int A_NAME = 1;
        /// <summary>
        /// Consecutive one-based positions, 1 through 12, in the same one-based numbering that the
        /// rest of this class converts with "n - 1" when indexing arrays.
        /// </summary>
        public const int A_MAILNAME = 2;
        public const int A_GREETING = 3;
        public const int A_ADDR1 = 4;
        public const int A_ADDR2 = 5;
        public const int A_CITY = 6;
        public const int A_STATE = 7;
        public const int A_ZIP = 8;
        public const int A_OCCU = 9;
        public const int A_FT1 = 10;
        public const int A_FT2 = 11;
        public const int A_EMAIL = 12;

        /// <summary>
        /// Static scan state shared by every MyOccurs call: ScanLength is the length of the target,
        /// ScanIndex the position being tested, and MatchCount the count that is returned, so after
        /// a call MatchCount still holds the last result.
        /// </summary>
        static internal uint ScanIndex = 0;
        static internal uint ScanLength = 0;
        static internal uint MatchCount = 0;
        /// <summary>
        /// Reads the five user-defined fields of GLOoIVMASTER's current record into aUdef and
        /// rewrites each as text according to its type. The result is delivered through aUdef,
        /// which must already have at least five slots because all five are written; the return
        /// value is always NIL.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "cSeek", "aUdef" })]
        static public __Usual XUdefCharFill(params __Usual[] x)
        {
            // With the Clipper calling convention, arguments arrive as a params array, and any
            // argument not passed becomes NIL instead of raising an error.
            var cSeek = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
            var aUdef = x != null && x.Length >= 2 ? x[1] : __Usual._NIL;
            uint nIndex;
            __Usual uValue;
            string cType = "";

            ((IIndexer)aUdef)[1-1] = ((DataServer)(ZipCodes.Functions.GLOoIVMASTER)).FIELDGET(FormFieldSymbols._fudef1);
            ((IIndexer)aUdef)[2-1] = ((DataServer)(ZipCodes.Functions.GLOoIVMASTER)).FIELDGET(FormFieldSymbols._fudef2);
            ((IIndexer)aUdef)[3-1] = ((DataServer)(ZipCodes.Functions.GLOoIVMASTER)).FIELDGET(FormFieldSymbols._fudef3);
            ((IIndexer)aUdef)[4-1] = ((DataServer)(ZipCodes.Functions.GLOoIVMASTER)).FIELDGET(FormFieldSymbols._fudef4);
            ((IIndexer)aUdef)[5-1] = ((DataServer)(ZipCodes.Functions.GLOoIVMASTER)).FIELDGET(FormFieldSymbols._fudef5);
            
            // Each pass handles one slot, 1 through 5, in step with the five rows of GLOaPUDEF
            // that describe the five fields just read.
            nIndex = 1;
            while (!(nIndex > (uint)(5)))
            {
                // The row for slot n holds the type letter in column 3; for numeric fields, column
                // 4 is used as the output width and column 5 as the decimal count.
                cType = (string)((__Array)ZipCodes.Functions.GLOaPUDEF)[(int)(nIndex) - 1, 3-1];

                // uValue keeps the raw field value for the numeric branch, while the other
                // branches read the slot directly before overwriting it.
                uValue = ((IIndexer)aUdef)[(int)(nIndex) - 1];
                // A logical value becomes the one-character text that LTOC yields, "T" or "F".
                if (RT.Functions.__StringEquals( cType , "L" ))
                {
                    ((IIndexer)aUdef)[(int)(nIndex) - 1] = Core.Functions.LTOC((bool)((IIndexer)aUdef)[(int)(nIndex) - 1]);
                }
                else
                {
                    // A numeric with zero decimals uses only the width; otherwise both width and
                    // decimals are used. For example, width 8 and decimals 2 turn 12.5 into "
                    // 12.50", and width 5 with no decimals turns 42 into "   42".
                    if (RT.Functions.__StringEquals( cType , "N" ))
                    {
                        ((IIndexer)aUdef)[(int)(nIndex) - 1] = (bool)__Usual.__InexactEquals( ((__Array)ZipCodes.Functions.GLOaPUDEF)[(int)(nIndex) - 1, 5-1] , 0 ) ? RT.Functions.Str2( ((__Float)(uValue)) , (uint)(((__Array)ZipCodes.Functions.GLOaPUDEF)[(int)(nIndex) - 1, 4-1]) ) : RT.Functions.Str3( ((__Float)(uValue)) , (uint)(((__Array)ZipCodes.Functions.GLOaPUDEF)[(int)(nIndex) - 1, 4-1]) , (uint)(((__Array)ZipCodes.Functions.GLOaPUDEF)[(int)(nIndex) - 1, 5-1]) );
                    }
                    else
                    {
                        // A date becomes text in the runtime's current date format. A type letter
                        // other than L, N or D leaves the field value in the slot as it was read.
                        if (RT.Functions.__StringEquals( cType , "D" ))
                        {
                            ((IIndexer)aUdef)[(int)(nIndex) - 1] = RT.Functions.DToC( ((__Date)(uValue)) );
                        }
                    }

                }

                // The counter passes 5 and the loop stops, so slots beyond the fifth are never
                // touched.
                nIndex = (uint)((nIndex) + (uint)(1));
            }
            return __Usual._NIL;
        }

        /// <summary>
        /// Fills the current record of oServer from the master record whose number is stored in
        /// oServer's FILENUM field. It returns false only when that master record cannot be found,
        /// in which case nothing is written. Otherwise it returns true after every copy.
        /// </summary>
        static public bool XUpdateMerge(bArrayServer oServer, XUseFile oMaster)
        {
            string cSeek = "";
            string cClient = "";
            string cActMem = "";
            string cHouse = "";
            string cPhone3 = "";
            string cPhone = "";
            string cCell = "";
            string cFax = "";
            string cEMail = "";
            string cPhone1 = "";
            string cPhone2 = "";
            string cExt1 = "";
            string cExt2 = "";
            string cExt3 = "";
            // FILENUM is text, and Val turns it into the numeric master key. For example, "  1234"
            // gives 1234, and text that does not begin with a number gives 0.
            cSeek = (string)((DataServer)oServer).FIELDGET(FormFieldSymbols._filenum);
            uint nAno = (uint)RT.Functions.Val( cSeek );
            // The seek is skipped when oMaster is already on the wanted record, so repeated merges
            // against the same master record do not move the pointer again.
            if (__Usual.__InexactNotEquals( ((DataServer)oMaster).FIELDGET(FormFieldSymbols._fano) , nAno ))
            {
                // A failed seek shows a message box and returns false before any field of oServer
                // has been changed.
                if (!(bool)((DataServer)oMaster).Seek( nAno, false, false))
                {
                    ZipCodes.Functions.MsgBox((__Usual)(@"Couldn't find the Master record.  Call Tech Support."), (__Usual)(@"Seek Error"));
                    return false;
                }

            }

            // A server without a POS field is handled as if POS were "1".
            if (((DataServer)oServer).FieldPos( "POS" ) <= 0)
            {
                cActMem = @"1";
            }
            else
            {
                cActMem = (string)((DataServer)oServer).FIELDGET(FormFieldSymbols._pos);
            }

            // POS "1" takes the FAHW field of the master; any other value takes FEHW. The choice
            // ends up only in the HWM field.
            if (RT.Functions.__StringEquals( cActMem , "1" ))
            {
                cHouse = (string)((DataServer)oMaster).FIELDGET(FormFieldSymbols._fahw);
            }
            else
            {
                cHouse = (string)((DataServer)oMaster).FIELDGET(FormFieldSymbols._fehw);
            }

            __Array aTemArr;
            // The array needs five slots because XUdefCharFill writes all five; the empty strings
            // are replaced by the field values it reads.
            aTemArr = (__Array)RT.Functions.ArrayNew( 5);
            XSharp.RT.Functions.AFill(aTemArr, Core.Functions.Space( (uint)(0)), __Usual._NIL, __Usual._NIL);
            // XUdefCharFill reads GLOoIVMASTER's current record, not oMaster, so the UDEF values
            // come from wherever that global server is positioned.
            Functions.XUdefCharFill( "I" + cSeek , aTemArr );
            // The name built here is used only for the ENVNAME field.
            cClient = (string)ZipCodes.Functions.XPersonName( nAno, oMaster, 5);
            cPhone1 = (string)((DataServer)oMaster).FIELDGET(FormFieldSymbols._ft1desc);
            cPhone2 = (string)((DataServer)oMaster).FIELDGET(FormFieldSymbols._ft2desc);
            // cPhone holds the description of the third phone and goes to PH3_DESC, while cPhone3
            // holds the third phone itself and goes to PHONE3.
            cPhone = (string)((DataServer)oMaster).FIELDGET(FormFieldSymbols._ft3desc);
            cPhone3 = (string)((DataServer)oMaster).FIELDGET(FormFieldSymbols._ft3);
            cCell = (string)((DataServer)oMaster).FIELDGET(FormFieldSymbols._fcell);
            cFax = (string)((DataServer)oMaster).FIELDGET(FormFieldSymbols._ffax);
            cExt1 = (string)((DataServer)oMaster).FIELDGET(FormFieldSymbols._ft1ext);
            cExt2 = (string)((DataServer)oMaster).FIELDGET(FormFieldSymbols._ft2ext);
            cExt3 = (string)((DataServer)oMaster).FIELDGET(FormFieldSymbols._ft3ext);
            cEMail = (string)((DataServer)oMaster).FIELDGET(FormFieldSymbols._femail);

            // Every copy below is guarded by FieldPos, so the same routine serves merge servers
            // with different field sets; a field the server lacks is skipped without notice.
            if (((DataServer)oServer).FieldPos( "PREFIX" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._prefix, ((DataServer)oMaster).FIELDGET(FormFieldSymbols._fpref));
            }

            if (((DataServer)oServer).FieldPos( "FIRSTNAME" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._firstname, ((DataServer)oMaster).FIELDGET(FormFieldSymbols._ffirst));
            }

            if (((DataServer)oServer).FieldPos( "MNAME" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._mname, ((DataServer)oMaster).FIELDGET(FormFieldSymbols._fmiddle));
            }

            if (((DataServer)oServer).FieldPos( "LASTNAME" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._lastname, ((DataServer)oMaster).FIELDGET(FormFieldSymbols._flast));
            }

            if (((DataServer)oServer).FieldPos( "SUFFIX" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._suffix, ((DataServer)oMaster).FIELDGET(FormFieldSymbols._fsuff));
            }

            if (((DataServer)oServer).FieldPos( "ENVNAME" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._envname, cClient);
            }

            // TITLE is read from the current record of the global GLOoIVMASTR2 server, not from
            // oMaster, so it depends on that server's position.
            if (((DataServer)oServer).FieldPos( "TITLE" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._title, ((DataServer)ZipCodes.Functions.GLOoIVMASTR2).FIELDGET(FormFieldSymbols._ftitle));
            }

            if (((DataServer)oServer).FieldPos( "GREETING" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._greeting, ((DataServer)oMaster).FIELDGET(FormFieldSymbols._fgreeting));
            }

            if (((DataServer)oServer).FieldPos( "ADDRESS1" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._address1, ((DataServer)oMaster).FIELDGET(FormFieldSymbols._faddr1));
            }

            if (((DataServer)oServer).FieldPos( "ADDRESS2" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._address2, ((DataServer)oMaster).FIELDGET(FormFieldSymbols._faddr2));
            }

            if (((DataServer)oServer).FieldPos( "CITY" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._city, ((DataServer)oMaster).FIELDGET(FormFieldSymbols._fcity));
            }

            if (((DataServer)oServer).FieldPos( "STATE" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._state, ((DataServer)oMaster).FIELDGET(FormFieldSymbols._fstate));
            }

            if (((DataServer)oServer).FieldPos( "ZIP" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._zip, ((DataServer)oMaster).FIELDGET(FormFieldSymbols._fzip));
            }

            if (((DataServer)oServer).FieldPos( "EMPLOYER" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._employer, ((DataServer)oMaster).FIELDGET(FormFieldSymbols._fcompany));
            }

            if (((DataServer)oServer).FieldPos( "OCC" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._occ, ((DataServer)oMaster).FIELDGET(FormFieldSymbols._foccu));
            }

            if (((DataServer)oServer).FieldPos( "PHONE1" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._phone1, ((DataServer)oMaster).FIELDGET(FormFieldSymbols._ft1));
            }

            if (((DataServer)oServer).FieldPos( "PHONE2" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._phone2, ((DataServer)oMaster).FIELDGET(FormFieldSymbols._ft2));
            }

            // PHONE1 and PHONE2 are read straight from the master, while PHONE3, CELL, FAX and
            // EMAIL take the values cached above; the result is the same field contents either
            // way.
            if (((DataServer)oServer).FieldPos( "PHONE3" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._phone3, cPhone3);
            }

            if (((DataServer)oServer).FieldPos( "CELL" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._cell, cCell);
            }

            if (((DataServer)oServer).FieldPos( "FAX" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._fax, cFax);
            }

            if (((DataServer)oServer).FieldPos( "EMAIL" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._email, cEMail);
            }

            if (((DataServer)oServer).FieldPos( "COUNTY" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._county, ((DataServer)oMaster).FIELDGET(FormFieldSymbols._fcounty));
            }

            if (((DataServer)oServer).FieldPos( "GEO1" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._geo1, ((DataServer)oMaster).FIELDGET(FormFieldSymbols._fmuntwp));
            }

            if (((DataServer)oServer).FieldPos( "GEO2" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._geo2, ((DataServer)oMaster).FIELDGET(FormFieldSymbols._fward));
            }

            if (((DataServer)oServer).FieldPos( "GEO3" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._geo3, ((DataServer)oMaster).FIELDGET(FormFieldSymbols._fpct));
            }

            if (((DataServer)oServer).FieldPos( "TRACT" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._tract, ((DataServer)oMaster).FIELDGET(FormFieldSymbols._ftract));
            }

            if (((DataServer)oServer).FieldPos( "HWM" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._hwm, cHouse);
            }

            // The UDEF fields receive the already formatted text from aTemArr, so a numeric,
            // logical or date user field arrives as a string.
            if (((DataServer)oServer).FieldPos( "UDEF1" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._udef1, aTemArr[1-1]);
            }

            if (((DataServer)oServer).FieldPos( "UDEF2" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._udef2, aTemArr[2-1]);
            }

            if (((DataServer)oServer).FieldPos( "UDEF3" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._udef3, aTemArr[3-1]);
            }

            if (((DataServer)oServer).FieldPos( "UDEF4" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._udef4, aTemArr[4-1]);
            }

            if (((DataServer)oServer).FieldPos( "UDEF5" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._udef5, aTemArr[5-1]);
            }

            if (((DataServer)oServer).FieldPos( "NIXIE" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._nixie, ((DataServer)oMaster).FIELDGET(FormFieldSymbols._fmail));
            }

            if (((DataServer)oServer).FieldPos( "GENDER" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._gender, ((DataServer)oMaster).FIELDGET(FormFieldSymbols._fsex));
            }

            if (((DataServer)oServer).FieldPos( "DOB" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._dob, ((DataServer)oMaster).FIELDGET(FormFieldSymbols._fdob));
            }

            if (((DataServer)oServer).FieldPos( "SPOUSE" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._spouse, ((DataServer)oMaster).FIELDGET(FormFieldSymbols._fspouse));
            }

            if (((DataServer)oServer).FieldPos( "PARTY" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._party, ((DataServer)oMaster).FIELDGET(FormFieldSymbols._fparty));
            }

            // District numbers are stored as fixed-width right-justified text: width 2 for
            // CONGRESS and SENATE, so 7 becomes " 7", and width 3 for HOUSE, so 45 becomes " 45".
            if (((DataServer)oServer).FieldPos( "CONGRESS" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._congress, RT.Functions.Str2( (__Float)((DataServer)oMaster).FIELDGET(FormFieldSymbols._fcong) , (uint)(2)));
            }

            if (((DataServer)oServer).FieldPos( "SENATE" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._senate, RT.Functions.Str2( (__Float)((DataServer)oMaster).FIELDGET(FormFieldSymbols._fsenate) , (uint)(2)));
            }

            if (((DataServer)oServer).FieldPos( "HOUSE" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._house, RT.Functions.Str2( (__Float)((DataServer)oMaster).FIELDGET(FormFieldSymbols._fhouse) , (uint)(3)));
            }

            if (((DataServer)oServer).FieldPos( "PH1_DESC" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._ph1_desc, cPhone1);
            }

            if (((DataServer)oServer).FieldPos( "PH1_EXT" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._ph1_ext, cExt1);
            }

            if (((DataServer)oServer).FieldPos( "PH2_DESC" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._ph2_desc, cPhone2);
            }

            if (((DataServer)oServer).FieldPos( "PH2_EXT" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._ph2_ext, cExt2);
            }

            if (((DataServer)oServer).FieldPos( "PH3_DESC" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._ph3_desc, cPhone);
            }

            if (((DataServer)oServer).FieldPos( "PH3_EXT" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._ph3_ext, cExt3);
            }

            return true;
        }

        /// <summary>
        /// Counts how many times cSearch occurs in cTarget and returns the count as a numeric. Both
        /// arguments are cast to string, so each must hold text.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "cSearch", "cTarget" })]
        static public __Usual MyOccurs(params __Usual[] x) /* TYPE Numeric */
        {
            var cSearch = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
            var cTarget = x != null && x.Length >= 2 ? x[1] : __Usual._NIL;

            // The length of the target is kept in the static ScanLength, which is also the base
            // for the final calculation below.
            ScanLength = (uint)(Core.Functions.SLen( (string)cTarget ));
            MatchCount = (uint)(0);

            ScanIndex = (uint)(1);
            // Each position from 1 to the target length is tested by comparing the tail of cTarget
            // that starts there with cSearch under inexact equality, which is true when that tail
            // begins with cSearch.
            while (!(ScanIndex > (uint)(ScanLength)))
            {
                if ((bool)__Usual.__InexactEquals( RT.Functions.SubStr( cTarget , ScanIndex ) , cSearch ))
                {
                    MatchCount = (uint)((MatchCount) + (uint)(1));
                }

                ScanIndex = (uint)((ScanIndex) + (uint)(1));
            }

            // StrTran with no replacement removes every occurrence of cSearch, so the length lost
            // divided by the length of cSearch is the result and the loop count above is
            // overwritten. For "ab" in "xabab" (length 5) the stripped text is "x", giving 4 / 2,
            // which is 2 occurrences.
            MatchCount = (uint)((ScanLength) - (uint)(Core.Functions.SLen( RT.Functions.StrTran( cTarget , cSearch ) ))) / Math.Max( (uint)(1), (uint)(Core.Functions.SLen( (string)cSearch )) );
            // Occurrences removed by StrTran do not overlap, so "aa" in "aaa" gives (3 - 1) / 2 =
            // 1. Math.Max keeps the divisor at least 1 when cSearch is empty.
            return (__Usual)(MatchCount);
        }

        /// <summary>
        /// Changes the array in place so that each element is padded on the right with spaces to
        /// nLen characters. PadR also cuts a longer value down to nLen, so every element ends up
        /// exactly nLen long. An empty array is left as it is.
        /// </summary>
        static public void XPadAll(__Array aTemArr, int nLen)
        {
            uint nCount = 0;
            uint i = 0;
            // The length is read once before the loop, and the loop visits elements 1 through
            // nCount, converted to the zero-based index the indexer expects.
            nCount = (uint)(RT.Functions.ALen( aTemArr ));

            for (i = (uint)(1); i <= nCount; i = (uint)((i) + (uint)(1)))                
            {
                aTemArr[(int)i - 1] = RT.Functions.PadR( aTemArr[(int)i - 1] , nLen, @" " );
            }

        }
        /// <summary>
        /// Returns false when the client has a GOPNKSH record whose code is part of cAbsentee +
        /// cEarly and whose date lies within 40 days of GLOdELECTDATE, and true otherwise. The scan
        /// moves the GOPNKSH record pointer and does not restore it.
        /// </summary>
        static public bool XCheckAbsEarly(uint nClient, string cAbsentee, string cEarly)
        {
            // The key is the client number as right-justified text seven characters wide, for
            // example 123 becomes "    123". If no record matches, the method returns true at
            // once.
            if ((bool)((DataServer)ZipCodes.Functions.GLOoIVGOPNKSH).Seek( RT.Functions.Str2( (__Float)nClient , (uint)(7)), false, false))
            {
                // Records are read in key order for as long as they belong to this client, and the
                // end-of-file test stops the loop when the last record is reached.
                while (__Usual.__InexactEquals( ((DataServer)ZipCodes.Functions.GLOoIVGOPNKSH).FIELDGET(FormFieldSymbols._oano) , nClient ) && !(bool)(((DataServer)ZipCodes.Functions.GLOoIVGOPNKSH).EoF))
                {
                    // Instr checks whether the record's code occurs inside the joined text. For
                    // example, with cAbsentee "A" and cEarly "E" the joined text is "AE", so the
                    // codes "A", "E" and "AE" all match.
                    if (Core.Functions.Instr( (String)(((DataServer)ZipCodes.Functions.GLOoIVGOPNKSH).FIELDGET(FormFieldSymbols._ocode)), cAbsentee + cEarly ))
                    {
                        // Subtracting the dates gives a number of days, and Abs makes the window
                        // count both before and after the election. For example, a record dated 12
                        // days after the election gives -12, which becomes 12 and is within the
                        // limit, so the method returns false.
                        if (RT.Functions.Abs( (__Usual)ZipCodes.Functions.GLOdELECTDATE - ((DataServer)ZipCodes.Functions.GLOoIVGOPNKSH).FIELDGET(FormFieldSymbols._odate) ) <= 40 )
                        {
                            return false;
                        }

                    }

                    ((DataServer)ZipCodes.Functions.GLOoIVGOPNKSH).Skip(1);
                }

            }

            // Reached when no matching code and date were found for the client, including the case
            // where the seek found no record.
            return true;
        }
        /// <summary>
        /// Fills the current record of oServer from the vendor record whose code is stored in
        /// oServer's FILENUM field. It returns false only when that vendor record cannot be found,
        /// and true after the copies.
        /// </summary>
        static public bool XUpdateMMerge(bArrayServer oServer, XUseFile oVendor)
        {
            // this function is taken from the merge library's XUpdateMMerge function, TEMMAIL.PRG specifically
            string cSeek = "";
            // Unlike XUpdateMerge, the FILENUM text is used as the key as it is, without
            // conversion to a number.
            cSeek = (string)((DataServer)oServer).FIELDGET(FormFieldSymbols._filenum);
            // grab the Vendor record we need to merge with if we aren't on it
            if (__Usual.__InexactNotEquals( ((DataServer)oVendor).FIELDGET(FormFieldSymbols._fcode) , cSeek ))
            {
                // As in XUpdateMerge, a failed seek shows a message box and returns false before
                // oServer is changed.
                if (!(bool)((DataServer)oVendor).Seek( cSeek, false, false))
                {
                    ZipCodes.Functions.MsgBox((__Usual)(@"Couldn't find the Vendor record.  Call Tech Support."), (__Usual)(@"Seek Error"));
                    return false;
                }

            }

            // Each vendor field is copied only if oServer has the matching field, so merge servers
            // with different field sets can share this routine.
            if (((DataServer)oServer).FieldPos( "COMPANY" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._company, ((DataServer)oVendor).FIELDGET(FormFieldSymbols._fdesc));
            }

            if (((DataServer)oServer).FieldPos( "ENVNAME" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._envname, ((DataServer)oVendor).FIELDGET(FormFieldSymbols._fcont));
            }

            if (((DataServer)oServer).FieldPos( "ADDRESS1" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._address1, ((DataServer)oVendor).FIELDGET(FormFieldSymbols._fstr));
            }

            if (((DataServer)oServer).FieldPos( "CITY" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._city, ((DataServer)oVendor).FIELDGET(FormFieldSymbols._fcty));
            }

            if (((DataServer)oServer).FieldPos( "STATE" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._state, ((DataServer)oVendor).FIELDGET(FormFieldSymbols._feya));
            }

            if (((DataServer)oServer).FieldPos( "ZIP" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._zip, ((DataServer)oVendor).FIELDGET(FormFieldSymbols._fzip));
            }

            // The vendor's phone goes to FT1 and its fax to FT4.
            if (((DataServer)oServer).FieldPos( "FT1" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._ft1, ((DataServer)oVendor).FIELDGET(FormFieldSymbols._ftel));
            }

            if (((DataServer)oServer).FieldPos( "FT4" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._ft4, ((DataServer)oVendor).FIELDGET(FormFieldSymbols._ffax));
            }

            if (((DataServer)oServer).FieldPos( "EMAIL1" ) > 0)
            {
                ((DataServer)oServer).FIELDPUT(FormFieldSymbols._email1, ((DataServer)oVendor).FIELDGET(FormFieldSymbols._femail));
            }

            __Array aTemArr;
            aTemArr = (__Array)RT.Functions.ArrayNew( 5);
            XSharp.RT.Functions.AFill(aTemArr, Core.Functions.Space( (uint)(0)), __Usual._NIL, __Usual._NIL);
            Functions.XUdefCharFill( "M" + cSeek , aTemArr );
            return true;
        }
    }


}
