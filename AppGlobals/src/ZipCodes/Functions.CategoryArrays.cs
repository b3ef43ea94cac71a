/*
 * Builds lookup arrays for a form's category and transaction-type lists and a client's order
 * history, and computes a per-record amount for cash totals. XBuildHistArr moves the record
 * pointer and index order of the server it is given, then puts both back before returning.
 * XBuildTypeArr and XCashTot depend on the shared branch number GLOnBRANCHNO, and XBuildTypeArr
 * also reads CommitteeCodeFile. XBuildTypeArr can delete records from CommitteeCodeFile while it
 * merges them into the built-in type list.
 */
using XSharp;
using XSharp.RT;
using XSharp.Core;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

namespace ZipCodes {
public static partial class Functions {
    /// <summary>
    /// Returns rows of {code, description} whose descriptions are space-padded to one width.
    /// </summary>
    public static __Array XBuildFedCatArr(string cExpCont) {
        __Array ret = new __Array( new __Usual[] {});
        // The test is an exact match, so "E" fills the list and any other value, such as "C",
        // returns an empty array.
        if (cExpCont=="E") {
            AAdd(ret, new __Array( new __Usual[] {"001","Administrative/Salary/Overhead"}));
            AAdd(ret, new __Array( new __Usual[] {"002","Travel Expenses               "}));
            AAdd(ret, new __Array( new __Usual[] {"003","Solicitation and Fund-Raising "}));
            AAdd(ret, new __Array( new __Usual[] {"004","Advertising Expenses          "}));
            AAdd(ret, new __Array( new __Usual[] {"005","Polling Expenses              "}));
            AAdd(ret, new __Array( new __Usual[] {"006","Campaign Materials            "}));
            AAdd(ret, new __Array( new __Usual[] {"007","Campaign Event Expenses       "}));
            AAdd(ret, new __Array( new __Usual[] {"008","Transfers                     "}));
            AAdd(ret, new __Array( new __Usual[] {"009","Loan Repayments               "}));
            AAdd(ret, new __Array( new __Usual[] {"010","Refunds of Contributions      "}));
            AAdd(ret, new __Array( new __Usual[] {"011","Political Receipts            "}));
            AAdd(ret, new __Array( new __Usual[] {"012","Donations                     "}));
        }
        return ret;
    }
    public static __Array XBuildHistArr(XUseFile oServer) {
        uint nRec=0;
        string cOrd="";
        uint cOano=0;
        __Array ret;

        // The record number, active order name and client number are saved so the caller's
        // position can be restored and the walk knows which client to collect.
        nRec = (uint)oServer.RecNo;
        cOrd = (string)oServer.OrderInfo(DBOI_NAME);
        cOano = (uint)oServer.FIELDGET(FieldNames.OrderClientNo);
        ret = new __Array( new __Usual[] {});
        // An empty order name means no order is active, so the order is then left unchanged.
        if ((cOrd != "FILE") && ! Empty(cOrd)) {
            oServer.SetOrder("FILE");
        }
        // Switching order can move the pointer, so the saved record is reloaded before the walk.
        if (oServer.RecNo != nRec) {
            ((DataServer)oServer).GoTo(nRec);
        }
        // The walk steps backward from the current record and stops at the first record with
        // another client number or at the start of the file.
        while ( ((DataServer)oServer).FIELDGET(FieldNames.OrderClientNo) == cOano && ! ((DataServer)oServer).BoF) {
            // Each row holds date, amount, category, _opgyr and _otype, and rows appear in the
            // order visited, starting with the current record.
            AAdd(ret, new __Array( new __Usual[] { ((DataServer)oServer).FIELDGET(FieldNames._odate), ((DataServer)oServer).FIELDGET(FieldNames.OrderAmount), ((DataServer)oServer).FIELDGET(FieldNames.OrderCategory), ((DataServer)oServer).FIELDGET(FieldNames._opgyr), ((DataServer)oServer).FIELDGET(FieldNames._otype)}));
            ((DataServer)oServer).Skip(-1);
        }
        // The original order and record are restored so the caller sees no change in position.
        if ((cOrd != "FILE") && ! Empty(cOrd)) {
            oServer.SetOrder(cOrd);
        }
        if (oServer.RecNo != nRec) {
            ((DataServer)oServer).GoTo(nRec);
        }
        return ret;
    }
    /// <summary>
    /// Each row is {code, description, Space(10), Space(5), group}, where the group is "C" for
    /// receipts, "E" for disbursements and "2" for types shown in both.
    /// </summary>
    public static __Array XBuildTypeArr(string cExpCont) {
        string cTemCode="";
        __Array aTemArr;
        uint nTemIdx=0;
        string xCode="";
        string xDesc="";
        aTemArr = new __Array( new __Usual[] {});
        bool lReceipts = Instr(cExpCont, "BC");
        if (lReceipts) {
            AAdd(aTemArr, new __Array( new __Usual[] {"PC","Political Receipt        ",Space(10),Space(5),"C"}));
            AAdd(aTemArr, new __Array( new __Usual[] {"TI","Transfer from other Cmtes",Space(10),Space(5),"C"}));
            AAdd(aTemArr, new __Array( new __Usual[] {"MR","Monetary Receipt         ",Space(10),Space(5),"C"}));
            AAdd(aTemArr, new __Array( new __Usual[] {"RD","Redesignation            ",Space(10),Space(5),"C"}));
            AAdd(aTemArr, new __Array( new __Usual[] {"EA","Earmarked Donation       ",Space(10),Space(5),"C"}));
            AAdd(aTemArr, new __Array( new __Usual[] {"PL","Pledge                   ",Space(10),Space(5),"C"}));
            AAdd(aTemArr, new __Array( new __Usual[] {"PS","Partnership Share        ",Space(10),Space(5),"C"}));
            AAdd(aTemArr, new __Array( new __Usual[] {"CT","Conduit                  ",Space(10),Space(5),"C"}));
        }
        bool lDisbursements = Instr(cExpCont, "BE");
        if (lDisbursements) {
            AAdd(aTemArr, new __Array( new __Usual[] {"PD","Political Disbursement   ",Space(10),Space(5),"E"}));
            AAdd(aTemArr, new __Array( new __Usual[] {"TO","Transfer to other Cmtes  ",Space(10),Space(5),"E"}));
            AAdd(aTemArr, new __Array( new __Usual[] {"MD","Monetary Disbursement    ",Space(10),Space(5),"E"}));
            AAdd(aTemArr, new __Array( new __Usual[] {"RC","Returned Contribution    ",Space(10),Space(5),"E"}));
            AAdd(aTemArr, new __Array( new __Usual[] {"CC","Credit Card CHARGE       ",Space(10),Space(5),"E"}));
            AAdd(aTemArr, new __Array( new __Usual[] {"CP","Credit Card PAYMENT      ",Space(10),Space(5),"E"}));
            AAdd(aTemArr, new __Array( new __Usual[] {"M ","Memorandum Entry         ",Space(10),Space(5),"E"}));
        }
        // These "2" rows are added for every value of cExpCont, so the result is never empty.
        AAdd(aTemArr, new __Array( new __Usual[] {"LO","Loan                     ",Space(10),Space(5),"2"}));
        AAdd(aTemArr, new __Array( new __Usual[] {"FL","Forgiven Loan            ",Space(10),Space(5),"2"}));
        AAdd(aTemArr, new __Array( new __Usual[] {"IK","In-Kind                  ",Space(10),Space(5),"2"}));
        AAdd(aTemArr, new __Array( new __Usual[] {"3P","Third Party Payment      ",Space(10),Space(5),"2"}));
        AAdd(aTemArr, new __Array( new __Usual[] {"TK","Ticket Purchase          ",Space(10),Space(5),"2"}));
        AAdd(aTemArr, new __Array( new __Usual[] {"DB","Debt                     ",Space(10),Space(5),"2"}));
        AAdd(aTemArr, new __Array( new __Usual[] {"RF","Refund                   ",Space(10),Space(5),"2"}));
        AAdd(aTemArr, new __Array( new __Usual[] {"IN","Interest                 ",Space(10),Space(5),"2"}));
        AAdd(aTemArr, new __Array( new __Usual[] {"OT","Other                    ",Space(10),Space(5),"2"}));
        // The seek key is the branch number formatted three wide followed by "T", so only this
        // branch's type records are read.
        bool lFound = (bool)CommitteeCodeFile.Seek((Str2(GLOnBRANCHNO,3) + "T") , false, false );
        if (lFound) {
            // The loop ends at the first record from another branch or of another type, or at end
            // of file.
            while ( ((DataServer)CommitteeCodeFile).FIELDGET(FieldNames._fbranch) == GLOnBRANCHNO && ((DataServer)CommitteeCodeFile).FIELDGET(FieldNames._ftype) == "T" && ! ((DataServer)CommitteeCodeFile).EoF) {
                cTemCode = SubStr3((string)CommitteeCodeFile.FIELDGET(FieldNames._fcode),1,2);
                xCode = (string)SubStr3((string)CommitteeCodeFile.FIELDGET(FieldNames._fcode2),1,4);
                xDesc = (string)CommitteeCodeFile.FIELDGET(FieldNames._facct);
                // AScan returns a 1-based position of the row whose code matches the first two
                // characters of _fcode, or 0 when none does.
                nTemIdx = AScan(aTemArr, __Usual.FromObject(new CodeBlock(new OneArgDelegate<__Usual, __Usual>(x => x[0] == cTemCode), " {|x| x[1] = cTemCode}")));
                // A stored code that matches no listed entry is deleted, but only when both the
                // receipt and disbursement codes were built. Instr tests whether its first
                // argument occurs inside the second, so the receipt codes are built only when
                // cExpCont is a substring of "BC", and the disbursement codes only when it is a
                // substring of "BE". Calling with "E" therefore keeps stored receipt codes and
                // passes over them.
                bool lUnknown = nTemIdx == 0 && lReceipts && lDisbursements;
                if (lUnknown) {
                    CommitteeCodeFile.RecLock();
                    ((DataServer)CommitteeCodeFile).Delete();
                    ((DataServer)CommitteeCodeFile).UnLock();
                }
                else if (nTemIdx != 0) {
                    // The __Array indexer is zero-based, so the 1-based AScan result is reduced by
                    // one. The stored _facct fills the slot padded with Space(10) and the
                    // 4-character code fills the Space(5) slot, while the built-in description
                    // stays.
                    aTemArr[(int)nTemIdx - 1, 2]=xDesc;
                    aTemArr[(int)nTemIdx - 1, 3]=xCode;
                }
                // The pointer advances after a delete as well, so the loop does not stop on the
                // deleted record.
                CommitteeCodeFile.Skip(1);
            }
        }
        return aTemArr;
    }
    /// <summary>
    /// Returns 0 for any record from another branch.
    /// </summary>
    public static __Float XCashTot(XUseFile oServer, bool lCashOnly) {
        __Float nTemAmt=0;
        if (((DataServer)oServer).FIELDGET(FieldNames._fbranch) == GLOnBRANCHNO) {
            // A non-empty _occi counts the full amount whatever the type or lCashOnly.
            if (! Empty(((DataServer)oServer).FIELDGET(FieldNames._occi))) {
                nTemAmt = (__Float)((DataServer)oServer).FIELDGET(FieldNames.OrderAmount);
            }
            else {
                // Instr looks for the type inside "IK/OT/PS/RA", so codes such as "IK" or "PS"
                // match. A record with empty _occi and a type not found there keeps the initial 0.
                bool lNonCashType = Instr((string)((DataServer)oServer).FIELDGET(FieldNames._otype), "IK/OT/PS/RA");
                if (lNonCashType) {
                    // For a matching type, lCashOnly true gives 0 and false gives the amount, so
                    // an "IK" record of 50 counts 50 only when lCashOnly is false.
                    if (lCashOnly) {
                        nTemAmt = 0;
                    }
                    else {
                        nTemAmt = (__Float)((DataServer)oServer).FIELDGET(FieldNames.OrderAmount);
                    }
                }
            }
        }
        return nTemAmt;
    }
}
}
