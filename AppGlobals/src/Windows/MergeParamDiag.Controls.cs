// Constructor of MergeParamDiag: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;
using solreTor.bBrowser;

public partial class MergeParamDiag
{
	/// <summary>
	/// Builds the merge-field dialog in code: a bBrowser of fields, Save and Cancel buttons, Select
	/// All, Default and Deselect All check boxes, help text, and a field-count label pair. The
	/// controls are not created in ID order, but each position follows its ID. Size and layout are
	/// set once every control exists.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public MergeParamDiag(params __Usual[] args) : base(args)
	{
		oDCbMergeFields = new bBrowser(this, 100, new Point(12, 12), new Dimension(460, 220));
		oDCbMergeFields.HyperLabel = new HyperLabel(new __Symbol("bMergeFields"), "b Merge Fields");
		oCCPBSave = new XPushButton(this, 101, new Point(302, 12), new Dimension(110, 26), "Save");
		oCCPBSave.HyperLabel = new HyperLabel(new __Symbol("PBSave"), "Save");
		oCCPBCancel = new XPushButton(this, 102, new Point(302, 44), new Dimension(110, 26), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		oDCSelectAllCBX = new XCheckBox10(this, 103, new Point(12, 238), new Dimension(200, 20), "Select All");
		oDCSelectAllCBX.HyperLabel = new HyperLabel(new __Symbol("SelectAllCBX"), "Select All");
		// The IDs jump to 106 to 108 here, and the 104 and 105 labels are made afterwards. Their y
		// values (264, 290, then 316) still follow ID order.
		DefaultCheckBox = new XCheckBox10Bold(this, 106, new Point(12, 316), new Dimension(200, 20), "Default");
		// The HyperLabel symbol is DefaultCBX, not the field name DefaultCheckBox, and the same
		// holds for DeselectAllCBX.
		DefaultCheckBox.HyperLabel = new HyperLabel(new __Symbol("DefaultCBX"), "Default");
		DeselectAllCheckBox = new XCheckBox10(this, 107, new Point(12, 342), new Dimension(200, 20), "Deselect All");
		DeselectAllCheckBox.HyperLabel = new HyperLabel(new __Symbol("DeselectAllCBX"), "Deselect All");
		HelpText = new XHelpText(this, 108, new Point(12, 368), new Dimension(200, 20), "Help Text");
		HelpText.HyperLabel = new HyperLabel(new __Symbol("HelpText"), "Help Text");
		oDCFieldCountFx = new XFixedText10(this, 104, new Point(12, 264), new Dimension(200, 20), "Field Count");
		oDCFieldCountFx.HyperLabel = new HyperLabel(new __Symbol("FieldCountFx"), "Field Count");
		oDCFxFieldCount = new XFixedText10(this, 105, new Point(12, 290), new Dimension(200, 20), "Field Count");
		oDCFxFieldCount.HyperLabel = new HyperLabel(new __Symbol("FxFieldCount"), "Field Count");
		Size = new Dimension(440, 356);
		__PlainLayout();
		// PostInit runs here only for an object whose type is exactly MergeParamDiag.
		if (GetType() == typeof(MergeParamDiag)) PostInit(args);
	}
}
