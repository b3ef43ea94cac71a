/*
 * Shows the earmark rows that belong to the client chosen in the committee control, and fills
 * detail fields when one of those rows is double-clicked. PostInit builds a six-field grid and
 * hides the record and file-number columns. EditChange later refills the grid's server from the
 * copy stored through EarmarkArray, matching on each row's second element. CellDoubleClick reads
 * the current grid row and scans the shared global table Globals.GLOoIVROPNKSH for other receipts
 * stored under the same transaction. It writes its results to the parent window as EATrans,
 * EATrans2, ERecord and EAAno.
 */
using System;
using System.Linq;
using XSharp;
using XSharp.Internal;
using VO;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using Globals = ZipCodes.Functions;

#pragma warning disable 1591
#pragma warning disable 219
#pragma warning disable 414

public partial class TabEarmark : XSearchTab
{
	protected XOrgSLE oDCCmteSLE;
	protected XLookupCtrl oDCDescSLE;
	protected XFixedText10Bold oDCFileFx;
	protected XFixedText10Bold oDCCommitteeFx;
	protected solreTor.bBrowser.bBrowser oDCbEarmarks;
	protected XFixedTextBold oDCSelectFx;
	protected XFixedTextBold oDCCodeFx;
	protected XFixedText oDCFxCode;
	protected XFixedTextBold oDCDescFx;
	protected XFixedText oDCFxDesc;
	protected XFixedTextBold oDCDateFx;
	protected XFixedText oDCFxDate;
	protected XFixedTextBold oDCAmountFx;
	protected XFixedText oDCFxAmount;
	protected XFixedText10 oDCFxMemos;
	/// <summary>
	/// Client number the grid was last filled for; EditChange rebuilds only when the committee
	/// control's ClientNo differs from it.
	/// </summary>
	private int nRClient;
	private __Array aHeader;
	/// <summary>
	/// Rows as [record, client number, date, amount, code, description], in the order EditChange
	/// writes them to BRecord, BAno, BDate, BAmt, BCode and BDesc.
	/// </summary>
	private __Array aEarmarks;
	/// <summary>
	/// 1-based index of the first row matching nRClient, or 0 when that client had no rows.
	/// </summary>
	private uint nRElement;

	public virtual __Usual CmteSLE => oDCCmteSLE.Value;

	public virtual __Usual DescSLE => oDCDescSLE.Value;

	public virtual __Usual EarmarkArray
	{
		// Stores an AClone copy rather than the caller's array reference.
		set { aEarmarks = RT.AClone((__Array)value); }
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual CellDoubleClick(params __Usual[] args)
	{
		oDCFxCode.Buffer = RT.Send(oDCbEarmarks.Server, "FIELDGET", "BCode");
		oDCFxDesc.Buffer = RT.Send(oDCbEarmarks.Server, "FIELDGET", "BDesc");
		oDCFxDate.Buffer = RT.DToC((__Date)RT.Send(oDCbEarmarks.Server, "FIELDGET", "BDate"));
		// The amount is formatted at width 10 with 2 decimals.
		oDCFxAmount.Buffer = RT.Str3((__Float)RT.Send(oDCbEarmarks.Server, "FIELDGET", "BAmt"), 10u, 2u);
		int nTemRecord = (int)RT.Send(oDCbEarmarks.Server, "FIELDGET", "BRecord");
		// GoTo positions by record number, but the Skip calls below walk in "TRANS" order, so rows
		// sharing OTrans are adjacent.
		Globals.GLOoIVROPNKSH.SetOrder("TRANS");
		Globals.GLOoIVROPNKSH.GoTo(nTemRecord);
		int nTransaction = (int)Globals.GLOoIVROPNKSH.FIELDGET("OTrans");
		__Float nEarmarked = (__Float)0.00;
		int nTally = 0;
		// Steps past the earmark record itself, so only the rows after it count. For example,
		// OTrans 42 followed by rows 42 (10.00), 42 (5.50) and 43 gives nTally 2 and nEarmarked
		// 15.50.
		Globals.GLOoIVROPNKSH.Skip(1);
		while (Globals.GLOoIVROPNKSH.FIELDGET("OTrans") == nTransaction && !(bool)Globals.GLOoIVROPNKSH.EoF)
		{
			nTally = nTally + 1;
			nEarmarked = nEarmarked + (__Float)Globals.GLOoIVROPNKSH.FIELDGET("OAmt");
			Globals.GLOoIVROPNKSH.Skip(1);
		}
		if (nTally > 0)
		{
			// The seek key is the transaction right-aligned in 7 characters plus "X", e.g. 42
			// becomes "     42X"; OTrans2 is then read from the row found.
			Globals.GLOoIVROPNKSH.Seek(RT.Str2((__Float)nTransaction, 7u) + "X", false, true);
			RT.IVarPut(oParentWD, "EATrans2", RT.Val((string)Globals.GLOoIVROPNKSH.FIELDGET("OTrans2")));
			// With the example above this reads "Already Stored: 2 receipts totaling $15.50. ("
			// followed by OTrans2 and ")".
			oDCFxMemos.Buffer = (__Usual)("Already Stored: " + Core.LTrim(RT.Str2((__Float)nTally, 4u)) + " receipts totaling $" + Core.LTrim(RT.Transform(nEarmarked, "9,999,999.99")) + ". (") + Globals.GLOoIVROPNKSH.FIELDGET("OTrans2") + (__Usual)")";
		}
		else
		{
			oDCFxMemos.Buffer = Core.Space(0u);
		}
		RT.IVarPut(oParentWD, "EATrans", nTransaction);
		RT.IVarPut(oParentWD, "ERecord", nTemRecord);
		RT.IVarPut(oParentWD, "EAAno", RT.Send(oDCbEarmarks.Server, "FIELDGET", "BAno"));
		// Puts the shared table back in "FILE" order after the TRANS-ordered scan.
		Globals.GLOoIVROPNKSH.SetOrder("FILE");
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual EditChange(params __Usual[] args)
	{
		__Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual oTemControl = RT.IsNil(oControlEvent) ? default(__Usual) : RT.IVarGet(__Usual.ToObject(oControlEvent), "Control");
		object oControl = __Usual.ToObject(oTemControl);
		base.EditChange(oControlEvent);
		// The base handler still runs, but nothing here reacts while lSkipEdit is set.
		if (lSkipEdit)
		{
			return __Usual._NIL;
		}
		// Only edits in the committee or description controls can change the client.
		if ((__Symbol)RT.IVarGet(oControl, "NameSym") == new __Symbol("CMTESLE") || (__Symbol)RT.IVarGet(oControl, "NameSym") == new __Symbol("DESCSLE"))
		{
			if ((__Usual)nRClient != oDCCmteSLE.ClientNo)
			{
				uint nRElementScan = 0;
				int nTemClient = (int)oDCCmteSLE.ClientNo;
				// Finds the first row whose client element matches; nRElementScan stays 0 if none
				// does.
				for (uint nScan = 1; nScan <= RT.ALen(aEarmarks); nScan++)
				{
					if (aEarmarks[(int)nScan - 1, 1] == nTemClient)
					{
						nRElementScan = nScan;
						break;
					}
				}
				if (nRElementScan != 0)
				{
					// Starts at the first match and runs to the end of the array, so matching rows
					// need not be contiguous.
					uint nRow = nRElementScan;
					RT.Send(oDCbEarmarks.Server, "Zap");
					while (nRow <= RT.ALen(aEarmarks))
					{
						if (aEarmarks[(int)nRow - 1, 1] == nTemClient)
						{
							// Rows are appended to the grid's server, which is zapped before the
							// loop, as in the no-match branch.
							RT.Send(oDCbEarmarks.Server, "Append");
							RT.Send(oDCbEarmarks.Server, "FIELDPUT", "BRecord", aEarmarks[(int)nRow - 1, 0]);
							RT.Send(oDCbEarmarks.Server, "FIELDPUT", "BAno", aEarmarks[(int)nRow - 1, 1]);
							RT.Send(oDCbEarmarks.Server, "FIELDPUT", "BDate", aEarmarks[(int)nRow - 1, 2]);
							RT.Send(oDCbEarmarks.Server, "FIELDPUT", "BAmt", aEarmarks[(int)nRow - 1, 3]);
							RT.Send(oDCbEarmarks.Server, "FIELDPUT", "BCode", aEarmarks[(int)nRow - 1, 4]);
							RT.Send(oDCbEarmarks.Server, "FIELDPUT", "BDesc", aEarmarks[(int)nRow - 1, 5]);
						}
						nRow = nRow + 1;
					}
					// Passing 1 recalculates the grid and enables it with its labels.
					this.EnableDisableGrid(1);
				}
				else
				{
					// Clears the grid only when the previous client had rows; otherwise it is
					// already empty and disabled.
					if (nRElement != 0)
					{
						RT.Send(oDCbEarmarks.Server, "Zap");
						oDCFxCode.Buffer = Core.Space(0u);
						oDCFxDesc.Buffer = Core.Space(0u);
						oDCFxDate.Buffer = Core.Space(0u);
						oDCFxAmount.Buffer = Core.Space(0u);
						this.EnableDisableGrid(0);
					}
				}
				// Both values are recorded only after the grid is rebuilt or cleared.
				nRClient = nTemClient;
				nRElement = nRElementScan;
			}
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "nParact" })]
	public virtual __Usual EnableDisableGrid(params __Usual[] args)
	{
		__Usual nParact = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		// 0 disables the grid, its labels and the detail fields; EditChange passes 1 to enable
		// them.
		if (nParact == 0)
		{
			oDCbEarmarks.Disable();
			oDCSelectFx.Disable();
			oDCCodeFx.Disable();
			oDCFxCode.Disable();
			oDCDescFx.Disable();
			oDCFxDesc.Disable();
			oDCDateFx.Disable();
			oDCFxDate.Disable();
			oDCAmountFx.Disable();
			oDCFxAmount.Disable();
		}
		else
		{
			// Recalculate runs before enabling, after EditChange has appended rows to the grid's
			// server.
			oDCbEarmarks.Recalculate();
			oDCbEarmarks.Enable();
			oDCSelectFx.Enable();
			oDCCodeFx.Enable();
			oDCFxCode.Enable();
			oDCDescFx.Enable();
			oDCFxDesc.Enable();
			oDCDateFx.Enable();
			oDCFxDate.Enable();
			oDCAmountFx.Enable();
			oDCFxAmount.Enable();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
	public override __Usual PostInit(params __Usual[] args)
	{
		int nArgs = args != null ? args.Length : 0;
		__Usual oWindow = nArgs >= 1 ? args[0] : __Usual._NIL;
		__Usual iCtlID = nArgs >= 2 ? args[1] : __Usual._NIL;
		__Usual uExtra = nArgs >= 3 ? args[2] : __Usual._NIL;
		base.PostInit(oWindow, iCtlID, uExtra);
		oDCCmteSLE.Tip = "2";
		oDCCmteSLE.DescCtrl = oDCDescSLE;
		// ClientNo starts at 0 and nRClient is copied from it, so the first EditChange with a real
		// client triggers a rebuild.
		oDCCmteSLE.ClientNo = 0;
		oCCFileSLE.Tip = "File Where Data Will Reside:" + "\r\n" + "Single: 'filename to SAVE'" + "\r\n" + "Multiple: 'filename-ln 4-ln 7-ln 13-ln 14'" + "\r\n" + "For multiple filenames \"-\" must not be preceded or followed by a space." + "\r\n" + "\r\n" + "IMPORTANT! All persons importing data to the same file name must use " + "the exact same file name (including capitalization) or the system will recognize " + "another file name and the accounts, dates, and codes will not transfer to the " + "desired file.";
		oDCCmteSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCDescSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		nRClient = (int)oDCCmteSLE.ClientNo;
		nRElement = 0;
		oDCFxCode.Buffer = "NONE";
		// Each definition is name, type, length, decimals and caption.
		aHeader = new __Array();
		RT.AAdd(aHeader, new __Array(new __Usual[] { "BRECORD", "N", 8, 0, "Include" }));
		RT.AAdd(aHeader, new __Array(new __Usual[] { "BANO", "N", 7, 0, "File Number" }));
		RT.AAdd(aHeader, new __Array(new __Usual[] { "BDATE", "D", 8, 0, "Date" }));
		RT.AAdd(aHeader, new __Array(new __Usual[] { "BAMT", "N", 10, 2, "Amount" }));
		RT.AAdd(aHeader, new __Array(new __Usual[] { "BCODE", "C", 10, 0, "Code" }));
		RT.AAdd(aHeader, new __Array(new __Usual[] { "BDESC", "C", 60, 0, "Description" }));
		// The grid starts with the field layout but an empty data array.
		Globals.XBuildGrid(oDCbEarmarks, aHeader, new __Array());
		Globals.XMaxFitLen(oDCbEarmarks, "BDATE,BAMT,BCODE,BDESC");
		oDCbEarmarks.OwnerAlignment = 12672;
		oDCbEarmarks.Title = "Earmarks";
		oDCbEarmarks.TitleView.Foreground = new Color(4);
		oDCbEarmarks.TitleView.Options = 4u;
		// BRECORD and BANO remain fields of the server, since EditChange writes them and
		// CellDoubleClick reads them, but are hidden as columns.
		oDCbEarmarks.RemoveColumn("BRECORD", false);
		oDCbEarmarks.RemoveColumn("BANO", false);
		// Columns are 1-based; every remaining column is made read-only.
		for (int ctr = 1; ctr <= oDCbEarmarks.ColumnCount; ctr++)
		{
			((solreTor.bBrowser.bDataColumn)(object)oDCbEarmarks.GetColumn(ctr)).Editable = false;
		}
		return __Usual._NIL;
	}

	public virtual __Usual EarmarkGrid => oDCbEarmarks.Value;
}
