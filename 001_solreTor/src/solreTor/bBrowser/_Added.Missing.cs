// Added to mend compile gaps: classes of solreTor.bBrowser that this part names but does not
// hold, written from their callers in this part (members they use only).
using XSharp;

namespace solreTor.bBrowser
{
    public partial class bGrid { }
    public partial class bRectangle { }
    public partial class bRecordGroupItem { }
    public partial class bHighlightStyle { }
    public partial class bRecordGroupInfo { }
    public partial class bRecordGroupHeader { }
    public partial class bRecordGroup { }
    public partial class bImageCache { }
    public partial class bGridConditionList { }
    public partial class bBrowserCollection { }
    public partial class bSelectConditionList { }
}
