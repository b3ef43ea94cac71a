/*
 * Holds the state of one cell edit: the edit objects, the cell being edited, the start, close and
 * mode flags and the edit rectangle. Clear puts every field back to null or zero.
 */
using VO;
using XSharp;

namespace solreTor.bBrowser
{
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

        /// <summary>
        /// All arguments are ignored, so a new instance starts with every field null or zero.
        /// </summary>
        public bCellEditSpec(params __Usual[] args)
        {
        }

        /// <summary>Forgets the edit: no edit controls, no cell, no flags.</summary>
        public virtual void Clear()
        {
            Edit = null;
            EditBox = null;
            EditCell = null;
            EditStartFlags = 0u;
            EditCloseFlags = 0u;
            EditMode = 0;
            EditFlags = 0u;
            EditArea = default(_winRECT);
        }
    }
}
