// Constructor of TabMasDocs: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class TabMasDocs
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public TabMasDocs(params __Usual[] args) : base(args)
	{
		oDCFolderSLE = new XTextSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		oDCFolderSLE.HyperLabel = new HyperLabel(new __Symbol("FolderSLE"), "Folder");
		oDCFolderFx = new XFixedText(this, 101, new Point(12, 40), new Dimension(200, 20), "Folder");
		oDCFolderFx.HyperLabel = new HyperLabel(new __Symbol("FolderFx"), "Folder");
		oDCbDocuments = new solreTor.bBrowser.bBrowser(this, 102, new Point(12, 66), new Dimension(460, 220));
		oDCbDocuments.HyperLabel = new HyperLabel(new __Symbol("bDocuments"), "b Documents");
		oCCPBCreateShow = new XPushButton(this, 103, new Point(482, 12), new Dimension(110, 26), "Create Show");
		oCCPBCreateShow.HyperLabel = new HyperLabel(new __Symbol("PBCreateShow"), "Create Show");
		oCCPBFolder = new XPushButton(this, 104, new Point(482, 44), new Dimension(110, 26), "Folder");
		oCCPBFolder.HyperLabel = new HyperLabel(new __Symbol("PBFolder"), "Folder");
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(TabMasDocs))
		{
			PostInit(args);
		}
	}
}
