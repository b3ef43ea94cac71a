// Stand-in for VOGUIClasses: members AppGlobals calls that the other stand-in files lack,
// written from its callers.
using System.Windows.Forms;
using XSharp;
using static XSharp.RT.Functions;

namespace VO
{
    public partial class ListBox
    {
        /// <summary>The text of the selected item; assigning selects the item with that text (none when absent).</summary>
        public new virtual __Usual CurrentItem
        {
            get => base.CurrentItem;
            set
            {
                string cText = IsNil(value) ? "" : AsString(value).Trim();
                int nFound = -1;
                for (int i = 0; i < Items.Count; i++)
                {
                    if (((GuiListItem)Items[i]).Text.Trim() == cText) { nFound = i; break; }
                }
                SelIndex = nFound;
            }
        }
    }
}
