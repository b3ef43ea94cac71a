/*
 * Lets the user build a merge structure by dragging merge fields from a left browser into a right
 * browser, which starts empty and where rows can be reordered or removed. PostInit fills the left
 * browser with every entry of Report.XMergeArray(2). The name entry and the description entry
 * share one screen position: XPreShow stacks the description on top of the name and hides it, and
 * ButtonClick on the add-new checkbox swaps which one is visible, clearing the hidden one.
 * XValidFields gates saving, and PrintDisplay hands both entry buffers and the right browser's
 * rows to MergeStructPrint.
 */
using System;
using System.Linq;
using XSharp;
using XSharp.Internal;
using ZipCodes;
using VO;
using FP2DFM;
using solreTor.bBrowser;
using solreTor.bServer;
using RT = XSharp.RT.Functions;
using Report = ZipCodes.Functions;

/// <summary>
/// Dragdrop inquiry form.
/// </summary>
public partial class MergeDragDrop : XDataWindow
{

	/// <summary>
	/// Holds an existing format name; it starts as "MERGE00" and is the only entry shown until the
	/// add-new checkbox is ticked.
	/// </summary>
	protected XMergeStructSLE oDCMergeFormatSLE;
	protected XSingleLineEdit oDCDescSLE;
	protected VO.CheckBox AddNewCheckBox;
	protected solreTor.bBrowser.bBrowser oDCbLeft;
	/// <summary>
	/// Target list; its rows keep the left list's {ID, description} layout and are what gets
	/// printed.
	/// </summary>
	protected solreTor.bBrowser.bBrowser oDCbRight;
	protected XPushButton oCCPBSave;
	protected VO.PushButton oCCPBDisplay;
	protected VO.PushButton oCCPBDelete;
	protected XPushButton oCCPBCancelAbort;
	protected XFixedText oDCFxInfo;
	protected XFixedText HelpText;

	protected XFixedText oDCFxAvailable;

	protected XFixedText oDCFxSelected;
	protected VO.FixedText oDCMergeStructureFx;
	protected VO.FixedText oDCArrowFx;


	[ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual ButtonClick(params __Usual[] args)
	{
		// The event arrives as an untyped usual; a missing argument becomes NIL, which leaves odc
		// null.
		__Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		VO.Control odc;
		if (__Usual.ToObject(oControlEvent) != null)
		{
			odc = (VO.Control)__Usual.ToObject(RT.IVarGet(__Usual.ToObject(oControlEvent), "Control"));
		}
		else
		{
			odc = null;
		}
		base.ButtonClick(oControlEvent);
		if (!(bool)SkipEdit)
		{
			// Clearing the entry that is being hidden keeps at most one of the two names filled,
			// so InitValues receives one usable name.
			if ((__Symbol)odc.NameSym == FormFieldSymbols._addnewcbx)
			{
				if (__Usual.__InexactEquals(AddNewCheckBox.Checked, true))
				{
					oDCMergeFormatSLE.Buffer = XSharp.Core.Functions.Space(0);
					oDCMergeFormatSLE.Hide();
					oDCDescSLE.Show();
					oDCDescSLE.SetFocus();
				}
				else
				{
					oDCDescSLE.Buffer = XSharp.Core.Functions.Space(0);
					oDCDescSLE.Hide();
					oDCMergeFormatSLE.Show();
					oDCMergeFormatSLE.SetFocus();
				}
			}
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "iColumn", "iRow" })]
	public virtual __Usual CheckDragColor(params __Usual[] args)
	{
		// The result is true only when the right browser's current record number appears in its
		// drag record list property; an empty or missing list gives false.
		bool lReturn;
		lReturn = false;
		__Array TempArray;
		TempArray = (__Array)oDCbRight.PropertyGet(FormFieldSymbols._dragrecordlist, new __Array());
		if (!RT.Empty(TempArray))
		{
			if (RT.AScan(TempArray, RT.IVarGet(__Usual.ToObject(oDCbRight.Server), "RecNo")) != 0)
			{
				lReturn = true;
			}
		}
		return lReturn;
	}

	[ClipperCallingConvention(new string[] { "oServer", "iRecTo" })]
	public virtual __Usual DoRecordMove(params __Usual[] args)
	{
		__Usual oServer = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual iRecTo = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;
		bool lReturn;
		__Array aRecord;
		lReturn = false;
		// The record's values are read before Delete so that RecordPut can write them into the
		// appended record; if Delete or Append fails, nothing is written and the method returns
		// false.
		aRecord = (__Array)RT.Send(oServer, "RecordGet");
		if ((bool)RT.Send(oServer, "Delete", true))
		{
			if ((bool)RT.Send(oServer, "Append", iRecTo))
			{
				RT.Send(oServer, "RecordPut", aRecord);
				RT.Send(oServer, "Commit");
				lReturn = true;
			}
		}

		return lReturn;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBDelete(params __Usual[] args)
	{
		// Performs no deletion; the right browser's rows are removed through RecordDelete via the
		// key command bound in PostInit.
		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual PostInit(params __Usual[] args)
	{
		// Field layout shared by both browsers: a 5-digit numeric ID and a 26-character
		// description.
		__Array azMMArrayField = new __Array(new __Usual[] {
			new __Array(new __Usual[] { "ID", "N", 5, 0 }),
			new __Array(new __Usual[] { "FIELD DESCRIPTION", "C", 26, 0 }) });
		__Array aMMArray;
		__Array azMM1;
		bArrayServer oMM;

		aMMArray = Report.XMergeArray(2);
		azMM1 = new __Array();
		uint nCount = RT.ALen(aMMArray);
		for (uint i = 1; i <= nCount; i++)
		{
			// Each row pairs its 1-based position with element 4 (the fifth column) of the merge
			// array row; for example, the third entry becomes {3, aMMArray[2,4]}.
			RT.AAdd(azMM1, new __Array(new __Usual[] { i, aMMArray[(int)i - 1, 4] }));
		}
		oMM = new bArrayServer(azMMArrayField, azMM1, __Usual._NIL, 1);

		oDCbLeft.Use(new __Usual((object)oMM));
		oDCbLeft.DragDropMode = 5;

		// A new server with the same structure but no rows, so the right list starts empty.
		oMM = new bArrayServer(azMMArrayField, new __Array(), __Usual._NIL, 1);

		oDCbRight.Use(new __Usual((object)oMM));
		oDCbRight.DragDropMode = 7;

		// Key code 46 on the right browser sends RecordDelete to this window.
		bKeyCommand oKeyCommand = new bKeyCommand(46, __Usual._NIL, true, __Usual._NIL, __Usual._NIL, new __Usual((object)this), FormFieldSymbols._recorddelete);
		oDCbRight.KeyCommand.Add(new __Usual((object)oKeyCommand));

		HelpText.Buffer = "To add a field, drag from the left to the right window.  You can also drag fields up and down to rearrange them.  Hit <Ctrl-Delete> to delete a field.";

		oDCMergeFormatSLE.Buffer = "MERGE00";
		oDCDescSLE.ParentFx = new __Usual((object)oDCFxInfo);
		oDCMergeFormatSLE.ParentFx = new __Usual((object)oDCFxInfo);

		return new __Usual((object)this);
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual PrintDisplay(params __Usual[] args)
	{
		string cCurrText;
		// HelpText is replaced with "Printing" for the job and restored afterwards, whether or not
		// the printer object was valid.
		nReportNo = 404;
		lStartPrn = true;
		cCurrText = (string)HelpText.Buffer;
		HelpText.Buffer = "Printing";

		oPrintWindow = new MergeStructPrint(new __Usual((object)this), "MergeStructPrint", sOutDevice, nReportNo, 1);
		if ((bool)RT.Send(new __Usual((object)oPrintWindow), "IsValid"))
		{
			// Passes both name buffers; InitValues uses the format name unless it is empty, and
			// then the description.
			RT.Send(new __Usual((object)oPrintWindow), "InitValues", oDCMergeFormatSLE.Buffer, oDCDescSLE.Buffer, RT.IVarGet(__Usual.ToObject(oDCbRight.Server), "Data"));
			RT.Send(new __Usual((object)oPrintWindow), "StartPrinting", true);
			RT.Send(new __Usual((object)oPrintWindow), "Destroy");
		}
		else
		{
			Report.XNotValidPrinterObject((string)this.Caption);
		}
		lStartPrn = false;
		HelpText.Buffer = cCurrText;

		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual RecordDelete(params __Usual[] args)
	{
		// Deletes the current row only when the browser exists and has a server in use.
		if (!RT.Empty(new __Usual((object)oDCbRight)) && oDCbRight.Used)
		{
			oDCbRight.Delete();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual SaveEdits(params __Usual[] args)
	{
		// Saving succeeds exactly when XValidFields passes.
		if (!(bool)XValidFields())
		{
			return false;
		}
		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual XPreShow(params __Usual[] args)
	{
		// Puts the description entry at the format entry's position so that toggling swaps them in
		// place.
		oDCDescSLE.Origin = oDCMergeFormatSLE.Origin;
		oDCDescSLE.Hide();
		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual XValidFields(params __Usual[] args)
	{
		bool lReturn;
		lReturn = true;
		// In add-new mode either buffer is enough, since the concatenation is empty only when both
		// are; otherwise the format name itself must be filled.
		if (__Usual.__InexactEquals(AddNewCheckBox.Checked, true))
		{
			if (RT.Empty(oDCMergeFormatSLE.Buffer + oDCDescSLE.Buffer))
			{
				Report.MsgBox("You need to select a format before saving or printing.", "Missing Format");
				oDCMergeFormatSLE.SetFocus();
				lReturn = false;
			}
		}
		else
		{
			if (RT.Empty(oDCMergeFormatSLE.Buffer))
			{
				Report.MsgBox("You need to select a name before saving or printing.", "Missing Format");
				oDCMergeFormatSLE.SetFocus();
				lReturn = false;
			}
		}
		return lReturn;
	}
}
