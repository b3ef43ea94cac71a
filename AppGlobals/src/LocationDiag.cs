/*
 * Shows a caller-supplied array of receipt rows in an editable browser with three columns: name,
 * date and amount. XPreShow defines the column structure and then calls Buildgrid. Buildgrid wraps
 * a copy of the rows in an array server and binds it to the browser. ReceiptArr must therefore be
 * assigned before the window is shown, because Buildgrid clones whatever it holds at that moment.
 */
using XSharp;
using solreTor.bBrowser;
using solreTor.bServer;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

public partial class LocationDiag : XDialogWindow
{
	protected solreTor.bBrowser.bBrowser oDCbLocationCont;
	protected XPushButton oCCPBCancel;
	/// <summary>
	/// Holds the rows given through ReceiptArr. Buildgrid hands the browser a clone, so edits made
	/// in the grid change the copy and leave this array as it was.
	/// </summary>
	private __Array aReceiptArr;

	public virtual __Usual ReceiptArr
	{
		set
		{
			aReceiptArr = (__Array)value;
		}
	}

	public virtual __Usual Buildgrid(params __Usual[] a)
	{
		aDataArray = AClone(aReceiptArr);

		bArrayServer oDataBrowser;
		oDataBrowser = new bArrayServer(aStructure, aDataArray);

		// The styling and the Use binding happen only when the server reports itself open.
		// Otherwise the browser gets no data source.
		if ((bool)oDataBrowser.Used)
		{
			oDCbLocationCont.Editable = true;
			oDCbLocationCont.CaptionHeight = 18;
			((bTextStyle)oDCbLocationCont.CaptionView).Alignment = 2;
			((bTextStyle)oDCbLocationCont.CaptionView).Alignment = 768;
			oDCbLocationCont.Grid = new bGrid(3);
			oDCbLocationCont.Grid.Foreground = new VO.Color(192, 192, 192);
			oDCbLocationCont.Grid.BackgroundList.Add(new __Usual(new VO.Brush(4)));
			oDCbLocationCont.Grid.BackgroundList.Add(new __Usual(new VO.Brush(new __Usual(new VO.Color(240, 240, 240)))));
			oDCbLocationCont.Use(new __Usual(oDataBrowser));
		}
		// The rest of the grid stays editable while the third column is locked.
		bDataColumn oColumn = (bDataColumn)oDCbLocationCont.GetColumn(3);
		oColumn.Editable = false;
		oColumn.Alignment = 2;
		return true;
	}

	public override __Usual PostInit(params __Usual[] a)
	{
		lSkipEdit = true;
		oDCbLocationCont.OwnerAlignment = 52608;
		return __Usual._NIL;
	}

	public override __Usual XPreShow(params __Usual[] a)
	{
		aStructure = new __Array(new __Usual[0]);
		AAdd(aStructure, new __Array(new __Usual[] { "BNAME", "C", 40, 0, "Name" }));
		AAdd(aStructure, new __Array(new __Usual[] { "BDATE", "D", 8, 0, "Date" }));
		AAdd(aStructure, new __Array(new __Usual[] { "BAMOUNT", "C", 12, 2, "Amount" }));
		this.Buildgrid();
		return true;
	}
}
