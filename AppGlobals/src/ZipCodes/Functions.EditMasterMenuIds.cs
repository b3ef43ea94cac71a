/*
 * Adds two integer menu command IDs, 3874 and 3875, plus two internal static fields, a raw native
 * pointer and an unsigned integer, to the shared partial Functions class.
 */
#pragma warning disable CS0108

namespace ZipCodes
{
    public static partial class Functions
    {
        #region Global Static Constants
        public const int
         IDM_EditMaster_Options_Edit_Master_Record_ID = 3875,
         IDM_EditMaster_Options_ID = 3874;
        internal static unsafe void* NativeHandle;
        #endregion Global Static Constants
        #region Global Static Variables
        internal static uint NativeUintNb;
        #endregion Global Static Variables
    }
}
