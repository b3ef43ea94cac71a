/*
 * Backs a settings tab for backups: a backup folder field, one entry field for each day of the
 * week, and a button that fills the folder field from a folder picker. PBSelect is the button's
 * handler and writes straight into the folder field. PostInit runs after the controls exist; it
 * points each field at the parent window's FxHelp member and adds a drive hint to the folder
 * field's help message. The read-only properties hand out the controls wrapped as usuals so other
 * code can reach them by name.
 */
using System;
using XSharp;
using XSharp.Internal;

public partial class TabBackup : XTabPage
{
	protected XTextSLE oDCBackFolderSLE;
	protected XTextSLE oDCSundaySLE;
	protected XTextSLE oDCMondaySLE;
	protected XTextSLE oDCTuesdaySLE;
	protected XTextSLE oDCWednesdaySLE;
	protected XTextSLE oDCFridaySLE;
	protected XTextSLE oDCThursdaySLE;
	protected XTextSLE oDCSaturdaySLE;
	protected XPushButton oCCPBSelect;
	protected VO.FixedText oDCBackFolderFx;
	protected VO.FixedText oDCMondayFx;
	protected VO.FixedText oDCTuesdayFx;
	protected VO.FixedText oDCWednesdayFx;
	protected VO.FixedText oDCThursdayFx;
	protected VO.FixedText oDCFridayFx;
	protected VO.FixedText oDCSaturdayFx;
	protected VO.FixedText oDCSundayFx;
	protected VO.GroupBox oDCFileNameGB;

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBSelect(params __Usual[] uParams)
	{
		VO.StandardFolderDialog oStandardFolderDialog;
		// The picker is owned by this tab page and opens with its title at the C:\ root.
		oStandardFolderDialog = new VO.StandardFolderDialog(new __Usual((object)this), "Select Backup Folder", "C:\\", 1);
		oStandardFolderDialog.Show();
		// FolderName must be read before Destroy below, because it comes from the dialog object.
		// A cancelled dialog returns no name and leaves the field as it was.
		if (!XSharp.RT.Functions.Empty(oStandardFolderDialog.FolderName))
		{
			oDCBackFolderSLE.Buffer = oStandardFolderDialog.FolderName;
		}
		// The dialog is released only after its name has been copied out; the method returns NIL
		// whether or not a folder was chosen.
		oStandardFolderDialog.Destroy();
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
	public override __Usual PostInit(params __Usual[] uParams)
	{
		// FxHelp is read late-bound by name from the parent window, once for each field, so all
		// eight entry fields report to whatever that member holds.
		oDCBackFolderSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCMondaySLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCTuesdaySLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCWednesdaySLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCFridaySLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCThursdaySLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCSaturdaySLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCSundaySLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		// The folder field's message is its tooltip plus a note naming the drive that is current
		// when the page initialises. If CurDrive gives C, the note asks for a drive other than C.
		// The drive is captured once here and does not follow later drive changes.
		oDCBackFolderSLE.ParentMs = oDCBackFolderSLE.ToolTipText +
			"If you're on a network, it should be a drive other than " + XSharp.Core.Functions.CurDrive() + ". " +
			" This helps to ensure data surival in the case of a disk crash.";
		return __Usual._NIL;
	}

	/// <summary>
	/// Each read wraps the same control object in a new usual, so callers get the live control and
	/// not a copy of its value.
	/// </summary>
	public virtual __Usual BackFolderSLE
	{
		get { return new __Usual((object)oDCBackFolderSLE); }
	}

	public virtual __Usual FridaySLE
	{
		get { return new __Usual((object)oDCFridaySLE); }
	}

	public virtual __Usual MondaySLE
	{
		get { return new __Usual((object)oDCMondaySLE); }
	}

	public virtual __Usual SaturdaySLE
	{
		get { return new __Usual((object)oDCSaturdaySLE); }
	}

	public virtual __Usual SundaySLE
	{
		get { return new __Usual((object)oDCSundaySLE); }
	}

	public virtual __Usual ThursdaySLE
	{
		get { return new __Usual((object)oDCThursdaySLE); }
	}

	public virtual __Usual TuesdaySLE
	{
		get { return new __Usual((object)oDCTuesdaySLE); }
	}

	public virtual __Usual WednesdaySLE
	{
		get { return new __Usual((object)oDCWednesdaySLE); }
	}
}
