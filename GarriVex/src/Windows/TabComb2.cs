// The constructor that builds the window's controls, which the class lacked: each control field
// the class declares, with its id from the window's control ids where they exist, in a plain
// layout (fields top to bottom in columns, push buttons on the right), named after the field.
using XSharp;
using XSharp.Internal;
using VO;

public partial class TabComb2
{
	/// <summary>
	/// Positional arguments oWindow, oResourceID and iCtlID arrive as one __Usual array, which the
	/// base constructor also receives unchanged.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public TabComb2(params __Usual[] args) : base(args)
	{
		// Null or short argument arrays produce NIL for the missing values.
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual iCtlID = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		// Ids here come from named constants in WindowCommands.CombineClientsControlIds rather
		// than from numbers counted from 100, so each control carries whatever id its constant
		// defines. SecondaryHWSLE is 68 pixels high, so the next row starts at 10 + 68 + 4 = 82
		// instead of 34.
		oDCSecondaryHWSLE = new XHomeWorkMSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB2_SECONDARYHWSLE, new Point(10, 10), new Dimension(250, 68));
		oDCSecondaryHWSLE.HyperLabel = new HyperLabel(new __Symbol("SecondaryHWSLE"), "Secondary HW");
		oDCEmpAddr1SLE = new XTextSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB2_EMPADDR1SLE, new Point(10, 82), new Dimension(250, 20));
		oDCEmpAddr1SLE.HyperLabel = new HyperLabel(new __Symbol("EmpAddr1SLE"), "Emp Addr1");
		oDCEmpAddr2SLE = new XTextSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB2_EMPADDR2SLE, new Point(10, 106), new Dimension(250, 20));
		oDCEmpAddr2SLE.HyperLabel = new HyperLabel(new __Symbol("EmpAddr2SLE"), "Emp Addr2");
		oDCEmpCitySLE = new XTextSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB2_EMPCITYSLE, new Point(10, 130), new Dimension(250, 20));
		oDCEmpCitySLE.HyperLabel = new HyperLabel(new __Symbol("EmpCitySLE"), "Emp City");
		// State and zip use their own edit classes but keep the same 250 by 20 box and 24-pixel
		// step.
		oDCEmpStateSLE = new XStateSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB2_EMPSTATESLE, new Point(10, 154), new Dimension(250, 20));
		oDCEmpStateSLE.HyperLabel = new HyperLabel(new __Symbol("EmpStateSLE"), "Emp State");
		oDCEmpZipSLE = new XZipcodeSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB2_EMPZIPSLE, new Point(10, 178), new Dimension(250, 20));
		oDCEmpZipSLE.HyperLabel = new HyperLabel(new __Symbol("EmpZipSLE"), "Emp Zip");
		oDCOccuSLE = new XOccuSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB2_OCCUSLE, new Point(10, 202), new Dimension(250, 20));
		oDCOccuSLE.HyperLabel = new HyperLabel(new __Symbol("OccuSLE"), "Occu");
		// The description control shares the caption Occu with the field above it, but its
		// HyperLabel symbol, OccuDSLE, differs.
		oDCOccuDSLE = new XDescControl(this, WindowCommands.CombineClientsControlIds.TABCOMB2_OCCUDSLE, new Point(10, 226), new Dimension(250, 20));
		oDCOccuDSLE.HyperLabel = new HyperLabel(new __Symbol("OccuDSLE"), "Occu");
		oDCTitleSLE = new XTextSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB2_TITLESLE, new Point(10, 250), new Dimension(250, 20));
		oDCTitleSLE.HyperLabel = new HyperLabel(new __Symbol("TitleSLE"), "Title");
		// Push buttons stack at x 560 in 30-pixel steps, from Emp Addr at 10 through Title at 100.
		// Buttons created later continue the same column, with Opwarn at 130 and Related at 160.
		oCCPBEmpAddr = new XPushButton10(this, WindowCommands.CombineClientsControlIds.TABCOMB2_PBEMPADDR, new Point(560, 10), new Dimension(110, 24), "Emp Addr");
		oCCPBEmpAddr.HyperLabel = new HyperLabel(new __Symbol("PBEmpAddr"), "Emp Addr");
		oCCPBOccu = new XPushButton10(this, WindowCommands.CombineClientsControlIds.TABCOMB2_PBOCCU, new Point(560, 40), new Dimension(110, 24), "Occu");
		oCCPBOccu.HyperLabel = new HyperLabel(new __Symbol("PBOccu"), "Occu");
		oCCPBOccuD = new XPushButton10(this, WindowCommands.CombineClientsControlIds.TABCOMB2_PBOCCUD, new Point(560, 70), new Dimension(110, 24), "Occu D");
		oCCPBOccuD.HyperLabel = new HyperLabel(new __Symbol("PBOccuD"), "Occu D");
		oCCPBTitle = new XPushButton10(this, WindowCommands.CombineClientsControlIds.TABCOMB2_PBTITLE, new Point(560, 100), new Dimension(110, 24), "Title");
		oCCPBTitle.HyperLabel = new HyperLabel(new __Symbol("PBTitle"), "Title");
		// The Fx controls start blank, and nothing here sets their text.
		oDCFxEmpAddr1 = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB2_FXEMPADDR1, new Point(10, 274), new Dimension(250, 20), "");
		oDCFxEmpAddr2 = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB2_FXEMPADDR2, new Point(10, 298), new Dimension(250, 20), "");
		oDCFxEmpCity = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB2_FXEMPCITY, new Point(10, 322), new Dimension(250, 20), "");
		oDCFxEmpState = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB2_FXEMPSTATE, new Point(10, 346), new Dimension(250, 20), "");
		oDCFxEmpZip = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB2_FXEMPZIP, new Point(10, 370), new Dimension(250, 20), "");
		oDCFxOccu = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB2_FXOCCU, new Point(10, 394), new Dimension(250, 20), "");
		oDCFxOccuD = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB2_FXOCCUD, new Point(10, 418), new Dimension(250, 20), "");
		oDCFxTitle = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB2_FXTITLE, new Point(10, 442), new Dimension(250, 20), "");
		oDCOpWarnSLE = new XTextSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB2_OPWARNSLE, new Point(10, 466), new Dimension(250, 20));
		oDCOpWarnSLE.HyperLabel = new HyperLabel(new __Symbol("OpWarnSLE"), "Op Warn");
		// The left column ends at y 466 with OpWarnSLE, so OpWarnFx starts the second column at x
		// 280, y 10.
		oDCOpWarnFx = new XFixedText10(this, WindowCommands.CombineClientsControlIds.TABCOMB2_OPWARNFX, new Point(280, 10), new Dimension(250, 20), "Op Warn:");
		oCCPBOpwarn = new XPushButton10(this, WindowCommands.CombineClientsControlIds.TABCOMB2_PBOPWARN, new Point(560, 130), new Dimension(110, 24), "Opwarn");
		oCCPBOpwarn.HyperLabel = new HyperLabel(new __Symbol("PBOpwarn"), "Opwarn");
		oDCFxOpWarn = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB2_FXOPWARN, new Point(280, 34), new Dimension(250, 20), "");
		oDCOpWarnFx1 = new XFixedText10(this, WindowCommands.CombineClientsControlIds.TABCOMB2_OPWARNFX1, new Point(280, 58), new Dimension(250, 20), "Op Warn1");
		oDCFxRelName1 = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB2_FXRELNAME1, new Point(280, 82), new Dimension(250, 20), "");
		oDCFxRelated = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB2_FXRELATED, new Point(280, 106), new Dimension(250, 20), "");
		oCCPBRelated = new XPushButton10(this, WindowCommands.CombineClientsControlIds.TABCOMB2_PBRELATED, new Point(560, 160), new Dimension(110, 24), "Related");
		oCCPBRelated.HyperLabel = new HyperLabel(new __Symbol("PBRelated"), "Related");
		oDCFxRelName = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB2_FXRELNAME, new Point(280, 130), new Dimension(250, 20), "");
		// RelatedSLE is a number field and, at y 154, the last control in the second column.
		oDCRelatedSLE = new XNumberSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB2_RELATEDSLE, new Point(280, 154), new Dimension(250, 20));
		oDCRelatedSLE.HyperLabel = new HyperLabel(new __Symbol("RelatedSLE"), "Related");
		// No Caption or Size is set here, so both stay as the base class leaves them. Layout runs
		// once all controls exist.
		__PlainLayout();
		// PostInit runs last, with the owner window and NIL.
		PostInit(oWindow, __Usual._NIL);
	}
}
