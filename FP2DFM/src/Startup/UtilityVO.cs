/*
 * Defines small integer codes in four static classes: numbered fields and edit-state values. Field
 * numbers start at 1 and run without gaps, while edit states start at 0. Each class carries its
 * own edit-state constants, and their values differ between classes, so a code is only comparable
 * with constants from the class it came from.
 */
using XSharp;
using XSharp.VO;



// Header Area
namespace Startup
{
	static class CheckFieldIds 
	{
        /// <summary>
        /// C_ values fill 1 to 10 and M_ values fill 1 to 15, each value used once. The A_, C_ and
        /// M_ sets are numbered independently, so 2 is A_MEMCHG, C_ACCOUNT and M_CLIENT at once.
        /// </summary>
        public const int A_MEMARR =1;
        public const int A_MEMCHG =2;
        public const int C_ACCOUNT =2;
        public const int C_AMOUNT =5;
        public const int C_CHANGE =9;
        public const int C_CHECKNO =1;
        public const int C_CHKDATE =4;
        public const int C_CLRDATE =8;
        public const int C_FILENUM =3;
        public const int C_ISSUEDT =6;
        public const int C_RECNO =10;
        public const int C_RECON =7;
        public const int CAN_EDIT =1;
        public const int M_ACCT =11;
        public const int M_AMT =6;
        public const int M_ANO =1;
        public const int M_CAT =7;
        public const int M_CHANGE =10;
        public const int M_CLIENT =2;
        public const int M_CODE =3;
        public const int M_COMMNT =12;
        public const int M_DATE =5;
        public const int M_DESC =4;
        public const int M_PLG =13;
        public const int M_PROG =14;
        public const int M_REC =9;
        public const int M_STYPE =15;
        public const int M_TYPE =8;
        /// <summary>
        /// MEMO_ENTRY is 2 and NO_EDIT is 3, whereas EditModeFlags and GroupCodeWindowControlIds
        /// give NO_EDIT the value 2.
        /// </summary>
        public const int MEMO_ENTRY =2;
        public const int NEW_LINE =0;
        public const int NO_EDIT =3;
    }
    /// <summary>
    /// Carries the same A_, M_ and edit-state values as CheckFieldIds, without the C_ set.
    /// </summary>
    static class MemoFieldIds 
	{
        public const int A_MEMARR =1;
        public const int A_MEMCHG =2;
        public const int CAN_EDIT =1;
        public const int M_ACCT =11;
        public const int M_AMT =6;
        public const int M_ANO =1;
        public const int M_CAT =7;
        public const int M_CHANGE =10;
        public const int M_CLIENT =2;
        public const int M_CODE =3;
        public const int M_COMMNT =12;
        public const int M_DATE =5;
        public const int M_DESC =4;
        public const int M_PLG =13;
        public const int M_PROG =14;
        public const int M_REC =9;
        public const int M_STYPE =15;
        public const int M_TYPE =8;
        public const int MEMO_ENTRY =2;
        public const int NEW_LINE =0;
        public const int NO_EDIT =3;
    }
    static class EditModeFlags 
	{
        public const int CAN_EDIT =1;
        public const int NEW_LINE =0;
        public const int NO_EDIT =2;
        /// <summary>
        /// STARTUP_ at -1 lies below every other edit state in this class.
        /// </summary>
        public const int STARTUP_ =-1;
    }
    /// <summary>
    /// M_ values match MemoFieldIds except at 11, which is M_CR instead of M_ACCT. The set also
    /// stops at 13, with no M_PROG or M_STYPE.
    /// </summary>
    static class RecordFieldIds 
	{
        public const int CAN_EDIT =1;
        public const int M_AMT =6;
        public const int M_ANO =1;
        public const int M_CAT =7;
        public const int M_CHANGE =10;
        public const int M_CLIENT =2;
        public const int M_CODE =3;
        public const int M_COMMNT =12;
        public const int M_CR =11;
        public const int M_DATE =5;
        public const int M_DESC =4;
        public const int M_PLG =13;
        public const int M_REC =9;
        public const int M_TYPE =8;
        public const int MEMO_ENTRY =2;
        public const int NEW_LINE =0;
        public const int NO_EDIT =3;
    }
}
