using VO;
using VOWin32APILibrary;
using XSharp;
using static XSharp.RT.Functions;

namespace solreTor.bBrowser
{
    /// <summary>
    /// Subclass of RichEdit that sets the status of the hyperlabel of the associated fieldspec.
    /// This is useful because otherwise the status of the edit is ignored in PerformValidations().
    /// </summary>
    public class bRichEdit : RichEdit
    {
        public bRichEdit() : base()
        {
        }

        /// <summary>
        /// A failed fieldspec validation stores the fieldspec's status in oHlStatus and returns
        /// false. With no fieldspec, or when validation passes, the status is cleared and true is
        /// returned.
        /// </summary>
        public override __Usual PerformValidations(params __Usual[] args)
        {
            if (IsInstanceOfUsual(oFieldSpec, "FieldSpec"))
            {
                if (!(bool) Send(oFieldSpec, "PerformValidations", this.Value, this))
                {
                    oHlStatus = (HyperLabel) __Usual.ToObject(IVarGet(oFieldSpec, "Status"));
                    return false;
                }
            }
            oHlStatus = null;
            return true;
        }
    }
}
