// Constructor of TabPacNote: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class TabPacNote
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public TabPacNote(params __Usual[] args) : base(args)
	{
		oDCNoteMLE = new XMultiLineEdit(this, Startup.PacControlIds.TABPACNOTE_NOTEMLE, new Point(12, 12), new Dimension(280, 80));
		oDCNoteMLE.HyperLabel = new HyperLabel(new __Symbol("NoteMLE"), "Note");
		oDCNotepadFx = new VO.FixedText(this, Startup.PacControlIds.TABPACNOTE_NOTEPADFX, new Point(12, 98), new Dimension(200, 20), "Notepad");
		oDCNotepadFx.HyperLabel = new HyperLabel(new __Symbol("NotepadFx"), "Notepad");
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(TabPacNote))
		{
			PostInit(args);
		}
	}
}
