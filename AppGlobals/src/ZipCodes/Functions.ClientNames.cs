/*
 * Looks up display names for client records in a master table, builds envelope names, guesses
 * gender from name lists, and deletes a client's supporting records after checks. XCandName and
 * XClientName share one pattern: they save the master's current order and record number, switch to
 * the "FILE" order, seek the client number, and then put the order and position back, so the
 * caller's cursor ends where it started. XDelSuppFiles asks the user to confirm and blocks the
 * delete when related accounting rows exist; otherwise it deletes the matching rows in four
 * tables. XEnvName writes its intermediate parts into shared members and stores the result in
 * CachedEnvelopeName before returning it.
 */
using XSharp;
using XSharp.RDD.Enums;
using CoreFunc = XSharp.Core.Functions;
using RtFunc = XSharp.RT.Functions;

namespace ZipCodes
{
    public static partial class Functions
    {
        /// <summary>
        /// Client 0 gives an empty string without touching the table. Otherwise the lookup field,
        /// passed through XTheName, is the default name. When the type field passes the "FN" Instr
        /// test, a candidate name from GLOoIVMASSUP can replace it.
        /// </summary>
        public static string XCandName(uint nClient, XUseFile oMaster)
        {
            uint nOrigRec;
            string cOldOrder;
            string cAnon;
            string cName;

            cName = CoreFunc.Space(0);
            cAnon = "";

            if (nClient == 0)
            {
                return CoreFunc.Space(0);
            }
            // The order name and record number are read before any change so both can be restored
            // at the end, whether or not the seek succeeds.
            cOldOrder = oMaster.OrderInfo((int)DbOrder_Info.DBOI_NAME);
            nOrigRec = oMaster.RecNo;
            // The order is switched only when it differs from "FILE", and the restore below uses
            // the same test, so an already-correct order is left alone.
            if (cOldOrder != "FILE")
            {
                oMaster.SetOrder("FILE");
            }
            if (oMaster.Seek(nClient, false, false))
            {
                cName = XTheName(oMaster.FIELDGET(FieldNames._flookup));
                if (CoreFunc.Instr(oMaster.FIELDGET(FieldNames._ftype), "FN"))
                {
                    // This seek moves GLOoIVMASSUP's record pointer, and that pointer is not
                    // restored.
                    if (GLOoIVMASSUP.Seek(nClient, false, false))
                    {
                        // SubStr2 takes the candidate info from position 26 to the end and trims
                        // it before XFEC2StrName formats it.
                        cAnon = XFEC2StrName(CoreFunc.AllTrim(CoreFunc.SubStr2(GLOoIVMASSUP.FIELDGET(FieldNames._fcandinfo), 26)), 0, 4);
                        // The candidate form replaces the lookup name only when the candidate name is
                        // non-empty, so a blank candidate name keeps the lookup name.
                        if (!RtFunc.Empty(cAnon))
                        {
                            cName = cAnon + " (candidate)";
                        }
                    }
                }
            }
            else
            {
                // The order name is read again here, after the switch, so it normally reports
                // "FILE". For example, client 42 gives "Master Record 42 not found. (FILE) "
                // followed by the record number, right-aligned in 6 characters.
                cName = "Master Record " + CoreFunc.LTrim(RtFunc.Str2(nClient, 7)) + " not found. (" + oMaster.OrderInfo((int)DbOrder_Info.DBOI_NAME) + ") " + RtFunc.Str2(oMaster.RecNo, 6);
            }
            if (cOldOrder != "FILE")
            {
                oMaster.SetOrder(cOldOrder);
            }
            // GoTo puts the record back even after a failed seek has moved it.
            oMaster.GoTo(nOrigRec);

            return cName;
        }


        /// <summary>
        /// Follows the same save, seek and restore steps as XCandName. When the key field passes
        /// the "15" Instr test, the name is built from its five parts with length 50 and the
        /// caller's nStyle. Otherwise it is the right-trimmed lookup field.
        /// </summary>
        public static string XClientName(uint nClient, XUseFile oMaster, byte nStyle)
        {
            uint nOrigRec;
            string cOldOrder;

            string cName;

            if (nClient == 0)
            {
                return CoreFunc.Space(0);
            }
            cOldOrder = oMaster.OrderInfo((int)DbOrder_Info.DBOI_NAME);
            nOrigRec = oMaster.RecNo;
            if (cOldOrder != "FILE")
            {
                oMaster.SetOrder("FILE");
            }
            if (oMaster.Seek(nClient, false, false))
            {
                if (CoreFunc.Instr(oMaster.FIELDGET(FieldNames._fkey), "15"))
                {
                    cName = XMakeName(oMaster.FIELDGET(FieldNames._fpref), oMaster.FIELDGET(FieldNames._ffirst), oMaster.FIELDGET(FieldNames._fmiddle), oMaster.FIELDGET(FieldNames._flast), oMaster.FIELDGET(FieldNames._fsuff), 50, nStyle);
                }
                else
                {
                    cName = CoreFunc.RTrim(oMaster.FIELDGET(FieldNames._flookup));
                }
            }
            else
            {
                cName = "Master Record " + CoreFunc.LTrim(RtFunc.Str2(nClient, 7)) + " not found. (" + oMaster.OrderInfo((int)DbOrder_Info.DBOI_NAME) + ") " + RtFunc.Str2(oMaster.RecNo, 6);
            }
            if (cOldOrder != "FILE")
            {
                oMaster.SetOrder(cOldOrder);
            }
            oMaster.GoTo(nOrigRec);
            return cName;
        }


        /// <summary>
        /// Each seek uses the client number as a 7-character right-aligned string, but each loop
        /// compares the client field to nSeek as a number.
        /// </summary>
        public static bool XDelSuppFiles(uint nSeek, XUseFile oRopn, XUseFile oEopn, XUseFile oGopn, XUseFile oVopn, XUseFile oLogHis)
        {
            bool lRetVal;


            lRetVal = true;
            if (!YesNoBox("Are you sure you want to DELETE this record?", "Confirm Delete"))
            {
                return false;
            }
            oRopn.SetOrder("FILE");
            if (oRopn.Seek(RtFunc.Str2(nSeek, 7), false, false))
            {
                // Every order row for the client is checked. A single category other than "OTH "
                // blocks the whole delete.
                while (oRopn.FIELDGET(FieldNames.OrderClientNo) == nSeek && !oRopn.EoF)
                {
                    if (oRopn.FIELDGET(FieldNames.OrderCategory) != "OTH ")
                    {
                        lRetVal = false;
                        break;
                    }
                    oRopn.Skip(1);
                }
                if (!lRetVal)
                {
                    MsgBox("You cannot delete records with CONTRIBUTIONS attached.  " +
                           "You must delete the contributions first.  " +
                           "IF you wish to remove this record because of a death or bad address, then you should " +
                           "consider giving it a \"Nixie\" code instead.  This way, the accounting information will " +
                           "stay in your files but this record will not show up in reports (except accounting reports) " +
                           "or mail-merges.", "Cannot Delete this Record");
                    return false;
                }
            }
            // Any disbursement row at all for the client blocks the delete.
            oEopn.SetOrder("FILE");
            if (oEopn.Seek(RtFunc.Str2(nSeek, 7), false, false))
            {
                MsgBox("You cannot delete records with DISBURSEMENTS attached.  " +
                       "You must delete the disbursement first.  " +
                       "IF you wish to remove this record because of a death or bad address, then you should " +
                       "consider giving it a \"Nixie\" code instead.  This way, the accounting information will " +
                       "stay in your files but this record will not show up in reports (except accounting reports) " +
                       "or mail-merges.", "Cannot Delete this Record");
                return false;
            }

            // The check loop above moved the pointer, so the table is sought again. It is still in
            // "FILE" order, and this pass deletes every row for the client, including the "OTH "
            // rows.
            if (oRopn.Seek(RtFunc.Str2(nSeek, 7), false, false))
            {
                while (oRopn.FIELDGET(FieldNames.OrderClientNo) == nSeek && !oRopn.EoF)
                {
                    // Each row is deleted and then skipped. The loop stops when the client number
                    // changes or the end of file is reached.
                    oRopn.XDelete();
                    oRopn.Skip(1);
                }
            }
            oGopn.SetOrder("FILE");
            if (oGopn.Seek(RtFunc.Str2(nSeek, 7), false, false))
            {
                while (oGopn.FIELDGET(FieldNames.OrderClientNo) == nSeek && !oGopn.EoF)
                {
                    oGopn.XDelete();
                    oGopn.Skip(1);
                }
            }
            oVopn.SetOrder("FILE");
            if (oVopn.Seek(RtFunc.Str2(nSeek, 7), false, false))
            {
                while (oVopn.FIELDGET(FieldNames.OrderClientNo) == nSeek && !oVopn.EoF)
                {
                    oVopn.XDelete();
                    oVopn.Skip(1);
                }
            }
            oLogHis.SetOrder("FILE");
            if (oLogHis.Seek(RtFunc.Str2(nSeek, 7), false, false))
            {
                // The log history table holds the client number in _f17ano rather than
                // OrderClientNo.
                while (oLogHis.FIELDGET(FieldNames._f17ano) == nSeek && !oLogHis.EoF)
                {
                    oLogHis.XDelete();
                    oLogHis.Skip(1);
                }
            }

            // lRetVal is set to false only on the path that has already returned, so reaching this
            // line always means success.
            return true;
        }



        /// <summary>
        /// Options characters 1 and 2 choose whether to use the greeting and the spouse. A blank
        /// character falls back to the global defaults GLOlENVGREET and GLOlENVSPOUSE.
        /// </summary>
        public static string XEnvName(XUseFile oIvMainDB, byte nStyle)
        {
            NamePrefix = oIvMainDB.FIELDGET(FieldNames._fpref);
            FirstName = CoreFunc.AllTrim(oIvMainDB.FIELDGET(FieldNames._ffirst));
            MiddleName = CoreFunc.AllTrim(oIvMainDB.FIELDGET(FieldNames._fmiddle));
            NameSuffix = oIvMainDB.FIELDGET(FieldNames._fsuff);
            Greeting = CoreFunc.AllTrim(oIvMainDB.FIELDGET(FieldNames._fgreeting));
            Spouse = CoreFunc.AllTrim(oIvMainDB.FIELDGET(FieldNames._fspouse));

            if (!RtFunc.Empty(CoreFunc.SubStr3(oIvMainDB.FIELDGET(FieldNames._foptions), 1, 1)))
            {
                UseGreeting = CoreFunc.SubStr3(oIvMainDB.FIELDGET(FieldNames._foptions), 1, 1) == "Y";
            }
            else
            {
                UseGreeting = GLOlENVGREET;
            }

            // A non-empty greeting takes the place of the first name and clears the middle name,
            // prefix and suffix.
            if (UseGreeting && !RtFunc.Empty(Greeting))
            {
                FirstName = Greeting;
                MiddleName = CoreFunc.Space(0);
                NamePrefix = CoreFunc.Space(0);
                NameSuffix = CoreFunc.Space(0);
            }

            if (!RtFunc.Empty(CoreFunc.SubStr3(oIvMainDB.FIELDGET(FieldNames._foptions), 2, 1)))
            {
                UseSpouse = CoreFunc.SubStr3(oIvMainDB.FIELDGET(FieldNames._foptions), 2, 1) == "Y";
            }
            else
            {
                UseSpouse = GLOlENVSPOUSE;
            }

            if (UseSpouse && !RtFunc.Empty(Spouse))
            {
                // RTrim removes the trailing space when the middle name is empty. For example,
                // "John", "Q" and "Mary" give "John Q and Mary", while a greeting "Bob" gives "Bob
                // and Mary".
                FirstName = CoreFunc.RTrim(FirstName + " " + MiddleName) + " and " + Spouse;
                MiddleName = CoreFunc.Space(0);
                NamePrefix = CoreFunc.Space(0);
                NameSuffix = CoreFunc.Space(0);
            }

            // The last name is read straight from the record, and the length limit is
            // CandInfoLength rather than the 50 used in XClientName.
            CachedEnvelopeName = XMakeName(
                     NamePrefix,
                     FirstName,
                     MiddleName,
                     oIvMainDB.FIELDGET(FieldNames._flast),
                     NameSuffix, CandInfoLength, nStyle);

            return CachedEnvelopeName;
        }



        /// <summary>
        /// Each list is a "~"-delimited string of names. Wrapping the upper-cased, trimmed name in
        /// tildes makes only whole entries match, so "ANN" does not match inside "~JOANNE~". The
        /// boy list is checked first, so a name in both lists returns "M". An empty or unlisted
        /// name returns " ".
        /// </summary>
        public static string XGender(string cFirst, string cBoyNames, string cGirlNames)
        {
            string cReturn = " ";

            if (RtFunc.Empty(cFirst))
            {
                return " ";
            }

            if (CoreFunc.At("~" + CoreFunc.AllTrim(CoreFunc.Upper(cFirst)) + "~", cBoyNames) > 0)
            {
                cReturn = "M";
            }
            else
            {
                if (CoreFunc.At("~" + CoreFunc.AllTrim(CoreFunc.Upper(cFirst)) + "~", cGirlNames) > 0)
                {
                    cReturn = "F";
                }
            }

            return cReturn;
        }
    }
}
