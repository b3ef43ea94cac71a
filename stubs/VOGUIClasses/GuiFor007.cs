// Stand-in for VOGUIClasses: DataListView, the list view that shows the records of a data server
// (part 007's MasterBrowseWin): setting Server reads the server's records, one row each, and a
// column shows the field its name symbol names.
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
}
