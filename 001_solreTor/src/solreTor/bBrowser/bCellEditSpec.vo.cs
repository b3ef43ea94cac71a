using VO;
using XSharp;

namespace solreTor.bBrowser
{
    /// <summary>
    /// Holds the state of a single cell edit. The constructor takes no action, so each field keeps
    /// its default until it is assigned.
    /// </summary>
    public class bCellEditSpec
    {
        public object Edit;
        public object EditBox;
        public bCell EditCell;
        public uint EditStartFlags;
        public uint EditCloseFlags;
        public int EditMode;
        public uint EditFlags;
        public _winRECT EditArea;

        public bCellEditSpec(params __Usual[] args)
        {
        }
    }
}
