/*
 * Lays out a tab page of 48 rows, 24 for elements and 24 for polls, each with a code edit beside a
 * description edit and one fixed-text label, and exposes every edit through a read-only Usual
 * property for late-bound access. PostInit gives all 96 edits a ParentFx read from the parent
 * window's FxHelp member, so every field on the page points at a help target held by that window.
 * EditFocusDesc sets the "Enter the " prompt on a description control whose Buffer is empty, while
 * EditFocusCode returns without touching either control. PostInit needs every edit field assigned
 * before it runs.
 */
using XSharp;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using VO;
using XSharp.Internal;
using XSharp.RT;
using Usual = XSharp.__Usual;

/// <summary>
/// Tab page with 24 element code and description pairs and 24 poll code and description pairs, each
/// pair a row of two single-line edits, plus a fixed-text label per row.
/// </summary>
public partial class TabMaster : XTabPage
{
	/// <summary>
	/// Each row N uses oDCElCodeNSLE and oDCElDescNSLE. The number in the name is the row, 1 to 24,
	/// and code and description fields with the same N belong together.
	/// </summary>
	protected XTextSLE oDCElCode1SLE;

	/// <summary>
	/// Description partner of oDCElCode1SLE. The field is typed XTextSLE but PostInit casts it to
	/// XSingleLineEdit to set ParentFx, so XTextSLE has to remain a subclass of XSingleLineEdit for
	/// that method to compile.
	/// </summary>
	protected XTextSLE oDCElDesc1SLE;

	/// <summary>
	/// Every edit field, this one included, must be assigned before PostInit runs. PostInit writes
	/// ParentFx through each field with no null check, so a null field here stops PostInit with a
	/// NullReferenceException after row 1 is linked, and every field after it stays without a help
	/// target.
	/// </summary>
	protected XTextSLE oDCElCode2SLE;

	protected XTextSLE oDCElDesc2SLE;

	protected XTextSLE oDCElCode3SLE;

	protected XTextSLE oDCElDesc3SLE;

	protected XTextSLE oDCElCode4SLE;

	protected XTextSLE oDCElDesc4SLE;

	protected XTextSLE oDCElCode5SLE;

	protected XTextSLE oDCElDesc5SLE;

	protected XTextSLE oDCElCode6SLE;

	protected XTextSLE oDCElDesc6SLE;

	protected XTextSLE oDCElCode7SLE;

	protected XTextSLE oDCElDesc7SLE;

	protected XTextSLE oDCElCode8SLE;

	protected XTextSLE oDCElDesc8SLE;

	protected XTextSLE oDCElCode9SLE;

	protected XTextSLE oDCElDesc9SLE;

	/// <summary>
	/// Row 10 code field. Its accessor ElCode10SLE is the first element code property in the list,
	/// ahead of ElCode1SLE, because the accessors are sorted by name rather than by row.
	/// </summary>
	protected XTextSLE oDCElCode10SLE;

	protected XTextSLE oDCElDesc10SLE;

	protected XTextSLE oDCElCode11SLE;

	protected XTextSLE oDCElDesc11SLE;

	protected XTextSLE oDCElCode12SLE;

	protected XTextSLE oDCElDesc12SLE;

	protected XTextSLE oDCElCode13SLE;

	protected XTextSLE oDCElDesc13SLE;

	protected XTextSLE oDCElCode14SLE;

	protected XTextSLE oDCElDesc14SLE;

	protected XTextSLE oDCElCode15SLE;

	protected XTextSLE oDCElDesc15SLE;

	protected XTextSLE oDCElCode16SLE;

	protected XTextSLE oDCElDesc16SLE;

	protected XTextSLE oDCElCode17SLE;

	protected XTextSLE oDCElDesc17SLE;

	protected XTextSLE oDCElCode18SLE;

	protected XTextSLE oDCElDesc18SLE;

	protected XTextSLE oDCElCode19SLE;

	protected XTextSLE oDCElDesc19SLE;

	protected XTextSLE oDCElCode20SLE;

	protected XTextSLE oDCElDesc20SLE;

	protected XTextSLE oDCElCode21SLE;

	protected XTextSLE oDCElDesc21SLE;

	protected XTextSLE oDCElCode22SLE;

	protected XTextSLE oDCElDesc22SLE;

	protected XTextSLE oDCElCode23SLE;

	protected XTextSLE oDCElDesc23SLE;

	protected XTextSLE oDCElCode24SLE;

	/// <summary>
	/// Last element field. PostInit links it just before oDCPollCode1SLE, so all 48 element fields
	/// get their ParentFx before any poll field does.
	/// </summary>
	protected XTextSLE oDCElDesc24SLE;

	/// <summary>
	/// Poll rows follow the same rule as the element rows: oDCPollCodeNSLE pairs with
	/// oDCPollDescNSLE for N from 1 to 24.
	/// </summary>
	protected XTextSLE oDCPollCode1SLE;

	/// <summary>
	/// Description partner of oDCPollCode1SLE. PostInit reads FxHelp from the same parent window
	/// for poll fields as for element fields, so both halves of the page report help to the same
	/// place.
	/// </summary>
	protected XTextSLE oDCPollDesc1SLE;

	protected XTextSLE oDCPollCode2SLE;

	protected XTextSLE oDCPollDesc2SLE;

	protected XTextSLE oDCPollCode3SLE;

	protected XTextSLE oDCPollDesc3SLE;

	protected XTextSLE oDCPollCode4SLE;

	protected XTextSLE oDCPollDesc4SLE;

	protected XTextSLE oDCPollCode5SLE;

	protected XTextSLE oDCPollDesc5SLE;

	protected XTextSLE oDCPollCode6SLE;

	protected XTextSLE oDCPollDesc6SLE;

	protected XTextSLE oDCPollCode7SLE;

	protected XTextSLE oDCPollDesc7SLE;

	protected XTextSLE oDCPollCode8SLE;

	protected XTextSLE oDCPollDesc8SLE;

	protected XTextSLE oDCPollCode9SLE;

	protected XTextSLE oDCPollDesc9SLE;

	/// <summary>
	/// Row 10 poll code field. PollCode10SLE, its accessor, leads the poll code properties, as
	/// ElCode10SLE does for elements.
	/// </summary>
	protected XTextSLE oDCPollCode10SLE;

	protected XTextSLE oDCPollDesc10SLE;

	protected XTextSLE oDCPollCode11SLE;

	protected XTextSLE oDCPollDesc11SLE;

	protected XTextSLE oDCPollCode12SLE;

	protected XTextSLE oDCPollDesc12SLE;

	protected XTextSLE oDCPollCode13SLE;

	protected XTextSLE oDCPollDesc13SLE;

	protected XTextSLE oDCPollCode14SLE;

	protected XTextSLE oDCPollDesc14SLE;

	protected XTextSLE oDCPollCode15SLE;

	protected XTextSLE oDCPollDesc15SLE;

	protected XTextSLE oDCPollCode16SLE;

	protected XTextSLE oDCPollDesc16SLE;

	protected XTextSLE oDCPollCode17SLE;

	protected XTextSLE oDCPollDesc17SLE;

	protected XTextSLE oDCPollCode18SLE;

	protected XTextSLE oDCPollDesc18SLE;

	protected XTextSLE oDCPollCode19SLE;

	protected XTextSLE oDCPollDesc19SLE;

	protected XTextSLE oDCPollCode20SLE;

	protected XTextSLE oDCPollDesc20SLE;

	protected XTextSLE oDCPollCode21SLE;

	protected XTextSLE oDCPollDesc21SLE;

	protected XTextSLE oDCPollCode22SLE;

	protected XTextSLE oDCPollDesc22SLE;

	protected XTextSLE oDCPollCode23SLE;

	protected XTextSLE oDCPollDesc23SLE;

	protected XTextSLE oDCPollCode24SLE;

	/// <summary>
	/// Last of the 96 edit fields and the last one PostInit links before it returns.
	/// </summary>
	protected XTextSLE oDCPollDesc24SLE;

	/// <summary>
	/// Row labels for the element rows, one per row, numbered 1 to 24 like the fields.
	/// </summary>
	protected FixedText oDCEFx1;

	/// <summary>
	/// Label for element row 2. PostInit sets no ParentFx on any label; only the edit fields get
	/// that link.
	/// </summary>
	protected FixedText oDCEFx2;

	protected FixedText oDCEFx3;

	protected FixedText oDCEFx4;

	protected FixedText oDCEFx5;

	protected FixedText oDCEFx6;

	protected FixedText oDCEFx7;

	protected FixedText oDCEFx8;

	protected FixedText oDCEFx9;

	protected FixedText oDCEFx10;

	protected FixedText oDCEFx11;

	protected FixedText oDCEFx12;

	protected FixedText oDCEFx13;

	protected FixedText oDCEFx14;

	protected FixedText oDCEFx15;

	protected FixedText oDCEFx16;

	protected FixedText oDCEFx17;

	protected FixedText oDCEFx18;

	protected FixedText oDCEFx19;

	protected FixedText oDCEFx20;

	protected FixedText oDCEFx21;

	protected FixedText oDCEFx22;

	protected FixedText oDCEFx23;

	protected FixedText oDCEFx24;

	/// <summary>
	/// Row labels for the poll rows. Names that break the pattern, such as oDCQ1Fx3, oDCqFx11 and
	/// oDCqFx12, must be used exactly as spelled wherever they are referred to by name.
	/// </summary>
	protected FixedText oDCQFx1;

	protected FixedText oDCQFx2;

	protected FixedText oDCQ1Fx3;

	protected FixedText oDCQFx4;

	protected FixedText oDCQFx5;

	protected FixedText oDCQFx6;

	protected FixedText oDCQFx7;

	protected FixedText oDCQFx8;

	protected FixedText oDCQFx9;

	protected FixedText oDCQFx10;

	protected FixedText oDCqFx11;

	protected FixedText oDCqFx12;

	protected FixedText oDCQFx13;

	protected FixedText oDCQFx14;

	protected FixedText oDCQFx15;

	protected FixedText oDCQFx16;

	protected FixedText oDCQFx17;

	protected FixedText oDCQFx18;

	protected FixedText oDCQFx19;

	protected FixedText oDCQFx20;

	protected FixedText oDCQFx21;

	protected FixedText oDCQFx22;

	protected FixedText oDCQFx23;

	/// <summary>
	/// Final poll label. The page has one label per row, 48 in all, against two edit fields per
	/// row, 96 in all.
	/// </summary>
	protected FixedText oDCQFx24;

	/// <summary>
	/// Focus handler for a code field. It takes the same (oCode, oDesc) pair as EditFocusDesc so
	/// both can be wired the same way, and it always returns NIL.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oCode", "oDesc" })]
	public virtual Usual EditFocusCode([CompilerGenerated] params Usual[] groupargs)
	{
		// Missing arguments are filled with NIL, so calling this with no arguments is allowed.
		int num = ((groupargs != null) ? groupargs.Length : 0);
		// groupargs[0] becomes oCode and groupargs[1] becomes oDesc. Any third or later argument
		// is never read.
		Usual oCode = ((num >= 1) ? groupargs[0] : Usual._NIL);
		// Example: a call with one argument gives num = 1, so oCode takes that argument and oDesc
		// falls back to NIL.
		Usual oDesc = ((num >= 2) ? groupargs[1] : Usual._NIL);
		return Usual._NIL;
	}

	/// <summary>
	/// Focus handler for a description field; oCode and oDesc arrive as the code and description
	/// controls of one pair. oDesc is reached late-bound, so it must be an object exposing Buffer
	/// and ParentMs.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oCode", "oDesc" })]
	public virtual Usual EditFocusDesc([CompilerGenerated] params Usual[] groupargs)
	{
		// Clipper calling convention: a null array counts as zero arguments, and any argument not
		// passed becomes NIL instead of raising an error.
		int num = ((groupargs != null) ? groupargs.Length : 0);
		// Example: a call with a code control and a description control gives num = 2, so oCode is
		// the first and oDesc the second. Swapping them would make the Buffer check below read the
		// code control.
		Usual oCode = ((num >= 1) ? groupargs[0] : Usual._NIL);
		// oDesc is the only argument the body below reads. It must come second, because a
		// one-argument call leaves it NIL and the Buffer lookup then runs against NIL instead of a
		// control.
		Usual oDesc = ((num >= 2) ? groupargs[1] : Usual._NIL);
		// Empty() counts a blank or whitespace-only Buffer as empty, so only a description field
		// with no real text gets the "Enter the " prompt written to its ParentMs. A field that
		// already holds text keeps its message untouched.
		if (Functions.Empty(Functions.IVarGet(Usual.ToObject(oDesc), (string)"Buffer")))
		{
			// Only the prompt text is set here; the help label itself is reached through the
			// ParentFx link that PostInit gives every field.
			Functions.IVarPut(Usual.ToObject(oDesc), (string)"ParentMs", (Usual)"Enter the ");
		}
		// NIL comes back on both paths, so a caller cannot tell from the result whether the prompt
		// was written.
		return Usual._NIL;
	}

	/// <summary>
	/// Runs once the page's controls exist. It points every code and description field at the
	/// parent window's FxHelp label so that focus messages land in one shared place.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
	public override Usual PostInit([CompilerGenerated] params Usual[] groupargs)
	{
		// The oWindow, iCtlID and uExtra arguments are unpacked to keep the calling convention but
		// are not used in the body below.
		int num = ((groupargs != null) ? groupargs.Length : 0);
		// Positions 0, 1 and 2 map to oWindow, iCtlID and uExtra. With fewer arguments the missing
		// ones become NIL, and a fourth or later argument is never read.
		Usual oWindow = ((num >= 1) ? groupargs[0] : Usual._NIL);
		Usual iCtlID = ((num >= 2) ? groupargs[1] : Usual._NIL);
		// The 96 assignments that follow each read FxHelp again from oParentWD through a
		// late-bound lookup instead of reading it once. They run in a fixed order: element rows 1
		// to 24, code before description in each row, then poll rows 1 to 24 in the same pattern.
		Usual uExtra = ((num >= 3) ? groupargs[2] : Usual._NIL);
		((XSingleLineEdit)oDCElCode1SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElDesc1SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElCode2SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElDesc2SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElCode3SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElDesc3SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElCode4SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElDesc4SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElCode5SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElDesc5SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElCode6SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElDesc6SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElCode7SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElDesc7SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElCode8SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElDesc8SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElCode9SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElDesc9SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElCode10SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElDesc10SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElCode11SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElDesc11SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElCode12SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElDesc12SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElCode13SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElDesc13SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElCode14SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElDesc14SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElCode15SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElDesc15SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElCode16SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElDesc16SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElCode17SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElDesc17SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElCode18SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElDesc18SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElCode19SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElDesc19SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElCode20SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElDesc20SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElCode21SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElDesc21SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElCode22SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElDesc22SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElCode23SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElDesc23SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElCode24SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCElDesc24SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollCode1SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollDesc1SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollCode2SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollDesc2SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollCode3SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollDesc3SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollCode4SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollDesc4SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollCode5SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollDesc5SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollCode6SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollDesc6SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollCode7SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollDesc7SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollCode8SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollDesc8SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollCode9SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollDesc9SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollCode10SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollDesc10SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollCode11SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollDesc11SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollCode12SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollDesc12SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollCode13SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollDesc13SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollCode14SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollDesc14SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollCode15SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollDesc15SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollCode16SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollDesc16SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollCode17SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollDesc17SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollCode18SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollDesc18SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollCode19SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollDesc19SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollCode20SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollDesc20SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollCode21SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollDesc21SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollCode22SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollDesc22SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollCode23SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollDesc23SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollCode24SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		((XSingleLineEdit)oDCPollDesc24SLE).ParentFx = Functions.IVarGet((object)oParentWD, (string)"FxHelp");
		// All 96 fields are linked in turn before this return. A field added to the page must also
		// get its own ParentFx line above, or it shows no help text.
		return Usual._NIL;
	}

	/// <summary>
	/// Each property hands out its control wrapped in a Usual, so callers can reach a field by name
	/// through late binding. The properties follow alphabetical order, so row 10 comes before row
	/// 1.
	/// </summary>
	public virtual Usual ElCode10SLE
	{
		// Read-only: there is no setter, so the control behind ElCode10SLE can only be changed
		// through the protected field oDCElCode10SLE.
		get
		{
			// The control object itself is returned, not its text, so callers read or change the
			// live field.
			return oDCElCode10SLE;
		}
	}

	/// <summary>
	/// Row 11 code control. Its description partner is ElDesc11SLE, and PostInit gives both the
	/// same FxHelp target.
	/// </summary>
	public virtual Usual ElCode11SLE
	{
		get
		{
			return oDCElCode11SLE;
		}
	}

	public virtual Usual ElCode12SLE
	{
		get
		{
			return oDCElCode12SLE;
		}
	}

	public virtual Usual ElCode13SLE
	{
		get
		{
			return oDCElCode13SLE;
		}
	}

	public virtual Usual ElCode14SLE
	{
		get
		{
			return oDCElCode14SLE;
		}
	}

	/// <summary>
	/// Like every accessor here, this returns whatever oDCElCode15SLE holds when it is read.
	/// Nothing is created on demand, so reading it before the field is assigned gives back the
	/// unassigned value.
	/// </summary>
	public virtual Usual ElCode15SLE
	{
		get
		{
			return oDCElCode15SLE;
		}
	}

	public virtual Usual ElCode16SLE
	{
		get
		{
			return oDCElCode16SLE;
		}
	}

	public virtual Usual ElCode17SLE
	{
		get
		{
			return oDCElCode17SLE;
		}
	}

	public virtual Usual ElCode18SLE
	{
		get
		{
			return oDCElCode18SLE;
		}
	}

	public virtual Usual ElCode19SLE
	{
		get
		{
			return oDCElCode19SLE;
		}
	}

	/// <summary>
	/// Row 1 sorts after rows 10 to 19 because the properties are in alphabetical order.
	/// </summary>
	public virtual Usual ElCode1SLE
	{
		// Worked ordering: comparing "ElCode1SLE" with "ElCode10SLE", the characters match through
		// the "1". Then "S" meets "0", and since "0" sorts before "S", ElCode10SLE comes first.
		get
		{
			return oDCElCode1SLE;
		}
	}

	public virtual Usual ElCode20SLE
	{
		get
		{
			return oDCElCode20SLE;
		}
	}

	public virtual Usual ElCode21SLE
	{
		get
		{
			return oDCElCode21SLE;
		}
	}

	public virtual Usual ElCode22SLE
	{
		get
		{
			return oDCElCode22SLE;
		}
	}

	public virtual Usual ElCode23SLE
	{
		get
		{
			return oDCElCode23SLE;
		}
	}

	public virtual Usual ElCode24SLE
	{
		get
		{
			return oDCElCode24SLE;
		}
	}

	/// <summary>
	/// ElCode24SLE comes right before this one because "4" sorts before "S". Row 2 therefore
	/// follows row 24 in this list.
	/// </summary>
	public virtual Usual ElCode2SLE
	{
		get
		{
			return oDCElCode2SLE;
		}
	}

	public virtual Usual ElCode3SLE
	{
		get
		{
			return oDCElCode3SLE;
		}
	}

	public virtual Usual ElCode4SLE
	{
		get
		{
			return oDCElCode4SLE;
		}
	}

	public virtual Usual ElCode5SLE
	{
		get
		{
			return oDCElCode5SLE;
		}
	}

	public virtual Usual ElCode6SLE
	{
		get
		{
			return oDCElCode6SLE;
		}
	}

	public virtual Usual ElCode7SLE
	{
		get
		{
			return oDCElCode7SLE;
		}
	}

	public virtual Usual ElCode8SLE
	{
		get
		{
			return oDCElCode8SLE;
		}
	}

	/// <summary>
	/// Last element code accessor. Row 9 sorts after every other row, since "9" is the highest
	/// leading digit among 1 to 24.
	/// </summary>
	public virtual Usual ElCode9SLE
	{
		get
		{
			return oDCElCode9SLE;
		}
	}

	/// <summary>
	/// Element description accessors follow the same alphabetical order as the code accessors.
	/// </summary>
	public virtual Usual ElDesc10SLE
	{
		// First description accessor. It pairs with ElCode10SLE, and the two properties have the
		// same row number in their names.
		get
		{
			return oDCElDesc10SLE;
		}
	}

	public virtual Usual ElDesc11SLE
	{
		get
		{
			return oDCElDesc11SLE;
		}
	}

	public virtual Usual ElDesc12SLE
	{
		get
		{
			return oDCElDesc12SLE;
		}
	}

	public virtual Usual ElDesc13SLE
	{
		get
		{
			return oDCElDesc13SLE;
		}
	}

	public virtual Usual ElDesc14SLE
	{
		get
		{
			return oDCElDesc14SLE;
		}
	}

	public virtual Usual ElDesc15SLE
	{
		get
		{
			return oDCElDesc15SLE;
		}
	}

	public virtual Usual ElDesc16SLE
	{
		get
		{
			return oDCElDesc16SLE;
		}
	}

	public virtual Usual ElDesc17SLE
	{
		get
		{
			return oDCElDesc17SLE;
		}
	}

	public virtual Usual ElDesc18SLE
	{
		get
		{
			return oDCElDesc18SLE;
		}
	}

	public virtual Usual ElDesc19SLE
	{
		get
		{
			return oDCElDesc19SLE;
		}
	}

	/// <summary>
	/// Row 1 description control. It appears after ElDesc19SLE for the same name-ordering reason as
	/// ElCode1SLE.
	/// </summary>
	public virtual Usual ElDesc1SLE
	{
		get
		{
			return oDCElDesc1SLE;
		}
	}

	public virtual Usual ElDesc20SLE
	{
		get
		{
			return oDCElDesc20SLE;
		}
	}

	public virtual Usual ElDesc21SLE
	{
		get
		{
			return oDCElDesc21SLE;
		}
	}

	public virtual Usual ElDesc22SLE
	{
		get
		{
			return oDCElDesc22SLE;
		}
	}

	public virtual Usual ElDesc23SLE
	{
		get
		{
			return oDCElDesc23SLE;
		}
	}

	public virtual Usual ElDesc24SLE
	{
		get
		{
			return oDCElDesc24SLE;
		}
	}

	/// <summary>
	/// Row 2 description, placed after ElDesc24SLE. To find a row's accessor, match the number in
	/// its name, not its position in this list.
	/// </summary>
	public virtual Usual ElDesc2SLE
	{
		get
		{
			return oDCElDesc2SLE;
		}
	}

	public virtual Usual ElDesc3SLE
	{
		get
		{
			return oDCElDesc3SLE;
		}
	}

	public virtual Usual ElDesc4SLE
	{
		get
		{
			return oDCElDesc4SLE;
		}
	}

	public virtual Usual ElDesc5SLE
	{
		get
		{
			return oDCElDesc5SLE;
		}
	}

	public virtual Usual ElDesc6SLE
	{
		get
		{
			return oDCElDesc6SLE;
		}
	}

	public virtual Usual ElDesc7SLE
	{
		get
		{
			return oDCElDesc7SLE;
		}
	}

	public virtual Usual ElDesc8SLE
	{
		get
		{
			return oDCElDesc8SLE;
		}
	}

	/// <summary>
	/// Last element description accessor. After this come the poll accessors, sorted the same way
	/// by name.
	/// </summary>
	public virtual Usual ElDesc9SLE
	{
		get
		{
			return oDCElDesc9SLE;
		}
	}

	/// <summary>
	/// Poll code accessors; the same alphabetical ordering applies.
	/// </summary>
	public virtual Usual PollCode10SLE
	{
		// Row 10 poll code control. It pairs with PollDesc10SLE, and both come from the same row
		// on the page.
		get
		{
			return oDCPollCode10SLE;
		}
	}

	public virtual Usual PollCode11SLE
	{
		get
		{
			return oDCPollCode11SLE;
		}
	}

	public virtual Usual PollCode12SLE
	{
		get
		{
			return oDCPollCode12SLE;
		}
	}

	public virtual Usual PollCode13SLE
	{
		get
		{
			return oDCPollCode13SLE;
		}
	}

	public virtual Usual PollCode14SLE
	{
		get
		{
			return oDCPollCode14SLE;
		}
	}

	public virtual Usual PollCode15SLE
	{
		get
		{
			return oDCPollCode15SLE;
		}
	}

	public virtual Usual PollCode16SLE
	{
		get
		{
			return oDCPollCode16SLE;
		}
	}

	public virtual Usual PollCode17SLE
	{
		get
		{
			return oDCPollCode17SLE;
		}
	}

	public virtual Usual PollCode18SLE
	{
		get
		{
			return oDCPollCode18SLE;
		}
	}

	public virtual Usual PollCode19SLE
	{
		get
		{
			return oDCPollCode19SLE;
		}
	}

	/// <summary>
	/// Row 1 poll code. It sits after PollCode19SLE because of the name ordering, not the row
	/// number.
	/// </summary>
	public virtual Usual PollCode1SLE
	{
		get
		{
			return oDCPollCode1SLE;
		}
	}

	public virtual Usual PollCode20SLE
	{
		get
		{
			return oDCPollCode20SLE;
		}
	}

	public virtual Usual PollCode21SLE
	{
		get
		{
			return oDCPollCode21SLE;
		}
	}

	public virtual Usual PollCode22SLE
	{
		get
		{
			return oDCPollCode22SLE;
		}
	}

	public virtual Usual PollCode23SLE
	{
		get
		{
			return oDCPollCode23SLE;
		}
	}

	public virtual Usual PollCode24SLE
	{
		get
		{
			return oDCPollCode24SLE;
		}
	}

	/// <summary>
	/// Row 2 poll code, listed after PollCode24SLE.
	/// </summary>
	public virtual Usual PollCode2SLE
	{
		get
		{
			return oDCPollCode2SLE;
		}
	}

	public virtual Usual PollCode3SLE
	{
		get
		{
			return oDCPollCode3SLE;
		}
	}

	public virtual Usual PollCode4SLE
	{
		get
		{
			return oDCPollCode4SLE;
		}
	}

	public virtual Usual PollCode5SLE
	{
		get
		{
			return oDCPollCode5SLE;
		}
	}

	public virtual Usual PollCode6SLE
	{
		get
		{
			return oDCPollCode6SLE;
		}
	}

	public virtual Usual PollCode7SLE
	{
		get
		{
			return oDCPollCode7SLE;
		}
	}

	public virtual Usual PollCode8SLE
	{
		get
		{
			return oDCPollCode8SLE;
		}
	}

	/// <summary>
	/// Last poll code accessor. Row 9 ends the list, as it does for the element accessors.
	/// </summary>
	public virtual Usual PollCode9SLE
	{
		get
		{
			return oDCPollCode9SLE;
		}
	}

	/// <summary>
	/// Poll description accessors; the same alphabetical ordering applies.
	/// </summary>
	public virtual Usual PollDesc10SLE
	{
		// First poll description accessor. It pairs with PollCode10SLE, and like every description
		// control here it may be the oDesc that EditFocusDesc checks for an empty Buffer.
		get
		{
			return oDCPollDesc10SLE;
		}
	}

	public virtual Usual PollDesc11SLE
	{
		get
		{
			return oDCPollDesc11SLE;
		}
	}

	public virtual Usual PollDesc12SLE
	{
		get
		{
			return oDCPollDesc12SLE;
		}
	}

	public virtual Usual PollDesc13SLE
	{
		get
		{
			return oDCPollDesc13SLE;
		}
	}

	public virtual Usual PollDesc14SLE
	{
		get
		{
			return oDCPollDesc14SLE;
		}
	}

	public virtual Usual PollDesc15SLE
	{
		get
		{
			return oDCPollDesc15SLE;
		}
	}

	public virtual Usual PollDesc16SLE
	{
		get
		{
			return oDCPollDesc16SLE;
		}
	}

	public virtual Usual PollDesc17SLE
	{
		get
		{
			return oDCPollDesc17SLE;
		}
	}

	public virtual Usual PollDesc18SLE
	{
		get
		{
			return oDCPollDesc18SLE;
		}
	}

	public virtual Usual PollDesc19SLE
	{
		get
		{
			return oDCPollDesc19SLE;
		}
	}

	/// <summary>
	/// Row 1 poll description. It follows PollDesc19SLE in the list and pairs with PollCode1SLE.
	/// </summary>
	public virtual Usual PollDesc1SLE
	{
		get
		{
			return oDCPollDesc1SLE;
		}
	}

	public virtual Usual PollDesc20SLE
	{
		get
		{
			return oDCPollDesc20SLE;
		}
	}

	public virtual Usual PollDesc21SLE
	{
		get
		{
			return oDCPollDesc21SLE;
		}
	}

	public virtual Usual PollDesc22SLE
	{
		get
		{
			return oDCPollDesc22SLE;
		}
	}

	public virtual Usual PollDesc23SLE
	{
		get
		{
			return oDCPollDesc23SLE;
		}
	}

	public virtual Usual PollDesc24SLE
	{
		get
		{
			return oDCPollDesc24SLE;
		}
	}

	/// <summary>
	/// Row 2 poll description, placed after PollDesc24SLE.
	/// </summary>
	public virtual Usual PollDesc2SLE
	{
		get
		{
			return oDCPollDesc2SLE;
		}
	}

	public virtual Usual PollDesc3SLE
	{
		get
		{
			return oDCPollDesc3SLE;
		}
	}

	public virtual Usual PollDesc4SLE
	{
		get
		{
			return oDCPollDesc4SLE;
		}
	}

	public virtual Usual PollDesc5SLE
	{
		get
		{
			return oDCPollDesc5SLE;
		}
	}

	public virtual Usual PollDesc6SLE
	{
		get
		{
			return oDCPollDesc6SLE;
		}
	}

	public virtual Usual PollDesc7SLE
	{
		get
		{
			return oDCPollDesc7SLE;
		}
	}

	public virtual Usual PollDesc8SLE
	{
		get
		{
			return oDCPollDesc8SLE;
		}
	}

	/// <summary>
	/// Final accessor of the page. Row 9's poll description closes the 96 properties, one for each
	/// edit field that PostInit links.
	/// </summary>
	public virtual Usual PollDesc9SLE
	{
		get
		{
			return oDCPollDesc9SLE;
		}
	}
}
