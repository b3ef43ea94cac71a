/*
 * Before the window is shown, points the list view at the shared GLOoIVMASTER server and rebuilds
 * its columns. Each field gets one column of width 10, labelled with the field name, except FANO
 * and FLOOKUP.
 */
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;

public partial class MasterBrowseWin : XDataWindow
{
	
	protected DataListView oDCMasterView;

	[ClipperCallingConvention(new string[] { })]
	public override __Usual XPreShow(params __Usual[] args)
	{
		int i, iFCount;
		string cField = "";

		iFCount = (int)GLOoIVMASTER.FCount;
		oDCMasterView.Server = new __Usual((object)GLOoIVMASTER);
		// Clearing the columns first stops a repeated call from adding a second set of columns.
		oDCMasterView.DeleteAllColumns();
		// Field positions are numbered from 1 through FCount.
		for (i = 1; i <= iFCount; i++)
		{
			cField = (string)GLOoIVMASTER.FieldName((__Usual)i);
			if (!__StringEquals(cField, "FANO") && cField != "FLOOKUP")
			{
				oDCMasterView.AddColumn(
					new __Usual((object)new ListViewColumn((__Usual)10,
					new __Usual((object)new HyperLabel((__Usual)String2Symbol(cField), (__Usual)cField)))));
			}
		}
		return (__Usual)true;
	}
}
