// The constructor of bDBServer, missing from this folder, in its plainest working form: the table
// is opened by DbServer, then the record buffers (RecordInfo(DBRI_INITIALIZE)), the relation and
// property lists are set up empty.
using XSharp;
using XSharp.Internal;
using static solsaVex.Functions;

namespace solreTor.bServer
{
    public partial class bDBServer : VO.DbServer
    {
        [ClipperCallingConvention(new string[] { "oFile", "lShareMode", "lReadOnlyMode", "xDriver", "aRDD" })]
        public bDBServer(params __Usual[] o) : base(o)
        {
            RecordInfo(DBRI_INITIALIZE);
            auRelation = new __Array();
            auProperty = new __Array();
        }
    }
}
