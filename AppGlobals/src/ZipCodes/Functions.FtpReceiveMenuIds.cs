/*
 * Adds string and integer constants and a block of internal static working fields to the shared
 * partial Functions class. The five FBMenu command IDs are consecutive, the FTP_ values number
 * settings from 1 to 6, and INI_START_VALUES holds a bracketed section header. The static fields
 * are process-wide, so a value one caller leaves in a field is still there for the next caller.
 * Nothing here initialises them beyond the language defaults of zero and null.
 */
#pragma warning disable CS0108

namespace ZipCodes
{
    public static partial class Functions
    {
        #region Global Static Constants
        public const string IDA_FBMenu = "FBMenu";
public const string IDM_FBMenu = "FBMenu";
/// <summary>
/// IDs run from 17925 to 17929: the _xx_ item itself is lowest and the four commands follow it.
/// </summary>
public const int IDM_FBMenu_xx_Create_Directory_ID = 17928, IDM_FBMenu_xx_Delete_File_ID = 17926, IDM_FBMenu_xx_ID = 17925, IDM_FBMenu_xx_Receive_File_ID = 17927, IDM_FBMenu_xx_Remove_Directory_ID = 17929;
public const int FTP_DIRECTORY = 3, FTP_MAX = 6, FTP_PASSWORD = 2, FTP_PROXY = 5, FTP_SERVER = 4, FTP_USEHTTP = 6, FTP_USER = 1;
public const string INI_START_VALUES = "[FTP]";
public const int MAX_BUFF_SIZE = 10000;

		#endregion Global Static Constants
		#region Global Static Variables
		internal static uint DashPos;
		internal static uint SearchPos;
		internal static uint SegmentLength;
		internal static uint PrefixCount;
		internal static uint PrefixIndex;
		internal static uint MatchPos;
		internal static uint FullLength;
		internal static uint LastErrorNumber;
		internal static uint SuffixPosition;
		internal static XSharp.__Array CommaArray;
		internal static uint CommaLength;
		internal static uint CommaPosition;
		internal static XSharp.__Float CommaNumber;
		internal static XSharp.__Array NoBlanksArray;
		internal static uint NoBlanksLength;
		internal static uint NoBlanksPosition;
		internal static XSharp.__Float NoBlanksNumber;
		internal static uint FillLength;
		internal static uint FillArrayLength;
		internal static uint FillIndex;
		internal static uint FillPosition;
		internal static uint PhoneIndex;
		internal static uint PhoneLength;
		internal static uint StreetStart;
		internal static uint StreetSpace;
		internal static uint ReplaceAt;
		internal static uint ReplaceEnd;
		internal static uint ReplaceLength;
		internal static uint ReplaceSourceLength;
		internal static XSharp.__Array WorkArrayPl;
		internal static uint ActiveMask;
		internal static uint WorkUintPn;
		internal static XSharp.__Float WorkFloatPp;
		#endregion Global Static Variables
    }
}
