// Stand-in for VOGUIClasses: DataListView, the list view that shows the records of a data server
// (GarriVex's MasterBrowseWin): setting Server reads the server's records, one row each, and a
// column shows the field its name symbol names. Also the members GarriVex calls that the other
// GUI stand-ins lack: Range over wider numbers (progress bars over record counts) and
// FixedText.SetStandardStyle (the alignment of the text).
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;

namespace VO
{
    public partial class DataListView : ListView
    {
        protected __Usual oDataServer;

        public DataListView() { }
        [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension", "kStyle" })]
        public DataListView(params __Usual[] args) : base(args) { }

        public new virtual __Usual Server
        {
            get => oDataServer;
            set
            {
                oDataServer = value;
                DeleteAll();
                if (!(__Usual.ToObject(value) is DataServer s)) return;
                int nFields = (int)s.FCount;
                s.GoTop();
                while (!(bool)s.EoF)
                {
                    var oItem = new ListViewItem();
                    for (int i = 1; i <= nFields; i++)
                        oItem.SetText(AsString(s.FIELDGET(i)), new __Symbol((string)s.FieldName(i)));
                    AddItem(oItem);
                    s.Skip(1);
                }
            }
        }
    }

    public partial class Range
    {
        /// <summary>Range(nMin, nMax) over wider numbers (record counts are DWORDs).</summary>
        public Range(long min, long max) : this((int)min, (int)max) { }

        /// <summary>Range with its two bounds given as an argument list.</summary>
        public Range(__Usual[] args) : this(args != null && args.Length >= 1 ? (int)args[0] : 0, args != null && args.Length >= 2 ? (int)args[1] : 0) { }
    }

    public partial class FixedText
    {
        /// <summary>The text style: 0 left, 1 centred, 2 right aligned.</summary>
        [ClipperCallingConvention(new string[] { "kStyle" })]
        public virtual __Usual SetStandardStyle(params __Usual[] args)
        {
            int nStyle = args != null && args.Length >= 1 ? (int)args[0] : 0;
            if (WinFormsControl is System.Windows.Forms.Label oLabel)
            {
                oLabel.TextAlign = nStyle == 1 ? System.Drawing.ContentAlignment.TopCenter : (nStyle == 2 ? System.Drawing.ContentAlignment.TopRight : System.Drawing.ContentAlignment.TopLeft);
            }
            return __Usual._NIL;
        }
    }
}
