/*
 * Builds the field layout for a Cal print file type as an xBase structure array, one four-element
 * row per field: name, type letter, width and decimal count. CalStru reads only its first argument
 * and tests it against each known type name in turn. The first match appends that type's rows one
 * by one, so row order is the column order of the layout. Each call builds a new array and touches
 * no other state. Text fields are C with zero decimals, and every numeric field is N, width 12
 * with 2 decimals.
 */
using System.Windows.Forms;
using XSharp;
using XSharp.RT;
using XSharp.RDD.Support;

public partial class CalPrintBase : StateRepPrint
{
	/// <summary>
	/// Returns the field structure of a Cal print file.
	/// @param cFile character, name of the file type (CALCVR1, CALCVR2, CALCVR3, CALLOAN, CALEXP, CALRECPT, CALPAY, CALTOT or CALSPLIT)
	/// @returns an array of field definitions (name, type, length, decimals); empty for an unknown file type
	/// </summary>
	public virtual __Usual CalStru(params __Usual[] x)
	{
		// The null check lets a null params array count as zero arguments, so reading Length
		// cannot throw.
		var count = x!= null ? x.Length : 0;
		// Only the first argument selects the layout and any further arguments are ignored. With
		// no arguments the selector is NIL.
		var cFile1 = count >= 1 ? x[0] : __Usual._NIL;
		// Starts with no rows. Because the tests below form one if/else-if chain, at most one
		// branch fills it. When no test matches, the array is returned still empty.
		var Structure = new __Array();
		// The runtime's inexact xBase = rule decides each test, not exact string equality. When
		// exact comparison is off, the left value only has to begin with the right-hand literal,
		// so a value of CALCVR1X still picks this branch. No one of the nine literals is a prefix
		// of another, so the order of the tests does not change which branch wins. A shorter name
		// placed earlier in the chain would catch every value that starts with it.
		if (__Usual.__InexactEquals(cFile1, "CALCVR1"))
		{
			// Every name in this branch is exactly ten characters, with short names padded by
			// trailing spaces; ten is the longest field name a DBF header holds. REC_TYPE is 3
			// wide here, while the other layouts give it 4 or 6.
			Functions.AAdd(Structure, new __Array("REC_TYPE  ", "C", 3, 0));
			Functions.AAdd(Structure, new __Array("FORM_TYPE ", "C", 4, 0));
			Functions.AAdd(Structure, new __Array("FILER_ID  ", "C", 9, 0));
			Functions.AAdd(Structure, new __Array("ENTITY_CD ", "C", 3, 0));
			Functions.AAdd(Structure, new __Array("FILER_NAML", "C", 60, 0));
			Functions.AAdd(Structure, new __Array("FILER_NAMF", "C", 45, 0));
			Functions.AAdd(Structure, new __Array("FILER_NAMT", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("FILER_NAMS", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("REPORT_NUM", "C", 3, 0));
			// Date-named fields here (RPT_DATE, FROM_DATE, THRU_DATE, ELECT_DATE) are
			// eight-character C fields, not D fields. They are stored as text, and any conversion
			// to a date value is left to the code that fills or reads them.
			Functions.AAdd(Structure, new __Array("RPT_DATE  ", "C", 8, 0));
			Functions.AAdd(Structure, new __Array("STMT_TYPE ", "C", 2, 0));
			Functions.AAdd(Structure, new __Array("RPT_ID_NUM", "C", 30, 0));
			Functions.AAdd(Structure, new __Array("FROM_DATE ", "C", 8, 0));
			Functions.AAdd(Structure, new __Array("THRU_DATE ", "C", 8, 0));
			Functions.AAdd(Structure, new __Array("ELECT_DATE", "C", 8, 0));
			// The FILER, MAIL, TRES and CAND address blocks in this layout all use the same
			// widths: ADR1 and ADR2 34, CITY 20, ST 2 and ZIP4 10.
			Functions.AAdd(Structure, new __Array("FILER_ADR1", "C", 34, 0));
			Functions.AAdd(Structure, new __Array("FILER_ADR2", "C", 34, 0));
			Functions.AAdd(Structure, new __Array("FILER_CITY", "C", 20, 0));
			Functions.AAdd(Structure, new __Array("FILER_ST  ", "C", 2, 0));
			Functions.AAdd(Structure, new __Array("FILER_ZIP4", "C", 10, 0));
			// Phone and fax fields are 13 characters in every layout that has them.
			Functions.AAdd(Structure, new __Array("FILER_PHON", "C", 13, 0));
			Functions.AAdd(Structure, new __Array("FILER_FAX ", "C", 13, 0));
			Functions.AAdd(Structure, new __Array("FILE_EMAIL", "C", 60, 0));
			Functions.AAdd(Structure, new __Array("MAIL_ADR1 ", "C", 34, 0));
			Functions.AAdd(Structure, new __Array("MAIL_ADR2 ", "C", 34, 0));
			Functions.AAdd(Structure, new __Array("MAIL_CITY ", "C", 20, 0));
			Functions.AAdd(Structure, new __Array("MAIL_ST   ", "C", 2, 0));
			Functions.AAdd(Structure, new __Array("MAIL_ZIP4 ", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("TRES_NAML ", "C", 60, 0));
			Functions.AAdd(Structure, new __Array("TRES_NAMF ", "C", 45, 0));
			Functions.AAdd(Structure, new __Array("TRES_NAMT ", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("TRES_NAMS ", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("TRES_ADR1 ", "C", 34, 0));
			Functions.AAdd(Structure, new __Array("TRES_ADR2 ", "C", 34, 0));
			Functions.AAdd(Structure, new __Array("TRES_CITY ", "C", 20, 0));
			Functions.AAdd(Structure, new __Array("TRES_ST   ", "C", 2, 0));
			Functions.AAdd(Structure, new __Array("TRES_ZIP4 ", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("TRES_PHON ", "C", 13, 0));
			Functions.AAdd(Structure, new __Array("TRES_FAX  ", "C", 13, 0));
			Functions.AAdd(Structure, new __Array("TRES_EMAIL", "C", 60, 0));
			// CMTTE_TYPE through BRDBASE_YN are single-character fields.
			Functions.AAdd(Structure, new __Array("CMTTE_TYPE", "C", 1, 0));
			Functions.AAdd(Structure, new __Array("CONTROL_YN", "C", 1, 0));
			Functions.AAdd(Structure, new __Array("SPONSOR_YN", "C", 1, 0));
			Functions.AAdd(Structure, new __Array("PRIMFRM_YN", "C", 1, 0));
			Functions.AAdd(Structure, new __Array("BRDBASE_YN", "C", 1, 0));
			// Together the three 100-character AMENDEXP fields hold up to 300 characters of text.
			Functions.AAdd(Structure, new __Array("AMENDEXP_1", "C", 100, 0));
			Functions.AAdd(Structure, new __Array("AMENDEXP_2", "C", 100, 0));
			Functions.AAdd(Structure, new __Array("AMENDEXP_3", "C", 100, 0));
			Functions.AAdd(Structure, new __Array("CAND_NAML ", "C", 60, 0));
			Functions.AAdd(Structure, new __Array("CAND_NAMF ", "C", 45, 0));
			Functions.AAdd(Structure, new __Array("CAND_NAMT ", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("CAND_NAMS ", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("CAND_ADR1 ", "C", 34, 0));
			Functions.AAdd(Structure, new __Array("CAND_ADR2 ", "C", 34, 0));
			Functions.AAdd(Structure, new __Array("CAND_CITY ", "C", 20, 0));
			Functions.AAdd(Structure, new __Array("CAND_ST   ", "C", 2, 0));
			Functions.AAdd(Structure, new __Array("CAND_ZIP4 ", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("CAND_PHON ", "C", 13, 0));
			Functions.AAdd(Structure, new __Array("CAND_FAX  ", "C", 13, 0));
			Functions.AAdd(Structure, new __Array("CAND_EMAIL", "C", 60, 0));
			Functions.AAdd(Structure, new __Array("BAL_NAME  ", "C", 60, 0));
			Functions.AAdd(Structure, new __Array("BAL_NUM   ", "C", 3, 0));
			Functions.AAdd(Structure, new __Array("BAL_JURIS ", "C", 40, 0));
			Functions.AAdd(Structure, new __Array("OFFICE_CD ", "C", 3, 0));
			Functions.AAdd(Structure, new __Array("OFFIC_DSCR", "C", 40, 0));
			Functions.AAdd(Structure, new __Array("JURIS_CD  ", "C", 3, 0));
			Functions.AAdd(Structure, new __Array("JURIS_DSCR", "C", 40, 0));
			Functions.AAdd(Structure, new __Array("DIST_NO   ", "C", 3, 0));
			Functions.AAdd(Structure, new __Array("OFF_S_H_CD", "C", 1, 0));
			// CALCVR1 ends here with 70 rows, the largest of the nine layouts.
			Functions.AAdd(Structure, new __Array("SUP_OPP_CD", "C", 1, 0));
		}
		else if (__Usual.__InexactEquals(cFile1, "CALCVR2"))
		{
			// CALCVR2 has 33 rows and opens with a four-character REC_TYPE, one more than CALCVR1
			// uses.
			Functions.AAdd(Structure, new __Array("REC_TYPE  ", "C", 4, 0));
			Functions.AAdd(Structure, new __Array("FORM_TYPE ", "C", 4, 0));
			Functions.AAdd(Structure, new __Array("TRAN_ID   ", "C", 20, 0));
			Functions.AAdd(Structure, new __Array("ENTITY_CD ", "C", 3, 0));
			// F460_PART appears only in this layout.
			Functions.AAdd(Structure, new __Array("F460_PART ", "C", 2, 0));
			Functions.AAdd(Structure, new __Array("CMTE_ID   ", "C", 9, 0));
			Functions.AAdd(Structure, new __Array("ENTY_NAML ", "C", 60, 0));
			Functions.AAdd(Structure, new __Array("ENTY_NAMF ", "C", 45, 0));
			Functions.AAdd(Structure, new __Array("ENTY_NAMT ", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("ENTY_NAMS ", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("ENTY_ADR1 ", "C", 34, 0));
			Functions.AAdd(Structure, new __Array("ENTY_ADR2 ", "C", 34, 0));
			Functions.AAdd(Structure, new __Array("ENTY_CITY ", "C", 20, 0));
			Functions.AAdd(Structure, new __Array("ENTY_ST   ", "C", 2, 0));
			Functions.AAdd(Structure, new __Array("ENTY_ZIP4 ", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("ENTY_PHON ", "C", 13, 0));
			Functions.AAdd(Structure, new __Array("ENTY_FAX  ", "C", 13, 0));
			Functions.AAdd(Structure, new __Array("ENTY_EMAIL", "C", 60, 0));
			Functions.AAdd(Structure, new __Array("TRES_NAML ", "C", 60, 0));
			Functions.AAdd(Structure, new __Array("TRES_NAMF ", "C", 45, 0));
			Functions.AAdd(Structure, new __Array("TRES_NAMT ", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("TRES_NAMS ", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("CONTROL_YN", "C", 1, 0));
			// The OFFICE_CD to OFF_S_H_CD block uses widths 3, 40, 3, 40, 3 and 1 in CALCVR1,
			// CALCVR2, CALEXP and CALRECPT alike.
			Functions.AAdd(Structure, new __Array("OFFICE_CD ", "C", 3, 0));
			Functions.AAdd(Structure, new __Array("OFFIC_DSCR", "C", 40, 0));
			Functions.AAdd(Structure, new __Array("JURIS_CD  ", "C", 3, 0));
			Functions.AAdd(Structure, new __Array("JURIS_DSCR", "C", 40, 0));
			Functions.AAdd(Structure, new __Array("DIST_NO   ", "C", 3, 0));
			Functions.AAdd(Structure, new __Array("OFF_S_H_CD", "C", 1, 0));
			Functions.AAdd(Structure, new __Array("BAL_NAME  ", "C", 60, 0));
			// BAL_NUM is 7 wide here, as in CALEXP and CALRECPT, while CALCVR1 gives it 3. Widths
			// of same-named fields are set separately in each branch, so changing one branch
			// leaves the others as they are.
			Functions.AAdd(Structure, new __Array("BAL_NUM   ", "C", 7, 0));
			Functions.AAdd(Structure, new __Array("BAL_JURIS ", "C", 40, 0));
			Functions.AAdd(Structure, new __Array("SUP_OPP_CD", "C", 1, 0));
		}
		else if (__Usual.__InexactEquals(cFile1, "CALCVR3"))
		{
			// CALCVR3 has 10 rows. Its widths add to 4+4+20+3+8+45+20+20+10+10 = 144 characters.
			Functions.AAdd(Structure, new __Array("REC_TYPE  ", "C", 4, 0));
			Functions.AAdd(Structure, new __Array("FORM_TYPE ", "C", 4, 0));
			Functions.AAdd(Structure, new __Array("TRAN_ID   ", "C", 20, 0));
			Functions.AAdd(Structure, new __Array("ENTITY_CD ", "C", 3, 0));
			// SIG_DATE follows the same eight-character text form as the other date-named fields.
			Functions.AAdd(Structure, new __Array("SIG_DATE  ", "C", 8, 0));
			Functions.AAdd(Structure, new __Array("SIG_LOC   ", "C", 45, 0));
			Functions.AAdd(Structure, new __Array("SIG_NAML  ", "C", 20, 0));
			Functions.AAdd(Structure, new __Array("SIG_NAMF  ", "C", 20, 0));
			Functions.AAdd(Structure, new __Array("SIG_NAMT  ", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("SIG_NAMS  ", "C", 10, 0));
		}
		else if (__Usual.__InexactEquals(cFile1, "CALLOAN"))
		{
			// CALLOAN has 52 rows, and its FORM_TYPE of 2 is the narrowest FORM_TYPE in any layout
			// here.
			Functions.AAdd(Structure, new __Array("REC_TYPE  ", "C", 4, 0));
			Functions.AAdd(Structure, new __Array("FORM_TYPE ", "C", 2, 0));
			Functions.AAdd(Structure, new __Array("TRAN_ID   ", "C", 20, 0));
			Functions.AAdd(Structure, new __Array("LOAN_TYPE ", "C", 3, 0));
			Functions.AAdd(Structure, new __Array("ENTITY_CD ", "C", 3, 0));
			Functions.AAdd(Structure, new __Array("LNDR_NAML ", "C", 60, 0));
			Functions.AAdd(Structure, new __Array("LNDR_NAMF ", "C", 45, 0));
			Functions.AAdd(Structure, new __Array("LNDR_NAMT ", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("LNDR_NAMS ", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("LOAN_ADR1 ", "C", 34, 0));
			Functions.AAdd(Structure, new __Array("LOAN_ADR2 ", "C", 34, 0));
			Functions.AAdd(Structure, new __Array("LOAN_CITY ", "C", 20, 0));
			Functions.AAdd(Structure, new __Array("LOAN_ST   ", "C", 2, 0));
			Functions.AAdd(Structure, new __Array("LOAN_ZIP4 ", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("LOAN_DATE1", "C", 8, 0));
			Functions.AAdd(Structure, new __Array("LOAN_DATE2", "C", 8, 0));
			// An N field's width counts the decimal point and the decimals. With width 12 and 2
			// decimals, the largest positive value is 999999999.99: nine digits, the point and two
			// decimals make 12 characters.
			Functions.AAdd(Structure, new __Array("LOAN_AMT1 ", "N", 12, 2));
			Functions.AAdd(Structure, new __Array("LOAN_AMT2 ", "N", 12, 2));
			Functions.AAdd(Structure, new __Array("LOAN_AMT3 ", "N", 12, 2));
			Functions.AAdd(Structure, new __Array("LOAN_AMT4 ", "N", 12, 2));
			Functions.AAdd(Structure, new __Array("LOAN_RATE ", "C", 30, 0));
			Functions.AAdd(Structure, new __Array("LOAN_EMP  ", "C", 34, 0));
			Functions.AAdd(Structure, new __Array("LOAN_OCC  ", "C", 25, 0));
			Functions.AAdd(Structure, new __Array("LOAN_SELF ", "C", 1, 0));
			Functions.AAdd(Structure, new __Array("CMTE_ID   ", "C", 9, 0));
			Functions.AAdd(Structure, new __Array("TRES_NAML ", "C", 60, 0));
			// TRES_NAMF and INTR_NAMF are 20 wide in this layout, while LNDR_NAMF above is 45.
			Functions.AAdd(Structure, new __Array("TRES_NAMF ", "C", 20, 0));
			Functions.AAdd(Structure, new __Array("TRES_NAMT ", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("TRES_NAMS ", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("TRES_ADR1 ", "C", 34, 0));
			Functions.AAdd(Structure, new __Array("TRES_ADR2 ", "C", 34, 0));
			Functions.AAdd(Structure, new __Array("TRES_CITY ", "C", 20, 0));
			Functions.AAdd(Structure, new __Array("TRES_ST   ", "C", 2, 0));
			Functions.AAdd(Structure, new __Array("TRES_ZIP4 ", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("INTR_NAML ", "C", 60, 0));
			Functions.AAdd(Structure, new __Array("INTR_NAMF ", "C", 20, 0));
			Functions.AAdd(Structure, new __Array("INTR_NAMT ", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("INTR_NAMS ", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("INTR_ADR1 ", "C", 34, 0));
			Functions.AAdd(Structure, new __Array("INTR_ADR2 ", "C", 34, 0));
			Functions.AAdd(Structure, new __Array("INTR_CITY ", "C", 20, 0));
			Functions.AAdd(Structure, new __Array("INTR_ST   ", "C", 2, 0));
			Functions.AAdd(Structure, new __Array("INTR_ZIP4 ", "C", 10, 0));
			// MEMO_CODE, MEMO_REFNO, BAKREF_TID, XREF_SCHNM and XREF_MATCH have widths 1, 20, 20,
			// 2 and 1 in each of CALLOAN, CALEXP, CALRECPT and CALPAY. In CALEXP, G_FROM_E_F sits
			// between BAKREF_TID and XREF_SCHNM.
			Functions.AAdd(Structure, new __Array("MEMO_CODE ", "C", 1, 0));
			Functions.AAdd(Structure, new __Array("MEMO_REFNO", "C", 20, 0));
			Functions.AAdd(Structure, new __Array("BAKREF_TID", "C", 20, 0));
			Functions.AAdd(Structure, new __Array("XREF_SCHNM", "C", 2, 0));
			Functions.AAdd(Structure, new __Array("XREF_MATCH", "C", 1, 0));
			// LOAN_AMT5 to LOAN_AMT8 are C fields of width 12 with zero decimals. Unlike the
			// numeric LOAN_AMT1 to LOAN_AMT4, they hold text.
			Functions.AAdd(Structure, new __Array("LOAN_AMT5", "C", 12, 0));
			Functions.AAdd(Structure, new __Array("LOAN_AMT6", "C", 12, 0));
			Functions.AAdd(Structure, new __Array("LOAN_AMT7", "C", 12, 0));
			Functions.AAdd(Structure, new __Array("LOAN_AMT8", "C", 12, 0));
		}
		else if (__Usual.__InexactEquals(cFile1, "CALEXP"))
		{
			// CALEXP has 54 rows. Its opening rows, from REC_TYPE through PAYEE_ZIP4, match CALPAY
			// row for row, widths included.
			Functions.AAdd(Structure, new __Array("REC_TYPE  ", "C", 4, 0));
			Functions.AAdd(Structure, new __Array("FORM_TYPE ", "C", 6, 0));
			Functions.AAdd(Structure, new __Array("TRAN_ID   ", "C", 20, 0));
			Functions.AAdd(Structure, new __Array("ENTITY_CD ", "C", 3, 0));
			Functions.AAdd(Structure, new __Array("PAYEE_NAML", "C", 60, 0));
			Functions.AAdd(Structure, new __Array("PAYEE_NAMF", "C", 45, 0));
			Functions.AAdd(Structure, new __Array("PAYEE_NAMT", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("PAYEE_NAMS", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("PAYEE_ADR1", "C", 34, 0));
			Functions.AAdd(Structure, new __Array("PAYEE_ADR2", "C", 34, 0));
			Functions.AAdd(Structure, new __Array("PAYEE_CITY", "C", 20, 0));
			Functions.AAdd(Structure, new __Array("PAYEE_ST  ", "C", 2, 0));
			Functions.AAdd(Structure, new __Array("PAYEE_ZIP4", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("EXPN_DATE ", "C", 8, 0));
			// AMOUNT, CUM_YTD and CUM_OTH use the N 12,2 shape shared by every numeric field in
			// this method.
			Functions.AAdd(Structure, new __Array("AMOUNT    ", "N", 12, 2));
			Functions.AAdd(Structure, new __Array("CUM_YTD   ", "N", 12, 2));
			Functions.AAdd(Structure, new __Array("CUM_OTH   ", "N", 12, 2));
			Functions.AAdd(Structure, new __Array("EXPN_CHKNO", "C", 40, 0));
			// EXPN_CODE is 9 wide here but only 3 wide in CALPAY.
			Functions.AAdd(Structure, new __Array("EXPN_CODE ", "C", 9, 0));
			Functions.AAdd(Structure, new __Array("EXPN_DSCR ", "C", 40, 0));
			Functions.AAdd(Structure, new __Array("AGENT_NAML", "C", 60, 0));
			Functions.AAdd(Structure, new __Array("AGENT_NAMF", "C", 20, 0));
			Functions.AAdd(Structure, new __Array("AGENT_NAMT", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("AGENT_NAMS", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("CMTE_ID   ", "C", 9, 0));
			Functions.AAdd(Structure, new __Array("TRES_NAML ", "C", 60, 0));
			// TRES_NAMF is 16 wide here, in CALRECPT and in CALPAY. It is 20 in CALLOAN and 45 in
			// CALCVR1 and CALCVR2.
			Functions.AAdd(Structure, new __Array("TRES_NAMF ", "C", 16, 0));
			Functions.AAdd(Structure, new __Array("TRES_NAMT ", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("TRES_NAMS ", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("TRES_ADR1 ", "C", 34, 0));
			Functions.AAdd(Structure, new __Array("TRES_ADR2 ", "C", 34, 0));
			Functions.AAdd(Structure, new __Array("TRES_CITY ", "C", 20, 0));
			Functions.AAdd(Structure, new __Array("TRES_ST   ", "C", 2, 0));
			Functions.AAdd(Structure, new __Array("TRES_ZIP4 ", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("CAND_NAML ", "C", 60, 0));
			Functions.AAdd(Structure, new __Array("CAND_NAMF ", "C", 20, 0));
			Functions.AAdd(Structure, new __Array("CAND_NAMT ", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("CAND_NAMS ", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("OFFICE_CD ", "C", 3, 0));
			Functions.AAdd(Structure, new __Array("OFFIC_DSCR", "C", 40, 0));
			Functions.AAdd(Structure, new __Array("JURIS_CD  ", "C", 3, 0));
			Functions.AAdd(Structure, new __Array("JURIS_DSCR", "C", 40, 0));
			Functions.AAdd(Structure, new __Array("DIST_NO   ", "C", 3, 0));
			Functions.AAdd(Structure, new __Array("OFF_S_H_CD", "C", 1, 0));
			Functions.AAdd(Structure, new __Array("BAL_NAME  ", "C", 60, 0));
			Functions.AAdd(Structure, new __Array("BAL_NUM   ", "C", 7, 0));
			Functions.AAdd(Structure, new __Array("BAL_JURIS ", "C", 40, 0));
			Functions.AAdd(Structure, new __Array("SUP_OPP_CD", "C", 1, 0));
			Functions.AAdd(Structure, new __Array("MEMO_CODE ", "C", 1, 0));
			Functions.AAdd(Structure, new __Array("MEMO_REFNO", "C", 20, 0));
			Functions.AAdd(Structure, new __Array("BAKREF_TID", "C", 20, 0));
			// G_FROM_E_F appears only in this layout.
			Functions.AAdd(Structure, new __Array("G_FROM_E_F", "C", 1, 0));
			Functions.AAdd(Structure, new __Array("XREF_SCHNM", "C", 2, 0));
			Functions.AAdd(Structure, new __Array("XREF_MATCH", "C", 1, 0));
		}
		else if (__Usual.__InexactEquals(cFile1, "CALRECPT"))
		{
			// CALRECPT has 66 rows. It carries EMP, OCC and SELF fields for both CTRIB and INTR,
			// with widths 34, 25 and 1 each time.
			Functions.AAdd(Structure, new __Array("REC_TYPE  ", "C", 4, 0));
			Functions.AAdd(Structure, new __Array("FORM_TYPE ", "C", 5, 0));
			Functions.AAdd(Structure, new __Array("TRAN_ID   ", "C", 20, 0));
			Functions.AAdd(Structure, new __Array("ENTITY_CD ", "C", 3, 0));
			Functions.AAdd(Structure, new __Array("CTRIB_NAML", "C", 60, 0));
			Functions.AAdd(Structure, new __Array("CTRIB_NAMF", "C", 45, 0));
			Functions.AAdd(Structure, new __Array("CTRIB_NAMT", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("CTRIB_NAMS", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("CTRIB_ADR1", "C", 34, 0));
			Functions.AAdd(Structure, new __Array("CTRIB_ADR2", "C", 34, 0));
			Functions.AAdd(Structure, new __Array("CTRIB_CITY", "C", 20, 0));
			Functions.AAdd(Structure, new __Array("CTRIB_ST  ", "C", 2, 0));
			Functions.AAdd(Structure, new __Array("CTRIB_ZIP4", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("CTRIB_EMP ", "C", 34, 0));
			Functions.AAdd(Structure, new __Array("CTRIB_OCC ", "C", 25, 0));
			Functions.AAdd(Structure, new __Array("CTRIB_SELF", "C", 1, 0));
			Functions.AAdd(Structure, new __Array("TRAN_TYPE ", "C", 1, 0));
			Functions.AAdd(Structure, new __Array("RCPT_DATE ", "C", 8, 0));
			// RCPT_DATE and DATE_THRU are eight-character text, like the other date-named fields.
			Functions.AAdd(Structure, new __Array("DATE_THRU ", "C", 8, 0));
			Functions.AAdd(Structure, new __Array("AMOUNT    ", "N", 12, 2));
			Functions.AAdd(Structure, new __Array("CUM_YTD   ", "N", 12, 2));
			Functions.AAdd(Structure, new __Array("CUM_OTH   ", "N", 12, 2));
			Functions.AAdd(Structure, new __Array("CTRIB_DSCR", "C", 40, 0));
			Functions.AAdd(Structure, new __Array("CMTE_ID   ", "C", 9, 0));
			Functions.AAdd(Structure, new __Array("TRES_NAML ", "C", 60, 0));
			Functions.AAdd(Structure, new __Array("TRES_NAMF ", "C", 16, 0));
			Functions.AAdd(Structure, new __Array("TRES_NAMT ", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("TRES_NAMS ", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("TRES_ADR1 ", "C", 34, 0));
			Functions.AAdd(Structure, new __Array("TRES_ADR2 ", "C", 34, 0));
			Functions.AAdd(Structure, new __Array("TRES_CITY ", "C", 20, 0));
			Functions.AAdd(Structure, new __Array("TRES_ST   ", "C", 2, 0));
			Functions.AAdd(Structure, new __Array("TRES_ZIP4 ", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("INTR_NAML ", "C", 60, 0));
			Functions.AAdd(Structure, new __Array("INTR_NAMF ", "C", 45, 0));
			Functions.AAdd(Structure, new __Array("INTR_NAMT ", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("INTR_NAMS ", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("INTR_ADR1 ", "C", 34, 0));
			Functions.AAdd(Structure, new __Array("INTR_ADR2 ", "C", 34, 0));
			Functions.AAdd(Structure, new __Array("INTR_CITY ", "C", 20, 0));
			Functions.AAdd(Structure, new __Array("INTR_ST   ", "C", 2, 0));
			Functions.AAdd(Structure, new __Array("INTR_ZIP4 ", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("INTR_EMP  ", "C", 34, 0));
			Functions.AAdd(Structure, new __Array("INTR_OCC  ", "C", 25, 0));
			Functions.AAdd(Structure, new __Array("INTR_SELF ", "C", 1, 0));
			// CAND_NAMF is 20 wide here and in CALEXP, against 45 in CALCVR1.
			Functions.AAdd(Structure, new __Array("CAND_NAML ", "C", 60, 0));
			Functions.AAdd(Structure, new __Array("CAND_NAMF ", "C", 20, 0));
			Functions.AAdd(Structure, new __Array("CAND_NAMT ", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("CAND_NAMS ", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("OFFICE_CD ", "C", 3, 0));
			Functions.AAdd(Structure, new __Array("OFFIC_DSCR", "C", 40, 0));
			Functions.AAdd(Structure, new __Array("JURIS_CD  ", "C", 3, 0));
			Functions.AAdd(Structure, new __Array("JURIS_DSCR", "C", 40, 0));
			Functions.AAdd(Structure, new __Array("DIST_NO   ", "C", 3, 0));
			Functions.AAdd(Structure, new __Array("OFF_S_H_CD", "C", 1, 0));
			Functions.AAdd(Structure, new __Array("BAL_NAME  ", "C", 60, 0));
			Functions.AAdd(Structure, new __Array("BAL_NUM   ", "C", 7, 0));
			Functions.AAdd(Structure, new __Array("BAL_JURIS ", "C", 40, 0));
			Functions.AAdd(Structure, new __Array("SUP_OPP_CD", "C", 1, 0));
			Functions.AAdd(Structure, new __Array("MEMO_CODE ", "C", 1, 0));
			Functions.AAdd(Structure, new __Array("MEMO_REFNO", "C", 20, 0));
			Functions.AAdd(Structure, new __Array("BAKREF_TID", "C", 20, 0));
			Functions.AAdd(Structure, new __Array("XREF_SCHNM", "C", 2, 0));
			Functions.AAdd(Structure, new __Array("XREF_MATCH", "C", 1, 0));
			// INT_RATE and INT_CMTEID come last and appear only in this layout. INT_RATE is six
			// characters of text, not a numeric field.
			Functions.AAdd(Structure, new __Array("INT_RATE  ", "C", 6, 0));
			Functions.AAdd(Structure, new __Array("INT_CMTEID", "C", 9, 0));
		}
		else if (__Usual.__InexactEquals(cFile1, "CALPAY"))
		{
			// CALPAY has 34 rows.
			Functions.AAdd(Structure, new __Array("REC_TYPE  ", "C", 4, 0));
			Functions.AAdd(Structure, new __Array("FORM_TYPE ", "C", 6, 0));
			Functions.AAdd(Structure, new __Array("TRAN_ID   ", "C", 20, 0));
			Functions.AAdd(Structure, new __Array("ENTITY_CD ", "C", 3, 0));
			Functions.AAdd(Structure, new __Array("PAYEE_NAML", "C", 60, 0));
			Functions.AAdd(Structure, new __Array("PAYEE_NAMF", "C", 45, 0));
			Functions.AAdd(Structure, new __Array("PAYEE_NAMT", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("PAYEE_NAMS", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("PAYEE_ADR1", "C", 34, 0));
			Functions.AAdd(Structure, new __Array("PAYEE_ADR2", "C", 34, 0));
			Functions.AAdd(Structure, new __Array("PAYEE_CITY", "C", 20, 0));
			Functions.AAdd(Structure, new __Array("PAYEE_ST  ", "C", 2, 0));
			Functions.AAdd(Structure, new __Array("PAYEE_ZIP4", "C", 10, 0));
			// BEG_BAL, AMT_INCUR, AMT_PAID and END_BAL are the only numeric fields in CALPAY, all
			// N 12,2.
			Functions.AAdd(Structure, new __Array("BEG_BAL   ", "N", 12, 2));
			Functions.AAdd(Structure, new __Array("AMT_INCUR ", "N", 12, 2));
			Functions.AAdd(Structure, new __Array("AMT_PAID  ", "N", 12, 2));
			Functions.AAdd(Structure, new __Array("END_BAL   ", "N", 12, 2));
			Functions.AAdd(Structure, new __Array("EXPN_CODE ", "C", 3, 0));
			Functions.AAdd(Structure, new __Array("EXPN_DSCR ", "C", 40, 0));
			Functions.AAdd(Structure, new __Array("CMTE_ID   ", "C", 9, 0));
			Functions.AAdd(Structure, new __Array("TRES_NAML ", "C", 60, 0));
			Functions.AAdd(Structure, new __Array("TRES_NAMF ", "C", 16, 0));
			Functions.AAdd(Structure, new __Array("TRES_NAMT ", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("TRES_NAMS ", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("TRES_ADR1 ", "C", 34, 0));
			Functions.AAdd(Structure, new __Array("TRES_ADR2 ", "C", 34, 0));
			Functions.AAdd(Structure, new __Array("TRES_CITY ", "C", 20, 0));
			Functions.AAdd(Structure, new __Array("TRES_ST   ", "C", 2, 0));
			Functions.AAdd(Structure, new __Array("TRES_ZIP4 ", "C", 10, 0));
			Functions.AAdd(Structure, new __Array("MEMO_CODE ", "C", 1, 0));
			Functions.AAdd(Structure, new __Array("MEMO_REFNO", "C", 20, 0));
			Functions.AAdd(Structure, new __Array("BAKREF_TID", "C", 20, 0));
			Functions.AAdd(Structure, new __Array("XREF_SCHNM", "C", 2, 0));
			Functions.AAdd(Structure, new __Array("XREF_MATCH", "C", 1, 0));
		}
		else if (__Usual.__InexactEquals(cFile1, "CALTOT"))
		{
			// CALTOT has 7 rows and the widest FORM_TYPE of any layout, 8. Its widths add to
			// 4+8+8+12+12+12+8 = 64 characters.
			Functions.AAdd(Structure, new __Array("REC_TYPE  ", "C", 4, 0));
			Functions.AAdd(Structure, new __Array("FORM_TYPE ", "C", 8, 0));
			Functions.AAdd(Structure, new __Array("LINE_ITEM ", "C", 8, 0));
			Functions.AAdd(Structure, new __Array("AMOUNT_A  ", "N", 12, 2));
			Functions.AAdd(Structure, new __Array("AMOUNT_B  ", "N", 12, 2));
			Functions.AAdd(Structure, new __Array("AMOUNT_C  ", "N", 12, 2));
			// ELEC_DATE is eight-character text, and CALSPLIT below uses the same name and width.
			Functions.AAdd(Structure, new __Array("ELEC_DATE ", "C", 8, 0));
		}
		else if (__Usual.__InexactEquals(cFile1, "CALSPLIT"))
		{
			// CALSPLIT uses PFORM_TYPE and PTRAN_ID where other layouts have FORM_TYPE and
			// TRAN_ID, with widths 6 and 20 as in CALEXP and CALPAY. Its REC_TYPE is six wide, and
			// its six widths total 6+6+20+8+12+2 = 54.
			Functions.AAdd(Structure, new __Array("REC_TYPE  ", "C", 6, 0));
			Functions.AAdd(Structure, new __Array("PFORM_TYPE", "C", 6, 0));
			Functions.AAdd(Structure, new __Array("PTRAN_ID  ", "C", 20, 0));
			Functions.AAdd(Structure, new __Array("ELEC_DATE ", "C", 8, 0));
			// ELEC_AMT is the only numeric field in CALSPLIT.
			Functions.AAdd(Structure, new __Array("ELEC_AMT  ", "N", 12, 2));
			Functions.AAdd(Structure, new __Array("ELEC_CODE ", "C", 2, 0));
		}
		// Returns the array filled above. When no branch matched it has zero rows, so a caller can
		// check its length before building a table from it.
		return Structure;
	}

}
