/*
 * Declares a qualifying tab page holding five numbered rows of entry controls. Each row has
 * prefix, first, middle, last, suffix, FEC, office, district, state and date. The page also has
 * three standalone date fields and a set of labels. Each entry control is exposed through a
 * read-only __Usual property named after its field without the oDC prefix. Labels get no property,
 * so code reaching controls by name can read entry fields but not the labels.
 */
using XSharp;
using VO;

//Tab 1 - Qualifying 
public partial class TabQual : XTabPage
{
	protected XFixedText oDCFixedText3;
	protected XFixedText oDCCandFx;
	/// <summary>
	/// Row 1 starts here, and rows 2 to 5 repeat the same ten controls in the same order with the
	/// next digit. A change to one row's layout has to be copied to the other four.
	/// </summary>
	protected XPrefixSLE oDCPrefix1SLE;
	protected XTextSLE oDCFirst1SLE;
	protected XTextSLE oDCMiddle1SLE;
	protected XTextSLE oDCLast1SLE;
	protected XTextSLE oDCSuffix1SLE;
	protected XTextSLE oDCFEC1SLE;
	/// <summary>
	/// Office is the only per-row field typed XArraySLE, while district is free text and state uses
	/// the dedicated XStateSLE.
	/// </summary>
	protected XArraySLE oDCOffice1SLE;
	protected XTextSLE oDCDistrict1SLE;
	protected XStateSLE oDCState1SLE;
	protected XDateSLE oDCDate1SLE;
	protected XPrefixSLE oDCPrefix2SLE;
	protected XTextSLE oDCFirst2SLE;
	protected XTextSLE oDCMiddle2SLE;
	protected XTextSLE oDCLast2SLE;
	protected XTextSLE oDCSuffix2SLE;
	protected XTextSLE oDCFEC2SLE;
	protected XArraySLE oDCOffice2SLE;
	protected XTextSLE oDCDistrict2SLE;
	protected XStateSLE oDCState2SLE;
	protected XDateSLE oDCDate2SLE;
	protected XPrefixSLE oDCPrefix3SLE;
	protected XTextSLE oDCFirst3SLE;
	protected XTextSLE oDCMiddle3SLE;
	protected XTextSLE oDCLast3SLE;
	protected XTextSLE oDCSuffix3SLE;
	protected XTextSLE oDCFEC3SLE;
	protected XArraySLE oDCOffice3SLE;
	protected XTextSLE oDCDistrict3SLE;
	protected XStateSLE oDCState3SLE;
	protected XDateSLE oDCDate3SLE;
	protected XPrefixSLE oDCPrefix4SLE;
	protected XTextSLE oDCFirst4SLE;
	protected XTextSLE oDCMiddle4SLE;
	protected XTextSLE oDCLast4SLE;
	protected XTextSLE oDCSuffix4SLE;
	protected XTextSLE oDCFEC4SLE;
	protected XArraySLE oDCOffice4SLE;
	protected XTextSLE oDCDistrict4SLE;
	protected XStateSLE oDCState4SLE;
	protected XDateSLE oDCDate4SLE;
	protected XPrefixSLE oDCPrefix5SLE;
	protected XTextSLE oDCFirst5SLE;
	protected XTextSLE oDCMiddle5SLE;
	protected XTextSLE oDCLast5SLE;
	protected XTextSLE oDCSuffix5SLE;
	protected XTextSLE oDCFEC5SLE;
	protected XArraySLE oDCOffice5SLE;
	protected XTextSLE oDCDistrict5SLE;
	protected XStateSLE oDCState5SLE;
	protected XDateSLE oDCDate5SLE;
	/// <summary>
	/// These three dates stand apart from the numbered rows and are exposed as ContribDateSLE,
	/// RegisDateSLE and QualDateSLE.
	/// </summary>
	protected XDateSLE oDCContribDateSLE;
	protected XDateSLE oDCRegisDateSLE;
	protected XDateSLE oDCQualDateSLE;
	protected XFixedText oDCContribFx;
	protected XFixedText oDCRegistrationFx;
	protected XFixedText oDCContribFx2;
	protected XFixedText oDCFECIDFx;
	protected XFixedText oDCOfficeFx;
	protected XFixedText oDCDistFx;
	protected XFixedText oDCDateFx;
	/// <summary>
	/// There is only one plain FixedText label per name part, rather than one per row.
	/// </summary>
	protected FixedText oDCPrefixFx;
	protected FixedText oDCFirstFx;
	protected FixedText oDCMiddleFx;
	protected FixedText oDCLastFx;
	protected FixedText oDCSuffixFx;

	/// <summary>
	/// The accessors are listed alphabetically rather than by row. Each returns its control boxed
	/// as __Usual, so callers lose the concrete control type and must cast or use late binding.
	/// </summary>
	public virtual __Usual ContribDateSLE => oDCContribDateSLE;

	/// <summary>
	/// The digit in each accessor name matches the row digit of the field it returns, so Date3SLE
	/// returns the row 3 date.
	/// </summary>
	public virtual __Usual Date1SLE => oDCDate1SLE;

	public virtual __Usual Date2SLE => oDCDate2SLE;

	public virtual __Usual Date3SLE => oDCDate3SLE;

	public virtual __Usual Date4SLE => oDCDate4SLE;

	public virtual __Usual Date5SLE => oDCDate5SLE;

	public virtual __Usual District1SLE => oDCDistrict1SLE;

	public virtual __Usual District2SLE => oDCDistrict2SLE;

	public virtual __Usual District3SLE => oDCDistrict3SLE;

	public virtual __Usual District4SLE => oDCDistrict4SLE;

	public virtual __Usual District5SLE => oDCDistrict5SLE;

	public virtual __Usual FEC1SLE => oDCFEC1SLE;

	public virtual __Usual FEC2SLE => oDCFEC2SLE;

	public virtual __Usual FEC3SLE => oDCFEC3SLE;

	public virtual __Usual FEC4SLE => oDCFEC4SLE;

	public virtual __Usual FEC5SLE => oDCFEC5SLE;

	public virtual __Usual First1SLE => oDCFirst1SLE;

	public virtual __Usual First2SLE => oDCFirst2SLE;

	public virtual __Usual First3SLE => oDCFirst3SLE;

	public virtual __Usual First4SLE => oDCFirst4SLE;

	public virtual __Usual First5SLE => oDCFirst5SLE;

	public virtual __Usual Last1SLE => oDCLast1SLE;

	public virtual __Usual Last2SLE => oDCLast2SLE;

	public virtual __Usual Last3SLE => oDCLast3SLE;

	public virtual __Usual Last4SLE => oDCLast4SLE;

	public virtual __Usual Last5SLE => oDCLast5SLE;

	public virtual __Usual Middle1SLE => oDCMiddle1SLE;

	public virtual __Usual Middle2SLE => oDCMiddle2SLE;

	public virtual __Usual Middle3SLE => oDCMiddle3SLE;

	public virtual __Usual Middle4SLE => oDCMiddle4SLE;

	public virtual __Usual Middle5SLE => oDCMiddle5SLE;

	/// <summary>
	/// The Office accessors return XArraySLE controls, which differ in type from the text fields
	/// around them even though the accessor type hides this.
	/// </summary>
	public virtual __Usual Office1SLE => oDCOffice1SLE;

	public virtual __Usual Office2SLE => oDCOffice2SLE;

	public virtual __Usual Office3SLE => oDCOffice3SLE;

	public virtual __Usual Office4SLE => oDCOffice4SLE;

	public virtual __Usual Office5SLE => oDCOffice5SLE;

	public virtual __Usual Prefix1SLE => oDCPrefix1SLE;

	public virtual __Usual Prefix2SLE => oDCPrefix2SLE;

	public virtual __Usual Prefix3SLE => oDCPrefix3SLE;

	public virtual __Usual Prefix4SLE => oDCPrefix4SLE;

	public virtual __Usual Prefix5SLE => oDCPrefix5SLE;

	/// <summary>
	/// QualDateSLE and RegisDateSLE return page-level dates, not per-row ones.
	/// </summary>
	public virtual __Usual QualDateSLE => oDCQualDateSLE;

	public virtual __Usual RegisDateSLE => oDCRegisDateSLE;

	/// <summary>
	/// The State accessors return XStateSLE controls, one per row.
	/// </summary>
	public virtual __Usual State1SLE => oDCState1SLE;

	public virtual __Usual State2SLE => oDCState2SLE;

	public virtual __Usual State3SLE => oDCState3SLE;

	public virtual __Usual State4SLE => oDCState4SLE;

	public virtual __Usual State5SLE => oDCState5SLE;

	/// <summary>
	/// Suffix5SLE closes the list. Adding a sixth row would need new fields and a new accessor for
	/// each of the ten controls.
	/// </summary>
	public virtual __Usual Suffix1SLE => oDCSuffix1SLE;

	public virtual __Usual Suffix2SLE => oDCSuffix2SLE;

	public virtual __Usual Suffix3SLE => oDCSuffix3SLE;

	public virtual __Usual Suffix4SLE => oDCSuffix4SLE;

	public virtual __Usual Suffix5SLE => oDCSuffix5SLE;
}
