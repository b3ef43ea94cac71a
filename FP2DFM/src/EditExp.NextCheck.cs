/*
 * Supports an expense-entry window: finding the next check number for an account and branch,
 * reacting to edits of the batch and date fields, and reporting to the parent window on close.
 * GetNextCheck switches oIvEopnKsh to the CHECK order, searches it and restores the caller's
 * order. It leaves its answer in nNextCheck. PostBatch and PostDate compare each field with its
 * stored copy (nRBatch, dRDate) and update the caption, field colour, save state and ytdTotal. The
 * three nested classes hold predicates that test elements of an array-like row.
 */
using System;
using System.Runtime.CompilerServices;
using XSharp;
using XSharp.Internal;
using VO;

public partial class EditExp : EditHistory
{
    #region Methods
    [ClipperCallingConvention(new string[] { "cAccount" })]
    public virtual __Usual GetNextCheck([CompilerGenerated] params __Usual[] x)
    {
        // Counts the passed arguments, so a call with no account leaves cAccount as NIL.
        int __pca = (x != null ? x.Length : 0);
        __Usual cAccount = (__pca >= 1 ? x[0] : __Usual._NIL);
        string currentOrder = "";
        // The active order is saved so that it can be restored after the search and callers keep
        // their own ordering.
        currentOrder = (string) oIvEopnKsh.OrderInfo(XSharp.RT.Functions.DBOI_NAME);
        if (currentOrder != "CHECK")
        {
            oIvEopnKsh.SetOrder((__Usual) "CHECK");
        }
        // The default stays 1 when no row for the account and branch is found.
        nNextCheck = 1;
        // The last argument asks Seek to land on the last record with this key, so the loop below
        // walks backward through the account's rows.
        if ((bool) oIvEopnKsh.Seek(cAccount, false, true))
        {
            while (__Usual.__InexactEquals(oIvEopnKsh.FIELDGET((__Usual) "OCR"), cAccount) && !(bool) oIvEopnKsh.BoF)
            {
                if (__Usual.__InexactEquals(oIvEopnKsh.FIELDGET((__Usual) "FBRANCH"), (__Usual) ZipCodes.Functions.GLOnBRANCHNO))
                {
                    // The first row found for the current branch gives the result, e.g. OCHECK
                    // 1041 gives nNextCheck 1042.
                    nNextCheck = (uint) (oIvEopnKsh.FIELDGET((__Usual) "OCHECK") + (__Usual) 1);
                    break;
                }
                oIvEopnKsh.Skip((__Usual) (-1));
            }
        }
        if (currentOrder != "CHECK")
        {
            oIvEopnKsh.SetOrder((__Usual) currentOrder);
        }
        // Callers read nNextCheck; the return value carries nothing.
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PostBatch([CompilerGenerated] params __Usual[] x)
    {
        // Acts only when the edited value differs from the stored batch number, so an unchanged
        // field causes no repaint.
        if (__Usual.__InexactNotEquals(oDCBatchSLE.Buffer, (__Usual) nRBatch))
        {
            nRBatch = (int) oDCBatchSLE.Buffer;
            if (nRBatch > 0)
            {
                // For example, batch 42 gives the caption "(BATCH: 42)".
                SetCaption((__Usual) ("(BATCH: " + XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str2((__Float) nRBatch, 6u)) + ")"));
                oDCBatchSLE.Background = new Brush((__Usual) new Color(6));
            }
            else
            {
                // A zero or negative batch clears the caption and restores the other colour.
                SetCaption();
                oDCBatchSLE.Background = new Brush((__Usual) new Color(7));
            }
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PostDate([CompilerGenerated] params __Usual[] x)
    {
        // An early return on a closed-period date leaves dRDate and ytdTotal unchanged until a
        // valid date is entered.
        if (!XSharp.RT.Functions.Empty(oDCDateSLE.Buffer) && (__Date) oDCDateSLE.Buffer <= ZipCodes.Functions.GLOdCLOSDATE)
        {
            DisableSave((__Usual) ("Cannot enter data before the closing date of " + XSharp.RT.Functions.DToC(ZipCodes.Functions.GLOdCLOSDATE)), (__Usual) "Period Closed");
            return __Usual._NIL;
        }
        else
        {
            EnableSave();
        }
        if (!XSharp.RT.Functions.Empty(oDCDateSLE.Buffer))
        {
            ZipCodes.Functions.GLOdENTRYDATE = (__Date) oDCDateSLE.Buffer;
        }
        if (__Usual.__InexactNotEquals(oDCDateSLE.Buffer, (__Usual) dRDate))
        {
            if (!(XSharp.RT.Functions.Year((__Date) oDCDateSLE.Buffer) == XSharp.RT.Functions.Year(dRDate)))
            {
                // YTD expenses are tracked by the date of the expense, so when the date
                // moves into or out of the current year the running total is adjusted.
                __Float nAmount = (__Float) oDCAmountSLE.Buffer;
                // Example: an amount of 100 moved from last year's date to this year's adds 100;
                // the reverse move subtracts 100.
                if (XSharp.RT.Functions.Year((__Date) oDCDateSLE.Buffer) == XSharp.RT.Functions.Year(XSharp.RT.Functions.Today()))
                {
                    ytdTotal = ytdTotal + nAmount;
                }
                if (XSharp.RT.Functions.Year(dRDate) == XSharp.RT.Functions.Year(XSharp.RT.Functions.Today()))
                {
                    ytdTotal = ytdTotal - nAmount;
                }
                YtdTotalText.Buffer = (__Usual) ZipCodes.Functions.NtoC(ytdTotal, (byte) 12, (byte) 2);
            }
            // This stored copy is the baseline for the next year comparison.
            dRDate = (__Date) oDCDateSLE.Buffer;
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual XWindowAxit([CompilerGenerated] params __Usual[] x)
    {
        // Runs base cleanup first, then closes only the tables that were opened.
        base.XWindowAxit();
        if ((object) oIvCregKsh != null)
        {
            oIvCregKsh.Close();
        }
        if ((object) oIvBatch != null)
        {
            oIvBatch.Close();
        }
        // Tells the parent that the window is closed and passes the number of rows in aGridArr
        // before asking it to refresh its controls.
        XSharp.RT.Functions.IVarPut(oParentWD, "DisbOpen", 0);
        XSharp.RT.Functions.IVarPut(oParentWD, "DisbCnt", (__Usual) (int) XSharp.RT.Functions.ALen(aGridArr));
        XSharp.RT.Functions.__InternalSend(__Usual.FromObject(oParentWD), "UpdateButtons");
        XSharp.RT.Functions.__InternalSend(__Usual.FromObject(oParentWD), "EnableDisableSearch", 2);
        return __Usual._NIL;
    }
    #endregion
    #region Properties
    public virtual __Usual BatchSLE => BatchBuffer();

    public virtual __Usual FxHelp => FxHelpBuffer();

    #endregion
}
public partial class EditExp : EditHistory
{
    #region Fields
    /// <summary>
    /// Passes if element 0 loosely equals nCheck and element 1 loosely equals cAccount.
    /// </summary>
    private sealed class CheckAccountFilter
    {
        public __Usual nCheck;
        public __Usual cAccount;
        public CheckAccountFilter()
        {
        }
        internal __Usual MatchesCheckAccount(__Usual x)
        {
            return __Usual.__InexactEquals(((IIndexer) x)[0], nCheck) && __Usual.__InexactEquals(((IIndexer) x)[1], cAccount);
        }
    }
    #endregion
}
public partial class EditExp : EditHistory
{
    #region Fields
    /// <summary>
    /// Does the same test as CheckAccountFilter, with typed int and string fields.
    /// </summary>
    private sealed class CheckAccountKey
    {
        public int nCheck;
        public string cAccount;
        public CheckAccountKey()
        {
        }
        internal __Usual MatchesTypedCheckAccount(__Usual x)
        {
            return __Usual.__InexactEquals(((IIndexer) x)[0], (__Usual) nCheck) && __Usual.__InexactEquals(((IIndexer) x)[1], (__Usual) cAccount);
        }
    }
    #endregion
}
public partial class EditExp : EditHistory
{
    #region Fields
    private sealed class TypeFilter
    {
        public string cType;
        public TypeFilter()
        {
        }
        internal __Usual MatchesType(__Usual x)
        {
            // Checks only element 0 against cType.
            return (__Usual) (((IIndexer) x)[0] == (__Usual) cType);
        }
    }
    #endregion
}
