/*
 * Adds LBMenu command IDs 9109 to 9114, an F_EXTENSION value of 6, and five internal static
 * working fields. Because they are static, these fields keep their values between calls and start
 * as zero, false or null.
 */
#pragma warning disable CS0108

namespace ZipCodes
{
    public static partial class Functions
    {
        #region Global Static Constants
        public const string IDA_LBMenu = "LBMenu";
public const string IDM_LBMenu = "LBMenu";
public const int IDM_LBMenu_x_Create_Directory_ID = 9113, IDM_LBMenu_x_Delete_File_ID = 9110, IDM_LBMenu_x_ID = 9109, IDM_LBMenu_x_Remove_Directory_ID = 9114, IDM_LBMenu_x_Send_all_Files_ID = 9112, IDM_LBMenu_x_Send_File_ID = 9111;
public const int F_EXTENSION = 6;

		#endregion Global Static Constants
		#region Global Static Variables
		internal static bool CommaSuffixFound;
		internal static uint CommaPos;
		internal static uint SpacePos;
		internal static XSharp.__Array Parts;
		internal static uint MarkerPos;
		#endregion Global Static Variables
    }
}
