/*
 * Builds display data for contact and lookup screens: it fills a fixed eight-row phone and email
 * table from one person record (plus a second record for key "2"), shows batch-print message
 * boxes, splits '#'-separated search text, sizes date ranges over an indexed table, and turns
 * short codes into text and back. Several functions switch an XUseFile to a named order, seek, and
 * then restore the caller's order if they changed it. They leave the record pointer wherever the
 * last seek or GoTo put it. XGetCommType and XSayCommType map the same labels in opposite
 * directions.
 */
using System;
using System.Linq;
using XSharp;

namespace ZipCodes
{
    static public partial class Functions
    {
        /// <summary>
        /// Fills aPhoneArr with up to eight rows of label, number, extension and a slot code: 1, 2
        /// and 3 for the three phones, 4 for cell, 5 for fax and the first email, 6 for the second
        /// email. Labels come from the record's own description fields, or from aTPhone or aPPhone
        /// when those are blank. Example: key "0" with Phone1, a cell number and an email gives
        /// rows {aPPhone[0], phone1, ext1, 1}, {"Cell", cell, "", 4} and {"", email, "", 5}. Rows 4
        /// to 8 stay empty with code 0.
        /// </summary>
        public static void XPhoneArray(__Array aPhoneArr, uint nClient, XUseFile oMaster, XUseFile oMastr2, __Array aTPhone, __Array aPPhone)
        {
            string cDial = "";
            string cDial1t = "";
            string cDiald = "";
            string cExt1t = "";
            string cDial2t = "";
            string cExt2t = "";
            string cDial3t = "";
            string cExt3t = "";
            string cDiale = "";
            string cDiali = "";
            string cDiale2 = "";
            string cDialt = "";
            string cEmail = "";
            string cEmail2 = "";
            ushort nRecs = 0;
            // aPhoneArr must have at least eight rows of four columns; row n of this 1-based count
            // is index n-1. Every row is cleared first, so a client that is not found still
            // returns a blank table.
            nRecs = 1;
            for (; !(nRecs > 8); nRecs = Convert.ToUInt16(checked(nRecs + 1))) 
            {
                aPhoneArr[nRecs - 1, 0] = XSharp.Core.Functions.Space(0u);
                aPhoneArr[nRecs - 1, 1] = XSharp.Core.Functions.Space(0u);
                aPhoneArr[nRecs - 1, 2] = XSharp.Core.Functions.Space(0u);
                aPhoneArr[nRecs - 1, 3] = 0;
            }
            nRecs = 0;
            // The seek only runs when the current record is not already this client. If the seek
            // fails, the method returns with the cleared table.
            if (oMaster.FIELDGET(PersonFields.ClientNumber) != nClient && !(bool)oMaster.Seek(nClient, false, false))
            {
                return;
            }
            // The client key picks the label tables: "1" selects aTPhone, any other key selects
            // aPPhone, and "2" also pulls in the second record below.
            cDial = (string)oMaster.FIELDGET(PersonFields.ClientKey);
            cDiald = XSharp.Core.Functions.RTrim((string)oMaster.FIELDGET(PersonFields.Phone1));
            cDiali = XSharp.Core.Functions.RTrim((string)oMaster.FIELDGET(PersonFields.Phone2));
            cDiale = XSharp.Core.Functions.RTrim((string)oMaster.FIELDGET(PersonFields.Phone3));
            cDiale2 = XSharp.Core.Functions.RTrim((string)oMaster.FIELDGET(PersonFields._fcell));
            cDialt = XSharp.Core.Functions.RTrim((string)oMaster.FIELDGET(PersonFields.Fax));
            cDial1t = XSharp.Core.Functions.RTrim((string)oMaster.FIELDGET(PersonFields._ft1desc));
            cDial2t = XSharp.Core.Functions.RTrim((string)oMaster.FIELDGET(PersonFields._ft2desc));
            cDial3t = XSharp.Core.Functions.RTrim((string)oMaster.FIELDGET(PersonFields._ft3desc));
            cExt1t = XSharp.Core.Functions.RTrim((string)oMaster.FIELDGET(PersonFields._ft1ext));
            cExt2t = XSharp.Core.Functions.RTrim((string)oMaster.FIELDGET(PersonFields._ft2ext));
            cExt3t = XSharp.Core.Functions.RTrim((string)oMaster.FIELDGET(PersonFields._ft3ext));
            cEmail = XSharp.Core.Functions.RTrim((string)oMaster.FIELDGET(PersonFields._femail));
            // A description field that is blank after trimming falls back to the default label for
            // that slot.
            if (XSharp.RT.Functions.Empty(cDial1t))
            {
                cDial1t = (string)(XSharp.RT.Functions.__StringEquals(cDial, "1") ? aTPhone[0] : aPPhone[0]);
            }
            if (XSharp.RT.Functions.Empty(cDial2t))
            {
                cDial2t = (string)(XSharp.RT.Functions.__StringEquals(cDial, "1") ? aTPhone[1] : aPPhone[1]);
            }
            // nRecs is raised before use, so each added row goes into the next free index. The
            // master record can add at most five rows here, so this block needs no bound check.
            if (!XPhoneEmpty(cDiald))
            {
                aPhoneArr[(nRecs = Convert.ToUInt16(checked(nRecs + 1u))) - 1, 0] = cDial1t;
                aPhoneArr[nRecs - 1, 1] = cDiald;
                aPhoneArr[nRecs - 1, 2] = cExt1t;
                aPhoneArr[nRecs - 1, 3] = 1;
            }
            if (!XPhoneEmpty(cDiali))
            {
                aPhoneArr[(nRecs = Convert.ToUInt16(checked(nRecs + 1u))) - 1, 0] = cDial2t;
                aPhoneArr[nRecs - 1, 1] = cDiali;
                aPhoneArr[nRecs - 1, 2] = cExt2t;
                aPhoneArr[nRecs - 1, 3] = 2;
            }
            // Instr tests whether cDial occurs within "15", so keys such as "1" or "5" take the
            // third aTPhone label. The default for the third label is chosen after the first two
            // rows are already placed.
            if (XSharp.RT.Functions.Empty(cDial3t))
            {
                cDial3t = (string) (XSharp.Core.Functions.Instr(cDial, "15") ? aTPhone[2] : aPPhone[2]);
            }
            if (!XPhoneEmpty(cDiale))
            {
                aPhoneArr[(nRecs = Convert.ToUInt16(checked(nRecs + 1u))) - 1, 0] = cDial3t;
                aPhoneArr[nRecs - 1, 1] = cDiale;
                aPhoneArr[nRecs - 1, 2] = cExt3t;
                aPhoneArr[nRecs - 1, 3] = 3;
            }
            if (!XPhoneEmpty(cDiale2))
            {
                // Cell and fax rows use fixed labels and no extension.
                aPhoneArr[(nRecs = Convert.ToUInt16(checked(nRecs + 1u))) - 1, 0] = "Cell";
                aPhoneArr[nRecs - 1, 1] = cDiale2;
                aPhoneArr[nRecs - 1, 2] = "";
                aPhoneArr[nRecs - 1, 3] = 4;
            }
            if (!XPhoneEmpty(cDialt))
            {
                aPhoneArr[(nRecs = Convert.ToUInt16(checked(nRecs + 1u))) - 1, 0] = "Fax";
                aPhoneArr[nRecs - 1, 1] = cDialt;
                aPhoneArr[nRecs - 1, 2] = "";
                aPhoneArr[nRecs - 1, 3] = 5;
            }
            // For key "2" a second record is read from oMastr2 and its numbers are appended after
            // the master's rows while a row is free.
            if (XSharp.RT.Functions.__StringEquals(cDial, "2"))
            {
                // The second record is found by client number in oMastr2. If the seek fails, only
                // the master's rows and email are kept.
                if ((bool)oMastr2.Seek(nClient, false, false))
                {
                    // Phone1 and Phone2 keep the master's value when it is not empty, and that
                    // value is appended again as a new row. Phone3, cell and fax are always taken
                    // from the second record.
                    if (XSharp.RT.Functions.Empty(cDiald))
                    {
                        cDiald = XSharp.Core.Functions.RTrim((string)oMastr2.FIELDGET(PersonFields.Phone1));
                    }
                    if (XSharp.RT.Functions.Empty(cDiali))
                    {
                        cDiali = XSharp.Core.Functions.RTrim((string)oMastr2.FIELDGET(PersonFields.Phone2));
                    }
                    cDiale = XSharp.Core.Functions.RTrim((string)oMastr2.FIELDGET(PersonFields.Phone3));
                    cDiale2 = XSharp.Core.Functions.RTrim((string)oMastr2.FIELDGET(PersonFields._fcell));
                    cDialt = XSharp.Core.Functions.RTrim((string)oMastr2.FIELDGET(PersonFields.Fax));
                    cDial1t = XSharp.Core.Functions.RTrim((string)oMastr2.FIELDGET(PersonFields._ft1desc));
                    cDial2t = XSharp.Core.Functions.RTrim((string)oMastr2.FIELDGET(PersonFields._ft2desc));
                    cDial3t = XSharp.Core.Functions.RTrim((string)oMastr2.FIELDGET(PersonFields._ft3desc));
                    cExt1t = XSharp.Core.Functions.RTrim((string)oMastr2.FIELDGET(PersonFields._ft1ext));
                    cExt2t = XSharp.Core.Functions.RTrim((string)oMastr2.FIELDGET(PersonFields._ft2ext));
                    cExt3t = XSharp.Core.Functions.RTrim((string)oMastr2.FIELDGET(PersonFields._ft3ext));
                    cEmail2 = XSharp.Core.Functions.RTrim((string)oMastr2.FIELDGET(PersonFields._femail));
                    if (XSharp.RT.Functions.Empty(cDial1t))
                    {
                        // Inside this branch cDial equals "2", so these two tests pick aPPhone.
                        cDial1t = (string)(XSharp.RT.Functions.__StringEquals(cDial, "1") ? aTPhone[0] : aPPhone[0]);
                    }
                    if (XSharp.RT.Functions.Empty(cDial2t))
                    {
                        cDial2t = (string)(XSharp.RT.Functions.__StringEquals(cDial, "1") ? aTPhone[1] : aPPhone[1]);
                    }
                    // From here on each append checks nRecs < 8, because the master may already
                    // hold five rows. The second record's rows are dropped once all eight are
                    // used.
                    if (!XPhoneEmpty(cDiald) && nRecs < 8)
                    {
                        aPhoneArr[(nRecs = Convert.ToUInt16(checked(nRecs + 1u))) - 1, 0] = cDial1t;
                        aPhoneArr[nRecs - 1, 1] = cDiald;
                        aPhoneArr[nRecs - 1, 2] = cExt1t;
                        aPhoneArr[nRecs - 1, 3] = 1;
                    }
                    if (!XPhoneEmpty(cDiali) && nRecs < 8)
                    {
                        aPhoneArr[(nRecs = Convert.ToUInt16(checked(nRecs + 1u))) - 1, 0] = cDial2t;
                        aPhoneArr[nRecs - 1, 1] = cDiali;
                        aPhoneArr[nRecs - 1, 2] = cExt2t;
                        aPhoneArr[nRecs - 1, 3] = 2;
                    }
                    if (XSharp.RT.Functions.Empty(cDial3t))
                    {
                        // For the second record, a blank third label always falls back to
                        // aPPhone[2].
                        cDial3t = (string) aPPhone[2];
                    }
                    if (!XPhoneEmpty(cDiale) && nRecs < 8)
                    {
                        aPhoneArr[(nRecs = Convert.ToUInt16(checked(nRecs + 1u))) - 1, 0] = cDial3t;
                        aPhoneArr[nRecs - 1, 1] = cDiale;
                        aPhoneArr[nRecs - 1, 2] = cExt3t;
                        aPhoneArr[nRecs - 1, 3] = 3;
                    }
                    if (!XPhoneEmpty(cDiale2) && nRecs < 8)
                    {
                        aPhoneArr[(nRecs = Convert.ToUInt16(checked(nRecs + 1u))) - 1, 0] = "Cell";
                        aPhoneArr[nRecs - 1, 1] = cDiale2;
                        aPhoneArr[nRecs - 1, 2] = "";
                        aPhoneArr[nRecs - 1, 3] = 4;
                    }
                    if (!XPhoneEmpty(cDialt) && nRecs < 8)
                    {
                        aPhoneArr[(nRecs = Convert.ToUInt16(checked(nRecs + 1u))) - 1, 0] = "Fax";
                        aPhoneArr[nRecs - 1, 1] = cDialt;
                        aPhoneArr[nRecs - 1, 2] = "";
                        aPhoneArr[nRecs - 1, 3] = 5;
                    }
                }
            }
            // Emails come last with an empty label. They are added only while a row is free, so a
            // full table silently leaves them out.
            if (!XSharp.RT.Functions.Empty(cEmail) && nRecs < 8)
            {
                aPhoneArr[(nRecs = Convert.ToUInt16(checked(nRecs + 1u))) - 1, 0] = "";
                aPhoneArr[nRecs - 1, 1] = cEmail;
                aPhoneArr[nRecs - 1, 2] = "";
                aPhoneArr[nRecs - 1, 3] = 5;
            }
            if (!XSharp.RT.Functions.Empty(cEmail2) && nRecs < 8)
            {
                aPhoneArr[(nRecs = Convert.ToUInt16(checked(nRecs + 1u))) - 1, 0] = "";
                aPhoneArr[nRecs - 1, 1] = cEmail2;
                aPhoneArr[nRecs - 1, 2] = "";
                aPhoneArr[nRecs - 1, 3] = 6;
            }
            return;
        }

        /// <summary>
        /// Shows an information-style message box (Win32 flag 0x40) confirming that the print
        /// parameters were saved for a later batch.
        /// </summary>
        public static void XPrintLaterMessage(string cCaption)
        {
            MsgBox("The parameters are saved to be batch printed later", cCaption, 0x40u);
        }

        /// <summary>
        /// Uses the exclamation-style flag 0x30 to warn that another print batch is still running.
        /// </summary>
        public static void XPrintLaterWarning(string cCaption)
        {
            MsgBox("There is currently a print batch in progress. Please wait for the end of that session to batch more print jobs.", cCaption, 0x30u);
        }

        /// <summary>
        /// Splits trimmed text into pieces at each '#', and every piece after the first keeps its
        /// leading '#'. Empty or all-blank input gives an empty array. Example: "ab#cd#e" gives
        /// {"ab", "#cd", "#e"}.
        /// </summary>
        public static __Array XSearchLn2Arr(string cString)
        {
            __Array aPtr = new __Array();
            uint nPos;
            uint nSLen = 0;
            cString = XSharp.Core.Functions.AllTrim(cString);
            if ((nSLen = XSharp.Core.Functions.SLen(cString)) != 0)
            {
                while (true)
                {
                    // The search starts at the second character because the remainder always
                    // begins with the '#' just found. Without that, At would match position 1
                    // again and the loop would never advance. A leading '#' in the input therefore
                    // stays in the first piece.
                    if ((nPos = XSharp.Core.Functions.At("#", XSharp.Core.Functions.SubStr2(cString, 2))) == 0)
                    {
                        XSharp.RT.Functions.AAdd(aPtr, cString);
                        break;
                    }
                    // nPos counts from the second character, so the '#' sits at nPos+1 in cString.
                    // The first nPos characters are the text before it, and the remainder starts
                    // at that '#'.
                    XSharp.RT.Functions.AAdd(aPtr, XSharp.Core.Functions.SubStr3(cString, 1, nPos));
                    cString = XSharp.Core.Functions.SubStr2(cString, checked(nPos + 1));
                }
            }
            return aPtr;
        }

        /// <summary>
        /// Counts the records whose DATE key falls between dDate1 and dDate2 inclusive, using index
        /// key numbers rather than a scan. It leaves the pointer on the first record of the range
        /// and restores the previous order.
        /// </summary>
        public static uint XSetOpnRange(XUseFile oXopn, __Date dDate1, __Date dDate2)
        {
            uint nCount;
            uint nStart;
            uint nEnd;
            string cOrderO = "";
            // The current order name is kept so it can be restored after switching to DATE.
            cOrderO = (string)oXopn.OrderInfo(XSharp.RT.Functions.DBOI_NAME);
            oXopn.SetOrder("DATE");
            // The second argument makes this a soft seek: it lands on the first key at or after
            // the start date. DToS gives a sortable date string for the DATE order.
            oXopn.Seek(XSharp.RT.Functions.DToS(dDate1), true, false);
            nStart = (uint)oXopn.RecNo;
            // Seeking the day after dDate2 finds the first record past the range. Its key number
            // is therefore one past the last record counted.
            oXopn.Seek(XSharp.RT.Functions.DToS(dDate2 + 1), true, false);
            if (oXopn.EoF)
            {
                // With nothing after the range, the pointer steps back to the last record, and its
                // key number plus one gives the same exclusive end.
                oXopn.Skip(-1);
                nEnd = (uint)(oXopn.OrderKeyNo() + 1);
            }
            else
            {
                nEnd = (uint) oXopn.OrderKeyNo();
            }
            oXopn.GoTo(nStart);
            // Example: a start key of 3 and a first key after the range of 8 give 8-3 = 5 records,
            // keys 3 to 7. If the start record is at EoF, nEnd - nEnd yields 0.
            nCount = (uint) (nEnd - (oXopn.EoF ? nEnd : (uint) oXopn.OrderKeyNo()));
            // The order is restored only when the caller was not already on DATE.
            if (cOrderO != "DATE")
            {
                oXopn.SetOrder(cOrderO);
            }
            return nCount;
        }

        /// <summary>
        /// Sets the progress bar's range to the number of records from dStart through dEnd in order
        /// cOrder. It then restores the caller's order and returns the pointer to the first record
        /// in the range.
        /// </summary>
        public static void XSetPrintBar(__Date dStart, __Date dEnd, XUseFile oXopn, string cOrder, XProgressBar oPrintBar)
        {
            string cOrderO = "";
            uint nRecNo;
            uint nDefPos;
            cOrderO = (string) oXopn.OrderInfo(XSharp.RT.Functions.DBOI_NAME);
            oXopn.SetOrder(cOrder);
            oXopn.Seek(XSharp.RT.Functions.DToS(dStart), true, false);
            nRecNo = (uint)oXopn.RecNo;
            // nDefPos is the key number of the first record at or after dStart, and the bar counts
            // from there.
            nDefPos = (uint)oXopn.OrderKeyNo();
            oXopn.Seek(XSharp.RT.Functions.DToS(dEnd + 1), true, false);
            // If the seek past dEnd moved to a different key, stepping back one lands on the last
            // record in the range. An equal key number means the soft seek hit the same record, so
            // no step is made.
            if (oXopn.OrderKeyNo() != nDefPos)
            {
                oXopn.Skip(-1);
            }
            oPrintBar.UnitSize = 1;
            // Example: first key 3 and last key in range 7 give Range(1, 5). The bar starts at 1
            // and advances one unit per record.
            oPrintBar.Range32 = new VO.Range(1, oXopn.OrderKeyNo() - nDefPos + 1);
            oPrintBar.Position = 1;
            oPrintBar.Show();
            // The order is restored before GoTo. GoTo uses a record number, so the saved position
            // is valid whichever order is active.
            if (cOrderO != cOrder)
            {
                oXopn.SetOrder(cOrderO);
            }
            oXopn.GoTo(nRecNo);
            return;
        }

        /// <summary>
        /// Converts a committee label into its one-letter type code, the reverse of XSayCommType.
        /// Trailing blanks on the label are ignored, and any unlisted label returns a single space.
        /// </summary>
        public static string XGetCommType(string cCommittee)
        {
            string cReturn = "";
            cCommittee = XSharp.Core.Functions.RTrim(cCommittee);
            if (XSharp.RT.Functions.__StringEquals(cCommittee, "Non-Federal Candidate"))
            {
                cReturn = "N";
            }
            else if (XSharp.RT.Functions.__StringEquals(cCommittee, "Federal Candidate"))
            {
                cReturn = "F";
            }
            else if (XSharp.RT.Functions.__StringEquals(cCommittee, "Local Party Committee"))
            {
                cReturn = "O";
            }
            else if (XSharp.RT.Functions.__StringEquals(cCommittee, "County Party"))
            {
                cReturn = "Y";
            }
            else if (XSharp.RT.Functions.__StringEquals(cCommittee, "State Party Committee"))
            {
                cReturn = "S";
            }
            else if (XSharp.RT.Functions.__StringEquals(cCommittee, "Unconnected Federal PAC"))
            {
                cReturn = "U";
            }
            else if (XSharp.RT.Functions.__StringEquals(cCommittee, "Corporation"))
            {
                cReturn = "C";
            }
            else if (XSharp.RT.Functions.__StringEquals(cCommittee, "Individual"))
            {
                cReturn = "I";
            }
            else if (XSharp.RT.Functions.__StringEquals(cCommittee, "Political Action Cmte."))
            {
                cReturn = "P";
            }
            else if (XSharp.RT.Functions.__StringEquals(cCommittee, "Caucus Fund"))
            {
                cReturn = "R";
            }
            else if (XSharp.RT.Functions.__StringEquals(cCommittee, "Multi-Candidate PAC"))
            {
                cReturn = "M";
            }
            else if (XSharp.RT.Functions.__StringEquals(cCommittee, "Partnership"))
            {
                cReturn = "L";
            }
            else if (XSharp.RT.Functions.__StringEquals(cCommittee, "Continuing PAC"))
            {
                cReturn = "K";
            }
            else if (XSharp.RT.Functions.__StringEquals(cCommittee, "Association"))
            {
                cReturn = "A";
            }
            else if (XSharp.RT.Functions.__StringEquals(cCommittee, "Union"))
            {
                cReturn = "T";
            }
            else if (XSharp.RT.Functions.__StringEquals(cCommittee, "National Party"))
            {
                cReturn = "G";
            }
            else if (XSharp.RT.Functions.__StringEquals(cCommittee, "Ballot Measure or Issue"))
            {
                cReturn = "B";
            }
            else if (XSharp.RT.Functions.__StringEquals(cCommittee, "Political Club"))
            {
                cReturn = "Z";
            }
            else
            {
                cReturn = XSharp.Core.Functions.Space(1u);
            }
            return cReturn;
        }

        /// <summary>
        /// Turns a payment code into either its full name or its short name. nLen is the available
        /// width: the full name is used when it fits, or when lAbbr is false and nLen is 0.
        /// Examples: ("V", true, 12) gives "Charge Card", because 11 characters fit. ("V", true, 8)
        /// gives "Charge", and ("V", false, 0) gives "Charge Card".
        /// </summary>
        public static string SayPaymentMethod(string cCCI, bool lAbbr, byte nLen)
        {
            string cReturn = "";
            string cSmall = "";
            string temp3d = "";
            cCCI = XSharp.Core.Functions.RTrim(cCCI);
            cReturn = XSharp.Core.Functions.Space(0u);
            // Codes are compared exactly after trimming the right side, so a lowercase letter
            // falls to the Unknown branch. For example, "x" gives "Unknown (x)" or "Unk:x".
            if (cCCI == "C")
            {
                cReturn = "Check";
                cSmall = "Check";
            }
            else if (cCCI == "$")
            {
                cReturn = "Cash";
                cSmall = "Cash ";
            }
            else if (cCCI == "V")
            {
                cReturn = "Charge Card";
                cSmall = "Charge";
            }
            else if (cCCI == "+")
            {
                cReturn = "Credit";
                cSmall = "CR   ";
            }
            else if (cCCI == "-")
            {
                cReturn = "Debit";
                cSmall = "DR   ";
            }
            else if (cCCI == "P")
            {
                cReturn = "PayPal";
                cSmall = "PayP ";
            }
            else if (cCCI == "O")
            {
                cReturn = "Online";
                cSmall = "Web  ";
            }
            else if (cCCI == "W")
            {
                cReturn = "EFT/ACH";
                cSmall = "EFT";
            }
            else if (XSharp.RT.Functions.Empty(cCCI))
            {
                cReturn = XSharp.Core.Functions.Space(10u);
                cSmall = XSharp.Core.Functions.Space(5u);
            }
            else
            {
                if (!XSharp.RT.Functions.Empty(cCCI))
                {
                    cReturn = "Unknown (" + cCCI + ")";
                    cSmall = "Unk:" + cCCI;
                }
            }
            if (lAbbr && !(XSharp.Core.Functions.SLen(cReturn) > nLen))
            {
                temp3d = cReturn;
            }
            else
            {
                // Reached when lAbbr is set but the full name is too wide, or when lAbbr is clear.
                // In the first case the short name is always used; in the second the full name is
                // used if nLen is 0 or the name fits. A byte nLen cannot be negative, so nLen <= 0
                // means exactly 0.
                temp3d = !(!lAbbr && (nLen <= 0 || XSharp.Core.Functions.SLen(cReturn) <= nLen)) ? cSmall : cReturn;
            }
            return temp3d;
        }

        /// <summary>
        /// Looks up the code for a description. It switches oIvServer to the DESC order and does an
        /// exact seek on cType followed by the uppercased description. A miss returns an empty
        /// string, and an empty description returns at once without touching the table.
        /// </summary>
        public static __Usual XSayCode(string cType, string cDesc, XUseFile oIvServer)
        {
            string cReturn = "";
            string cCurSet = "";
            if (XSharp.RT.Functions.Empty(cDesc))
            {
                return XSharp.Core.Functions.Space(0);
            }
            cCurSet = (string)oIvServer.OrderInfo(XSharp.RT.Functions.DBOI_NAME);
            if (cCurSet != "DESC")
            {
                oIvServer.SetOrder("DESC");
            }
            if (oIvServer.Seek(cType + XSharp.Core.Functions.Upper(cDesc), false, false))
            {
                cReturn = (string)oIvServer.FIELDGET(PersonFields._fcode);
            }
            // The caller's order is put back, but the record pointer stays where the seek left it.
            if (cCurSet != "DESC")
            {
                oIvServer.SetOrder(cCurSet);
            }
            return cReturn;
        }

        /// <summary>
        /// Maps a one-letter committee type to its label, the reverse of XGetCommType. Unlike that
        /// function, any other value, including a blank, returns an empty string.
        /// </summary>
        public static string XSayCommType(string cCommType)
        {
            string cReturn = "";
            cReturn = XSharp.Core.Functions.Space(0u);
            if (XSharp.RT.Functions.__StringEquals(cCommType, "N"))
            {
                cReturn = "Non-Federal Candidate";
            }
            else if (XSharp.RT.Functions.__StringEquals(cCommType, "F"))
            {
                cReturn = "Federal Candidate";
            }
            else if (XSharp.RT.Functions.__StringEquals(cCommType, "O"))
            {
                cReturn = "Local Party Committee";
            }
            else if (XSharp.RT.Functions.__StringEquals(cCommType, "Y"))
            {
                cReturn = "County Party";
            }
            else if (XSharp.RT.Functions.__StringEquals(cCommType, "S"))
            {
                cReturn = "State Party Committee";
            }
            else if (XSharp.RT.Functions.__StringEquals(cCommType, "U"))
            {
                cReturn = "Unconnected Federal PAC";
            }
            else if (XSharp.RT.Functions.__StringEquals(cCommType, "C"))
            {
                cReturn = "Corporation";
            }
            else if (XSharp.RT.Functions.__StringEquals(cCommType, "I"))
            {
                cReturn = "Individual";
            }
            else if (XSharp.RT.Functions.__StringEquals(cCommType, "P"))
            {
                cReturn = "Political Action Cmte.";
            }
            else if (XSharp.RT.Functions.__StringEquals(cCommType, "R"))
            {
                cReturn = "Caucus Fund";
            }
            else if (XSharp.RT.Functions.__StringEquals(cCommType, "M"))
            {
                cReturn = "Multi-Candidate PAC";
            }
            else if (XSharp.RT.Functions.__StringEquals(cCommType, "L"))
            {
                cReturn = "Partnership";
            }
            else if (XSharp.RT.Functions.__StringEquals(cCommType, "K"))
            {
                cReturn = "Continuing PAC";
            }
            else if (XSharp.RT.Functions.__StringEquals(cCommType, "A"))
            {
                cReturn = "Association";
            }
            else if (XSharp.RT.Functions.__StringEquals(cCommType, "T"))
            {
                cReturn = "Union";
            }
            else if (XSharp.RT.Functions.__StringEquals(cCommType, "G"))
            {
                cReturn = "National Party";
            }
            else if (XSharp.RT.Functions.__StringEquals(cCommType, "B"))
            {
                cReturn = "Ballot Measure or Issue";
            }
            else if (XSharp.RT.Functions.__StringEquals(cCommType, "Z"))
            {
                cReturn = "Political Club";
            }
            return cReturn;
        }

        /// <summary>
        /// Returns the description for cCode using a lookup that depends on cTip. "I" and "P" do a
        /// numeric seek in the current order: "I" builds a name and "P" reads the description.
        /// Empty, H/M/S/A/U, XP and XC do a string seek in the current order. Any other type seeks
        /// cTip followed by cCode in the CODE order.
        /// </summary>
        public static string XSayDesc(string cTip, string cCode, XUseFile oIvServer)
        {
            string cReturn = "";
            bool lFound;
            string cOrder = "";
            lFound = false;
            if (XSharp.RT.Functions.Empty(cCode))
            {
                return XSharp.Core.Functions.Space(0u);
            }
            // Val turns the code into a number, so "I" and "P" need an order whose key is numeric.
            if (XSharp.RT.Functions.__StringEquals(cTip, "I"))
            {
                if (oIvServer.Seek(XSharp.RT.Functions.Val(cCode), false, false))
                {
                    lFound = true;
                    cReturn = XSharp.Core.Functions.AllTrim(XMakeName((string)oIvServer.FIELDGET(PersonFields._fpref), (string)oIvServer.FIELDGET(PersonFields._ffirst), (string)oIvServer.FIELDGET(PersonFields._fmiddle), (string)oIvServer.FIELDGET(PersonFields._flast), (string)oIvServer.FIELDGET(PersonFields._fsuff), 0, 4));
                }
            }
            else if (XSharp.RT.Functions.__StringEquals(cTip, "P"))
            {
                if (oIvServer.Seek(XSharp.RT.Functions.Val(cCode), false, false))
                {
                    lFound = true;
                    cReturn = XSharp.Core.Functions.AllTrim((string)oIvServer.FIELDGET(PersonFields._fdesc));
                }
            }
            else if (XSharp.Core.Functions.Instr(cTip, "HMSAU") || XSharp.RT.Functions.Empty(cTip))
            {
                if (oIvServer.Seek(cCode, false, false))
                {
                    lFound = true;
                    cReturn = XSharp.Core.Functions.AllTrim((string)oIvServer.FIELDGET(PersonFields._fdesc));
                }
            }
            else if (cTip == "XP" || cTip == "XC")
            {
                if (oIvServer.Seek(cCode, false, false))
                {
                    lFound = true;
                    cReturn = XSharp.Core.Functions.AllTrim((string)oIvServer.FIELDGET(PersonFields._fdesc));
                }
            }
            else
            {
                // Only this branch changes the order. It restores the order afterwards, so the
                // not-found text below reports the caller's order name.
                cOrder = (string)oIvServer.OrderInfo(XSharp.RT.Functions.DBOI_NAME);
                if (cOrder != "CODE")
                {
                    oIvServer.SetOrder("CODE");
                }
                if (oIvServer.Seek(cTip + cCode, false, false))
                {
                    lFound = true;
                    cReturn = XSharp.Core.Functions.AllTrim((string) oIvServer.FIELDGET(PersonFields._fdesc));
                }
                if (cOrder != "CODE")
                {
                    oIvServer.SetOrder(cOrder);
                }
            }
            if (!lFound)
            {
                // Example: cTip "M" with code " 42" on order "NAME" gives "Vendor 42 NAME * Not
                // Found *". cTip "Q" with code "7" gives "Q-7 ... * Not Found *".
                cReturn = ((XSharp.RT.Functions.__StringEquals(cTip, "M") ? "Vendor " : cTip + "-") + XSharp.Core.Functions.AllTrim(cCode) + " " + (string)oIvServer.OrderInfo(XSharp.RT.Functions.DBOI_NAME) + " * Not Found *");
            }
            return cReturn;
        }

        /// <summary>
        /// Turns election flags into words when cType is "E". For any other type only "+" and "-"
        /// are translated. Values with no match are returned unchanged, so the caller always gets
        /// something to display.
        /// </summary>
        public static string XSayElectPoll(string cVar, string cType)
        {
            string Result = "";
            Result = cVar;
            if (XSharp.RT.Functions.__StringEquals(cType, "E"))
            {
                if (cVar == "R")
                {
                    Result = "Republican";
                }
                else if (cVar == "D")
                {
                    Result = "Democrat";
                }
                else if (cVar == "I")
                {
                    Result = "Independent";
                }
                else if (cVar == "X")
                {
                    Result = "Voted";
                }
                else if (cVar == "+")
                {
                    Result = "(Voted)";
                }
                else if (cVar == "-")
                {
                    Result = "(Didn't Vote)";
                }
            }
            else
            {
                if (cVar == "+")
                {
                    Result = "(Data)";
                }
                else if (cVar == "-")
                {
                    Result = "(Blank)";
                }
            }
            return Result;
        }

        /// <summary>
        /// Names a table field type letter (C, N, D or L) with exact comparison. Anything else,
        /// including padded or lowercase letters, returns "Unknown".
        /// </summary>
        public static string XSayFieldType(string cType)
        {
            string cReturn = "";
            if (cType == "C")
            {
                cReturn = "Character";
            }
            else if (cType == "N")
            {
                cReturn = "Numeric";
            }
            else if (cType == "D")
            {
                cReturn = "Date";
            }
            else if (cType == "L")
            {
                cReturn = "Logical";
            }
            else
            {
                cReturn = "Unknown";
            }
            return cReturn;
        }

        /// <summary>
        /// Returns the wording for a comparison choice: greater-or-equal, less-or-equal, equal or
        /// range. An unrecognised choice gives an empty string.
        /// </summary>
        public static string XSayGLER(string cVar)
        {
            string result = "";
            if (XSharp.RT.Functions.__StringEquals(cVar, "G"))
            {
                result = "Greater than or Equal to";
            }
            else if (XSharp.RT.Functions.__StringEquals(cVar, "L"))
            {
                result = "Less than or Equal to";
            }
            else if (XSharp.RT.Functions.__StringEquals(cVar, "E"))
            {
                result = "Equal to";
            }
            else if (XSharp.RT.Functions.__StringEquals(cVar, "R"))
            {
                result = "Range (From _ to _)";
            }
            else
            {
                result = XSharp.Core.Functions.Space(0u);
            }
            return result;
        }
    }
}
