/*
 * Writes the user's grid edits back to the record tables, after a level 7 password check, a
 * file-number check and a prompt to finish any half-entered line. A first pass over the grid
 * counts previously saved memo rows that are marked deleted and asks the user to confirm. A second
 * pass does one of three things with each row: it deletes the row's saved record, writes the row
 * into oIvRopnKsh, or leaves the record alone, and it also keeps, re-dates or unlinks the row's
 * LOG entry. It then deletes the client's type C LOG entries that no row kept, deletes the queued
 * child transactions, and stamps the client's main record. Both passes rely on the grid showing
 * deleted rows; this is switched on after the buttons are disabled and switched back on both later
 * exits.
 */
using XSharp;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using ZipCodes;
using static XSharp.RT.Functions;

public partial class EditCont : EditHistory
{    // Save the Edits the user has made
    /// <summary>
    /// Returns false without saving when the password check, the file-number check, the
    /// pending-line check or the deletion prompt fails. It returns true once every step has run.
    /// The args list is not read.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual SaveEdits(params __Usual[] args)
        {
            // Reset to false at the start of every main-loop row.
            bool lLogOBrand = false;
            string cPlg;
            string cLogPlg;
            // After the first pass, nVoucherToDelete holds the record number of the last
            // non-deleted grid row. nRecordsChanged counts every non-deleted row, whether or not
            // it is written back.
            int i, nMemosDeleted, nRecordsChanged, nVoucherToDelete;
            int nRecno, nTrans;
            bool lRecordsChanged;
            __Array aTransToProcess;
            // Holds pairs of {transaction number, flag}. Flag E sends the deletion to oIvEopnKsh
            // and any other flag sends it to oIvRopnKsh, in the pass after the LOG cleanup.
            __Array aTransARChildToDelete;
            // Collects the plg values whose LOG entries survive the cleanup of type C entries. Any
            // such entry for the client whose plg is not listed here is deleted.
            __Array aLog2ToDelete;
            int nMemoTransDeleted;
            string cDeleteMessage;
            
            aTransARChildToDelete = new __Array(new __Usual[0]);

            aTransToProcess = new __Array(new __Usual[0]);

            aLog2ToDelete = new __Array(new __Usual[0]);

            // Nothing is disabled yet, so returning here leaves the form as it was.
            if (! (ZipCodes.Functions.XPassWord(oParentWD, 7)))
                {
                return false;
            }



            // A blank cClient, or a key containing 12 while the file number is 0, means there is
            // no file number to save under. For example, cKey "A12" with nClientNo 0 is rejected.
            if ((Empty(cClient) || (XSharp.Core.Functions.Instr(cKey, "12") && (nClientNo == 0))))
                {
                ZipCodes.Functions.MsgBox("Cannot save a record with blank file number.", "Save Failed");
                return false;
            }


            // The buttons are disabled before anything that can prompt the user. The pending-line
            // exit below enables them again.
            oCCPBSAVE.Disable();
            oCCPBAbandon.Disable();
            
            // First, check if they forgot to click the DONE button
            
            // But if they've fill in the Data for an entry but not clicked DONE .. that's wrong too.
            if (! (Empty(oDCItemCSLE.CurrentText)))
                {
                // Text left in the item field means a line was filled in without DONE.
                // PBLineDONE(true) tries to complete it, and a false result aborts the save.
                if (! ((bool)this.PBLineDONE(true)))
                    {
                    oCCPBSAVE.Enable();
                    oCCPBAbandon.Enable();
                    return false;
                }
            }



            // From here the form is locked: controls are disabled, the card and wire dialogs are
            // closed, and the window cannot close until CanCloseWindow runs on one of the exits
            // below.
            this.EnableDisableControls(0);
            oCardInfoDiag.CloseWindow();
            oWireInfoDiag.CloseWindow();
            this.CannotCloseWindow();

            FxHelpText.Buffer = "One moment ... Saving";
            // I am amending this routine to allow multiple records to be selected,
            // then deleted.
            
            i = 0;
            nMemosDeleted = 0;
            nMemoTransDeleted = 0;
            nRecordsChanged = 0;
            nVoucherToDelete = 0;
            // Lets the server walk rows that are marked deleted. Both passes read each row's
            // Deleted flag, and the setting is turned back to true on the cancel path and at the
            // end.
            oDCbGrid.SetDeleted(false);
            Send(oDCbGrid.Server, "GoTop");
            
            while (! ((bool)IVarGet(__Usual.ToObject(oDCbGrid.Server), "EoF")))
                {
                // i is the 1-based position of the current grid row. aGridArr is read at i-1, so
                // its rows must line up with the grid rows in server order.
                i++;
            
                // A row counts only if it is deleted, was already saved (record number above 0)
                // and carries memos flag P. Its supporting entries are the length of the array in
                // column 0 of its aGridArr row. For example, two such rows with 3 and 4 entries
                // give nMemosDeleted 2 and nMemoTransDeleted 7.
                if (((bool)IVarGet(__Usual.ToObject(oDCbGrid.Server), "Deleted") && (Send(oDCbGrid.Server, "FIELDGET", SymbolTable._brecn) > 0 && __Usual.__InexactEquals(Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bmemos), "P"))))
                    {
                    nMemosDeleted += 1;
                    nMemoTransDeleted += (int)ALen((__Array)aGridArr[i-1, 0]);
                } 
            
                if (! ((bool)IVarGet(__Usual.ToObject(oDCbGrid.Server), "Deleted")))
                    {
                    // Overwritten on each non-deleted row, so after the loop it holds the record
                    // number of the last one.
                    nVoucherToDelete = (int)IVarGet(__Usual.ToObject(oDCbGrid.Server), "Recno");
                }
                Send(oDCbGrid.Server, "Skip", 1);
            }
            
            FxHelpText.Buffer = "Finished checking deletions";
            // let's do some checking on how many entries are being deleted
            if (nMemosDeleted > 0)
                {
                if ((nMemosDeleted == 1))
                    {
                    // Str2 formats the count in a field of width 6 (width 3 for the record count),
                    // and LTrim strips the leading padding, so 7 becomes "7".
                    cDeleteMessage = "You're deleting a previously-saved entry that contains "+XSharp.Core.Functions.LTrim(Str2((__Float)nMemoTransDeleted, 6))+" supporting entries.  ";
                } else
                    {
                    cDeleteMessage = "You're deleting "+XSharp.Core.Functions.LTrim(Str2((__Float)nMemosDeleted, 3))+" previously-saved records with "+XSharp.Core.Functions.LTrim(Str2((__Float)nMemoTransDeleted, 6))+" supporting entries.  ";
                }

                cDeleteMessage += "  ALL OF THESE RECORDS WILL BE DELETED.\r\n\r\nARE YOU SURE this is what you want to do?";
                
                // Declining returns before this method writes any table. Controls and window
                // closing are restored, LineSECTION1(0) runs, deleted rows are hidden again and
                // the save reports false.
                if (! (ZipCodes.Functions.YesNoBox(cDeleteMessage, "Confirm Deletion")))
                    {
                    this.EnableDisableControls(1);
                    this.CanCloseWindow();
                    
                    
                    this.LineSECTION1(0);
                    
                    oDCbGrid.SetDeleted(true);
                    return false;
                }
            }


            FxHelpText.Buffer = "Main Loop";
            lRecordsChanged = false;
            Send(oDCbGrid.Server, "GoTop");
            // Row position restarts at 0 so that aGridArr indexes match the first pass.
            i = 0;

            while (! ((bool)IVarGet(__Usual.ToObject(oDCbGrid.Server), "EoF")))
                {
                i++;
                lLogOBrand = false;
                // If this is a deleted entry
                if ((bool)IVarGet(__Usual.ToObject(oDCbGrid.Server), "Deleted"))
                    {
                    nRecno = (int)Send(oDCbGrid.Server, "FIELDGET", SymbolTable._brecn);
                    // A deleted row with a record number was saved earlier, so its oIvRopnKsh
                    // record is stamped, deleted and unlocked, and DeleteLog receives that
                    // record's oano and oplg. A deleted row with record number 0 was never
                    // written, so only its plg, if it has one, is queued in aLogDel.
                    if (nRecno != 0)
                        {
                        // was there a Brand New Entry for it created from the DBase
                        oIvRopnKsh.GoTo(nRecno);
                        oIvRopnKsh.RecLock();
                        oIvRopnKsh.XReplDT();
                        oIvRopnKsh.Delete();
                        oIvRopnKsh.RecUnLock();
                        // Log the reversal
                        this.DeleteLog(oIvRopnKsh.FIELDGET(SymbolTable._oano), oIvRopnKsh.FIELDGET(SymbolTable._oplg));
                        // Child Record
                        if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(SymbolTable._ochild), "P"))
                            {
                            // if this is a DUES Entry (and this is a Fedcouncil
                            // Order By "<Transaction Type> <Code> < Date >"
                            // so get the DUES record after the IU record
                            if (__Usual.__InexactEquals(Send(oDCbGrid.Server, "FIELDGET", SymbolTable._btype), "IK") && (! lFedCmte || nCandAno == nClientNo))
                                {
                                // IK child rows go on the E list, to be deleted from oIvEopnKsh,
                                // when lFedCmte is false or nCandAno equals the file number. Every
                                // other child row goes on the C list. The transaction number is
                                // read from the record just deleted, which is still the current
                                // record.
                                AAdd(aTransARChildToDelete, new __Array(new __Usual[] { oIvRopnKsh.FIELDGET(SymbolTable._otrans), "E" }));
                                // Otherwise just flag this the usual way
                                } else
                                {
                                AAdd(aTransARChildToDelete, new __Array(new __Usual[] { oIvRopnKsh.FIELDGET(SymbolTable._otrans), "C" }));
                            }
                        }
                        } else
                        {
                        // Save Brand-new Logged entries for disabling
                        if (! (Empty(Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bplg))))
                            {
                            AAdd(aLogDel, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bplg));
                        }
                    }
                    } else
                    {
                    // Counted for every non-deleted row, including rows not written below. The
                    // total goes into the main record's frecpt field.
                    nRecordsChanged += 1;
                    // Ensure the edit fields are reset correctly ... yep, it's a hack ... but anyway ...
                    if ((__Usual.__InexactEquals(Send(oDCbGrid.Server, "FIELDGET", SymbolTable._brecn), 0) || __Usual.__InexactEquals(Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bchanged), "X")) && ! XSharp.Core.Functions.Instr((string)Send(oDCbGrid.Server, "FIELDGET", SymbolTable._btype), "PS/RA/M ") && __Usual.__InexactEquals(Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bbranch), ZipCodes.Functions.GLOnBRANCHNO))
                        {
                        // A row is written back only when three things hold: it is new (record
                        // number 0) or flagged X, its type is not found in "PS/RA/M ", and its
                        // branch equals GLOnBRANCHNO. For example, a new IK row on the current
                        // branch is written, while an RA row never is.
                        lRecordsChanged = true;
                        // This is true only while the current row is the last non-deleted one, and
                        // it drives MbrUpdate and SaveMemos. It is cleared at the start of each row
                        // and set only inside this branch.
                        lLogOBrand = __Usual.__InexactEquals(IVarGet(__Usual.ToObject(oDCbGrid.Server), "Recno"), nVoucherToDelete);
                        // A new row gets a fresh record through LockAppend, with file number and
                        // county set. An existing row is reached by record number and locked.
                        // Either way, the field copy below writes into a locked record.
                        if (__Usual.__InexactEquals(Send(oDCbGrid.Server, "FIELDGET", SymbolTable._brecn), 0))
                            {
                            oIvRopnKsh.LockAppend();
                            oIvRopnKsh.FIELDPUT(SymbolTable._oano, nClientNo);
                            oIvRopnKsh.FIELDPUT(SymbolTable._ocounty, cCounty);
                            oIvRopnKsh.XReplQ();
                            } else
                            {
                            oIvRopnKsh.GoTo(Send(oDCbGrid.Server, "FIELDGET", SymbolTable._brecn));
                            oIvRopnKsh.RecLock();
                        }

                        oIvRopnKsh.FIELDPUT(SymbolTable._ocode, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bcode));
                        oIvRopnKsh.FIELDPUT(SymbolTable._odesc, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bdesc));
                        oIvRopnKsh.FIELDPUT(SymbolTable._odate, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bdate));
                        oIvRopnKsh.FIELDPUT(SymbolTable._oamt, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bamt));
                        oIvRopnKsh.FIELDPUT(SymbolTable._occi, ZipCodes.Functions.XDesc2CCI((string)Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bcci)));
                        oIvRopnKsh.FIELDPUT(SymbolTable._otype, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._btype));
                        oIvRopnKsh.FIELDPUT(SymbolTable._oltr, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bltr));
                        oIvRopnKsh.FIELDPUT(SymbolTable._omail, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bmail));
                        oIvRopnKsh.FIELDPUT(SymbolTable._odr, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bdr));
                        oIvRopnKsh.FIELDPUT(SymbolTable._ocr, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bcr));
                        oIvRopnKsh.FIELDPUT(SymbolTable._ocat, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bcat));
                        oIvRopnKsh.FIELDPUT(SymbolTable._opgyr, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bpgyr));
                        oIvRopnKsh.FIELDPUT(SymbolTable._ocommnt, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bcommnt));

                        oIvRopnKsh.FIELDPUT(SymbolTable._ocrd, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bcrd));
                        oIvRopnKsh.FIELDPUT(SymbolTable._olcode, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._blcode));
                        oIvRopnKsh.FIELDPUT(SymbolTable._ocheck, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bcheck));
                        oIvRopnKsh.FIELDPUT(SymbolTable._obatch, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bbatch));
                        oIvRopnKsh.FIELDPUT(SymbolTable._otrans, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._btrans));
                        // The plg is trimmed and then left-padded with spaces to width 8, so "123"
                        // becomes "     123". This is the same width as the Space(8) written when
                        // the link is cleared.
                        oIvRopnKsh.FIELDPUT(SymbolTable._oplg, PadL(XSharp.Core.Functions.AllTrim((string)Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bplg)), 8, " "));
                        oIvRopnKsh.FIELDPUT(SymbolTable._ochild, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bchild));
                        oIvRopnKsh.FIELDPUT(SymbolTable._ochtype, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bchtype));
                        
                        // Save the Back Reference Value as the LOG90.Link value of the child record
                        // in approriate LOG90 record
                        oIvRopnKsh.FIELDPUT(SymbolTable._obackref, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bbackref));
                        
                        // Every write or delete in this method is followed by XReplDT before the
                        // unlock.
                        oIvRopnKsh.XReplDT();
                        oIvRopnKsh.RecUnLock();
                        
                        // Now add or remove the record from the LOG90
                        oIvLogHis.SetOrder("LOG");
                        
                        // A row with a plg is matched to the LOG entry keyed by cClient plus plg,
                        // under the LOG order.
                        if (! (Empty(Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bplg))))
                            {
                            cPlg = (string)Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bplg);
                            if ((bool)oIvLogHis.Seek(cClient+cPlg, false, false))
                                {
                                // Listing the plg keeps this LOG entry through the cleanup below.
                                // If the row's date differs from the entry's f17date, the entry
                                // takes the new date.
                                AAdd(aLog2ToDelete, cPlg);
                                if (__Usual.__InexactNotEquals(Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bdate), oIvLogHis.FIELDGET(SymbolTable._f17date)))
                                    {
                                    oIvLogHis.RecLock();
                                    
                                    oIvLogHis.FIELDPUT(SymbolTable._f17date, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bdate));
                                    oIvLogHis.RecUnLock();
                                    // let the HIS 90 window know that it has to re-read
                                    Send(this.Owner, "BroadCastMessage", this, "LOGERB");
                                }
                                } else
                                {
                                //This record is no longer EITHER the TRANSACTION that was logged.
                                //Except with the child ledgers timestamps, editing supporting records
                                //(which could be multiple child records in this master record)
                                //is not be logged.
                                oIvRopnKsh.RecLock();
                                // No LOG entry matches, so the record's plg is blanked to 8
                                // spaces. The record is locked again because the write above
                                // already unlocked it.
                                oIvRopnKsh.FIELDPUT(SymbolTable._oplg, XSharp.Core.Functions.Space(8));
                                oIvRopnKsh.XReplDT();
                                oIvRopnKsh.RecUnLock();
                            }
                        }
                        // If this is a new entry, we need to delete supplementary LOG entries
                        // that may have been made (Detail Receipt, Refund, APDIV payment)
                        // but we want to keep the Supports for a multi-Coded entry
                        if (__Usual.__InexactEquals(aGridArr[i-1, 1], 1))
                            {
                            // Slightly different for a CHILD of the Master as we always want to keep it.
                            // We don't want to delete the LOG entry as the timestamp must change for
                            // Syncronising the PDA
                            if (__Usual.__InexactEquals(Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bchild), "P"))
                                {
                                // These branches run only when column 1 of the row's aGridArr
                                // entry is 1. A child row (P) has its memos saved through
                                // SaveMemos, which receives its position and lLogOBrand. A
                                // non-child row with memos flag P instead queues its transaction
                                // on the C list, so the records with that transaction number are
                                // deleted from oIvRopnKsh later.
                                this.SaveMemos(i, lLogOBrand);
                            } else
                                {
                                // I need to track this for "MEMBERS"
                                if (__Usual.__InexactEquals(Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bmemos), "P"))
                                    {
                                    AAdd(aTransARChildToDelete, new __Array(new __Usual[] { Send(oDCbGrid.Server, "FIELDGET", SymbolTable._btrans), "C" }));
                                }
                            }
                        }
                        } else
                        {
                        if (! (Empty(Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bplg))))
                            {
                            // Rows that are not written back still keep their LOG entry by listing
                            // their plg.
                            AAdd(aLog2ToDelete, Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bplg));
                        }
                    }
                }
            
                
                // MEMBERS New Entries
                if (lMembers & lLogOBrand)
                    {
                    // Runs only on the row where lLogOBrand was set and only when lMembers is
                    // true. It receives that row's code, date and amount.
                    this.MbrUpdate(Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bcode), Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bdate), Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bamt));
                }
            
                
                Send(oDCbGrid.Server, "Skip", 1);
            }

            FxHelpText.Buffer = "Finished Main Loop";

            // Now clean up the LOG file
            oIvLogHis.SetOrder("FILE");
            // Under the FILE order the seek lands on the client's first type C LOG entry. The loop
            // stops at the first entry whose file number or type differs, or at end of file.
            if ((bool)oIvLogHis.Seek(cClient+"C", false, false))
                {
                while (__Usual.__InexactEquals(oIvLogHis.FIELDGET(SymbolTable._f17ano), nClientNo) && __Usual.__InexactEquals(oIvLogHis.FIELDGET(SymbolTable._f17tip), "C") && ! ((bool)oIvLogHis.EoF))
                    {
                    cLogPlg = (string)oIvLogHis.FIELDGET(SymbolTable._f17plg);
                    // An entry is deleted when the main loop did not list its plg. This covers the
                    // entry of a deleted row and the entry of a row whose plg found no match.
                    if (AScan(aLog2ToDelete, cLogPlg) == 0 || AScan(aTransToProcess, cLogPlg) != 0)
                        {
                        oIvLogHis.RecLock();
                        oIvLogHis.XReplDT();
                        oIvLogHis.Delete();
                        oIvLogHis.RecUnLock();
                    }
                    oIvLogHis.Skip(1);
                }
            }
            
            // Clean up the Child Transactions that are
            // 	1 - Changed to Non-Deleted
            // 	2 - Deleted
            // Do Another Pass over the data, processing the arrays
            if (ALen(aTransARChildToDelete) != 0)
                {
                // Both child tables switch to the TRANS order for the seeks below and go back to
                // FILE afterwards. The GoTop calls come before the order change.
                oIvEopnKsh.GoTop();
                oIvEopnKsh.SetOrder("TRANS");
                oIvRopnKsh.GoTop();
                oIvRopnKsh.SetOrder("TRANS");
                for (i = 1; i <= ALen(aTransARChildToDelete); i++)
                    {
                    nTrans = (int)aTransARChildToDelete[i-1, 0];
                    if (__Usual.__InexactEquals(aTransARChildToDelete[i-1, 1], "E"))
                        {
                        // The key is the transaction number right-aligned in 7 characters followed
                        // by X, so 1234 gives "   1234X". From the match on, each record with that
                        // transaction number is passed to DeleteLog, stamped, deleted and skipped
                        // past.
                        if ((bool)oIvEopnKsh.Seek(Str2((__Float)nTrans, 7)+"X", false, false))
                            {
                            while (__Usual.__InexactEquals(oIvEopnKsh.FIELDGET(SymbolTable._otrans), nTrans) && ! ((bool)oIvEopnKsh.EoF))
                                {
                                this.DeleteLog(oIvEopnKsh.FIELDGET(SymbolTable._oano), oIvEopnKsh.FIELDGET(SymbolTable._oplg));
                                oIvEopnKsh.RecLock();
                                oIvEopnKsh.XReplDT();
                                oIvEopnKsh.Delete();
                                oIvEopnKsh.RecUnLock();
                                oIvEopnKsh.Skip(1);
                            }
                        }
                        } else
                        {
                        // The same walk as above, run against oIvRopnKsh for every flag other than
                        // E.
                        if ((bool)oIvRopnKsh.Seek(Str2((__Float)nTrans, 7)+"X", false, false))
                            {
                            while (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(SymbolTable._otrans), nTrans) && ! ((bool)oIvRopnKsh.EoF))
                                {
                                this.DeleteLog(oIvRopnKsh.FIELDGET(SymbolTable._oano), oIvRopnKsh.FIELDGET(SymbolTable._oplg));
                                oIvRopnKsh.RecLock();
                                oIvRopnKsh.XReplDT();
                                oIvRopnKsh.Delete();
                                oIvRopnKsh.RecUnLock();
                                oIvRopnKsh.Skip(1);
                            }
                        }
                    }
                }
                oIvEopnKsh.SetOrder("FILE");
                oIvRopnKsh.SetOrder("FILE");
            }

            // Runs once, after both deletion passes and before the commit of oIvRopnKsh.
            DeleteLogArr();
            // disable each log entry
            
            oIvRopnKsh.Commit();
            // So have the "Last Payment" alert enabled the next time the file is opened.
            // and make sure there is a Members code on the Official Record
            oIvMainDB.SetOrder("FILECODE");
            // The client's main record is found by file number under FILECODE. If it is missing,
            // this step is skipped and the save still returns true.
            if ((bool)oIvMainDB.Seek(nClientNo, false, false))
                {
                oIvMainDB.RecLock();
                
                // frecpt receives the count of non-deleted grid rows.
                oIvMainDB.FIELDPUT(SymbolTable._frecpt, nRecordsChanged);
                // The member code and expiry only move forward. They are written when lMembers is
                // true, cMbrCode is not empty and dExpDate is later than the stored fudef5.
                if (lMembers && dExpDate > (__Date)oIvMainDB.FIELDGET(SymbolTable._fudef5) && ! (Empty(cMbrCode)))
                    {
                    oIvMainDB.FIELDPUT(SymbolTable._fudef1, cMbrCode);
                    oIvMainDB.FIELDPUT(SymbolTable._fudef5, dExpDate);
                }

                oIvMainDB.XReplDT();
                oIvMainDB.RecUnLock();
            }

            // The owner is sent HISERB, deleted rows are hidden again, and the window is allowed
            // to close.
            Send(this.Owner, "BroadCastMessage", this, "HISERB");
            oDCbGrid.SetDeleted(true);
            this.CanCloseWindow();
            
            if (lRecordsChanged)
                {
                // The parent window is renewed only when at least one row was written back in the
                // main loop.
                Send(oParentWD, "ReNewWindow");
            }
            return true;
        }
} // EditCont
