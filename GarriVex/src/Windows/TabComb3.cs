// The constructor that builds the window's controls, which the class lacked: each control field
// the class declares, with its id from the window's control ids where they exist, in a plain
// layout (fields top to bottom in columns, push buttons on the right), named after the field.
using XSharp;
using XSharp.Internal;
using VO;

public partial class TabComb3
{
	/// <summary>
	/// The arguments arrive by position, and this attribute names positions 0 to 2. The whole array
	/// is also passed unchanged to the base constructor before any control is built.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public TabComb3(params __Usual[] args) : base(args)
	{
		// args may be null or shorter than three. Each missing position falls back to NIL, so a
		// call with only the owner window yields oWindow = args[0] and iCtlID = NIL. Both values
		// are passed on to PostInit at the end.
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual iCtlID = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		// Every control takes this window as owner and its id from CombineClientsControlIds, and
		// sits in a fixed grid. The first column is at x = 10 with rows 24 apart (20 high plus a
		// 4-pixel gap), so row n starts at y = 10 + 24 × (n − 1); the thirteenth row is at 298.
		oDCPh1DescSLE = new XTextSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB3_PH1DESCSLE, new Point(10, 10), new Dimension(250, 20));
		// The HyperLabel symbol is the field name without its oDC prefix, and the second argument
		// is the caption. Symbol and field name are kept in step for every labelled control here.
		oDCPh1DescSLE.HyperLabel = new HyperLabel(new __Symbol("Ph1DescSLE"), "Ph1 Desc");
		// Phone-number fields (Phone1 to Phone3, Fax and later Cell) use XPhoneSLE. Descriptions,
		// extensions and e-mail addresses use XTextSLE.
		oDCPhone1SLE = new XPhoneSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB3_PHONE1SLE, new Point(10, 34), new Dimension(250, 20));
		oDCPhone1SLE.HyperLabel = new HyperLabel(new __Symbol("Phone1SLE"), "Phone1");
		oDCPh1ExtSLE = new XTextSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB3_PH1EXTSLE, new Point(10, 58), new Dimension(250, 20));
		oDCPh1ExtSLE.HyperLabel = new HyperLabel(new __Symbol("Ph1ExtSLE"), "Ph1 Ext");
		oDCPh2DescSLE = new XTextSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB3_PH2DESCSLE, new Point(10, 82), new Dimension(250, 20));
		oDCPh2DescSLE.HyperLabel = new HyperLabel(new __Symbol("Ph2DescSLE"), "Ph2 Desc");
		oDCPhone2SLE = new XPhoneSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB3_PHONE2SLE, new Point(10, 106), new Dimension(250, 20));
		oDCPhone2SLE.HyperLabel = new HyperLabel(new __Symbol("Phone2SLE"), "Phone2");
		oDCPh2ExtSLE = new XTextSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB3_PH2EXTSLE, new Point(10, 130), new Dimension(250, 20));
		oDCPh2ExtSLE.HyperLabel = new HyperLabel(new __Symbol("Ph2ExtSLE"), "Ph2 Ext");
		oDCPh3DescSLE = new XTextSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB3_PH3DESCSLE, new Point(10, 154), new Dimension(250, 20));
		oDCPh3DescSLE.HyperLabel = new HyperLabel(new __Symbol("Ph3DescSLE"), "Ph3 Desc");
		oDCPhone3SLE = new XPhoneSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB3_PHONE3SLE, new Point(10, 178), new Dimension(250, 20));
		oDCPhone3SLE.HyperLabel = new HyperLabel(new __Symbol("Phone3SLE"), "Phone3");
		oDCPh3ExtSLE = new XTextSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB3_PH3EXTSLE, new Point(10, 202), new Dimension(250, 20));
		oDCPh3ExtSLE.HyperLabel = new HyperLabel(new __Symbol("Ph3ExtSLE"), "Ph3 Ext");
		oDCFaxSLE = new XPhoneSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB3_FAXSLE, new Point(10, 226), new Dimension(250, 20));
		oDCFaxSLE.HyperLabel = new HyperLabel(new __Symbol("FaxSLE"), "Fax");
		oDCEMail1SLE = new XTextSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB3_EMAIL1SLE, new Point(10, 250), new Dimension(250, 20));
		oDCEMail1SLE.HyperLabel = new HyperLabel(new __Symbol("EMail1SLE"), "E Mail1");
		oDCEMail2SLE = new XTextSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB3_EMAIL2SLE, new Point(10, 274), new Dimension(250, 20));
		oDCEMail2SLE.HyperLabel = new HyperLabel(new __Symbol("EMail2SLE"), "E Mail2");
		// The XFixedText10 labels take their caption as the last argument and get no HyperLabel.
		// They continue the first column straight after the twelve edit fields, starting at y =
		// 298.
		oDCDescriptionFx = new XFixedText10(this, WindowCommands.CombineClientsControlIds.TABCOMB3_DESCRIPTIONFX, new Point(10, 298), new Dimension(250, 20), "Description:");
		oDCAreaFx = new XFixedText10(this, WindowCommands.CombineClientsControlIds.TABCOMB3_AREAFX, new Point(10, 322), new Dimension(250, 20), "Area:");
		oDCExtensionFx = new XFixedText10(this, WindowCommands.CombineClientsControlIds.TABCOMB3_EXTENSIONFX, new Point(10, 346), new Dimension(250, 20), "Extension:");
		oDCEmailAddrFx = new XFixedText10(this, WindowCommands.CombineClientsControlIds.TABCOMB3_EMAILADDRFX, new Point(10, 370), new Dimension(250, 20), "Email Addr:");
		// Push buttons form their own column at x = 830, each 110 × 24, with rows 30 apart (10,
		// 40, 70 and so on). The button text and its HyperLabel caption are the same string.
		oCCPBPhone1 = new XPushButton10(this, WindowCommands.CombineClientsControlIds.TABCOMB3_PBPHONE1, new Point(830, 10), new Dimension(110, 24), "Phone1");
		oCCPBPhone1.HyperLabel = new HyperLabel(new __Symbol("PBPhone1"), "Phone1");
		oCCPBPhone2 = new XPushButton10(this, WindowCommands.CombineClientsControlIds.TABCOMB3_PBPHONE2, new Point(830, 40), new Dimension(110, 24), "Phone2");
		oCCPBPhone2.HyperLabel = new HyperLabel(new __Symbol("PBPhone2"), "Phone2");
		oCCPBPhone3 = new XPushButton10(this, WindowCommands.CombineClientsControlIds.TABCOMB3_PBPHONE3, new Point(830, 70), new Dimension(110, 24), "Phone3");
		oCCPBPhone3.HyperLabel = new HyperLabel(new __Symbol("PBPhone3"), "Phone3");
		oCCPBFax = new XPushButton10(this, WindowCommands.CombineClientsControlIds.TABCOMB3_PBFAX, new Point(830, 100), new Dimension(110, 24), "Fax");
		oCCPBFax.HyperLabel = new HyperLabel(new __Symbol("PBFax"), "Fax");
		oCCPBEmail1 = new XPushButton10(this, WindowCommands.CombineClientsControlIds.TABCOMB3_PBEMAIL1, new Point(830, 130), new Dimension(110, 24), "Email1");
		oCCPBEmail1.HyperLabel = new HyperLabel(new __Symbol("PBEmail1"), "Email1");
		oCCPBEmail2 = new XPushButton10(this, WindowCommands.CombineClientsControlIds.TABCOMB3_PBEMAIL2, new Point(830, 160), new Dimension(110, 24), "Email2");
		oCCPBEmail2.HyperLabel = new HyperLabel(new __Symbol("PBEmail2"), "Email2");
		// The XFixedText controls with an empty caption start out blank. The first column fills to
		// its twentieth row at y = 466 (10 + 24 × 19), after which placement moves to the next
		// column.
		oDCFxPh1Desc = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB3_FXPH1DESC, new Point(10, 394), new Dimension(250, 20), "");
		oDCFxPhone1 = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB3_FXPHONE1, new Point(10, 418), new Dimension(250, 20), "");
		oDCFxPh1Ext = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB3_FXPH1EXT, new Point(10, 442), new Dimension(250, 20), "");
		oDCFxPh2Ext = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB3_FXPH2EXT, new Point(10, 466), new Dimension(250, 20), "");
		// The second column starts at x = 280, which is the 250-pixel width of the first column
		// plus a 20-pixel gap, and it restarts at y = 10.
		oDCFxPhone2 = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB3_FXPHONE2, new Point(280, 10), new Dimension(250, 20), "");
		oDCFxPh2Desc = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB3_FXPH2DESC, new Point(280, 34), new Dimension(250, 20), "");
		oDCFxPh3Ext = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB3_FXPH3EXT, new Point(280, 58), new Dimension(250, 20), "");
		oDCFxPhone3 = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB3_FXPHONE3, new Point(280, 82), new Dimension(250, 20), "");
		oDCFxPh3Desc = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB3_FXPH3DESC, new Point(280, 106), new Dimension(250, 20), "");
		oDCFxFax = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB3_FXFAX, new Point(280, 130), new Dimension(250, 20), "");
		oDCExtensionFx1 = new XFixedText10(this, WindowCommands.CombineClientsControlIds.TABCOMB3_EXTENSIONFX1, new Point(280, 154), new Dimension(250, 20), "Extension1");
		oDCAreaFx1 = new XFixedText10(this, WindowCommands.CombineClientsControlIds.TABCOMB3_AREAFX1, new Point(280, 178), new Dimension(250, 20), "Area1");
		oDCDescriptionFx1 = new XFixedText10(this, WindowCommands.CombineClientsControlIds.TABCOMB3_DESCRIPTIONFX1, new Point(280, 202), new Dimension(250, 20), "Description1");
		oDCFxEmail1 = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB3_FXEMAIL1, new Point(280, 226), new Dimension(250, 20), "");
		oDCFxEmail2 = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB3_FXEMAIL2, new Point(280, 250), new Dimension(250, 20), "");
		oDCEmailAddrFx1 = new XFixedText10(this, WindowCommands.CombineClientsControlIds.TABCOMB3_EMAILADDRFX1, new Point(280, 274), new Dimension(250, 20), "Email Addr1");
		// The carrier field is the only XWirelessSLE; the cell number below it uses XPhoneSLE like
		// the other phone fields.
		oDCCarrierSLE = new XWirelessSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB3_CARRIERSLE, new Point(280, 298), new Dimension(250, 20));
		oDCCarrierSLE.HyperLabel = new HyperLabel(new __Symbol("CarrierSLE"), "Carrier");
		oDCCarrierFx1 = new XFixedText10(this, WindowCommands.CombineClientsControlIds.TABCOMB3_CARRIERFX1, new Point(280, 322), new Dimension(250, 20), "Carrier1");
		oDCCellSLE = new XPhoneSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB3_CELLSLE, new Point(280, 346), new Dimension(250, 20));
		oDCCellSLE.HyperLabel = new HyperLabel(new __Symbol("CellSLE"), "Cell");
		// PBCell and PBCarrier continue the button column at y = 190 and 220, after PBEmail2 at
		// 160, even though they are created in the middle of the second column.
		oCCPBCell = new XPushButton10(this, WindowCommands.CombineClientsControlIds.TABCOMB3_PBCELL, new Point(830, 190), new Dimension(110, 24), "Cell");
		oCCPBCell.HyperLabel = new HyperLabel(new __Symbol("PBCell"), "Cell");
		oCCPBCarrier = new XPushButton10(this, WindowCommands.CombineClientsControlIds.TABCOMB3_PBCARRIER, new Point(830, 220), new Dimension(110, 24), "Carrier");
		oCCPBCarrier.HyperLabel = new HyperLabel(new __Symbol("PBCarrier"), "Carrier");
		oDCCellFx1 = new XFixedText10(this, WindowCommands.CombineClientsControlIds.TABCOMB3_CELLFX1, new Point(280, 370), new Dimension(250, 20), "Cell1");
		oDCCarrierFx2 = new XFixedText10(this, WindowCommands.CombineClientsControlIds.TABCOMB3_CARRIERFX2, new Point(280, 394), new Dimension(250, 20), "Carrier2");
		oDCCellFx2 = new XFixedText10(this, WindowCommands.CombineClientsControlIds.TABCOMB3_CELLFX2, new Point(280, 418), new Dimension(250, 20), "Cell2");
		oDCFxCell = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB3_FXCELL, new Point(280, 442), new Dimension(250, 20), "");
		// This is the twentieth row of the second column (y = 466), so that column is full and the
		// remaining labels open a third.
		oDCFxCarrier = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB3_FXCARRIER, new Point(280, 466), new Dimension(250, 20), "");
		// The third column sits at x = 550, one more step of 270 from 280, and holds only the two
		// fax labels.
		oDCFaxDescFx2 = new XFixedText10(this, WindowCommands.CombineClientsControlIds.TABCOMB3_FAXDESCFX2, new Point(550, 10), new Dimension(250, 20), "Fax Desc2");
		oDCFaxDescFx1 = new XFixedText10(this, WindowCommands.CombineClientsControlIds.TABCOMB3_FAXDESCFX1, new Point(550, 34), new Dimension(250, 20), "Fax Desc1");
		// __PlainLayout runs only after every control field above has been assigned. Calling it
		// earlier would run it while those fields are still unset.
		__PlainLayout();
		// PostInit receives the window and control id unpacked at the top, plus two NIL arguments.
		// That is one NIL more than WebImport passes.
		PostInit(oWindow, iCtlID, __Usual._NIL, __Usual._NIL);
	}
}
