/*
 * Names the integer ids for ten prefixes, from CARDINFODIAG to WIREINFODIAG, in one alphabetical
 * list. Each prefix numbers from 100, so equal values under different prefixes are unrelated. A
 * name shared between prefixes does not imply a shared value: PBLINEDONE is 104 under
 * CMEMOEDITWIN, 105 under REATTRIBWINDOW and 101 under MEMBERWINDOW.
 */
using XSharp;
using XSharp.VO;



// Header Area
namespace Startup
{
	static class WindowControlIds 
	{
        /// <summary>
        /// CARDINFODIAG fills 100 to 110 with each value used once. Every FX id is its SLE partner
        /// plus 6, e.g. CARDNUMSLE 101 with NUMBERFX 107 and AUTHSLE 104 with AUTHFX 110.
        /// </summary>
        public const int CARDINFODIAG_AUTHFX =110;
        public const int CARDINFODIAG_AUTHSLE =104;
        public const int CARDINFODIAG_CARDNUMSLE =101;
        public const int CARDINFODIAG_CARDTYPESLE =100;
        public const int CARDINFODIAG_EXPFX =108;
        public const int CARDINFODIAG_EXPSLE =102;
        public const int CARDINFODIAG_FXHELP =105;
        public const int CARDINFODIAG_NUMBERFX =107;
        public const int CARDINFODIAG_SECURITYFX =109;
        public const int CARDINFODIAG_SECURITYSLE =103;
        public const int CARDINFODIAG_TYPEFX =106;
        /// <summary>
        /// CMEMOEDITWIN runs from 100 to 113. Its PB ids from PBCLOSE 106 through PBLINELOG 109
        /// equal the REATTRIBWINDOW ones, as do TOTALFX 111 and FXTOTAL 112.
        /// </summary>
        public const int CMEMOEDITWIN_AMOUNTSLE =103;
        public const int CMEMOEDITWIN_BGRIDBROWSER =113;
        public const int CMEMOEDITWIN_CLIENTSLE =101;
        public const int CMEMOEDITWIN_COMMENTSLE =105;
        public const int CMEMOEDITWIN_DATESLE =102;
        public const int CMEMOEDITWIN_FXGRID =100;
        public const int CMEMOEDITWIN_FXHELP =100;
        public const int CMEMOEDITWIN_FXTOTAL =112;
        public const int CMEMOEDITWIN_PBCLOSE =106;
        public const int CMEMOEDITWIN_PBLINECLEAR =108;
        public const int CMEMOEDITWIN_PBLINEDELETE =107;
        public const int CMEMOEDITWIN_PBLINEDONE =104;
        public const int CMEMOEDITWIN_PBLINELOG =109;
        public const int CMEMOEDITWIN_PBSAVE =110;
        public const int CMEMOEDITWIN_TOTALFX =111;
        /// <summary>
        /// EARMARKDIAG uses only 100 to 103, each value once.
        /// </summary>
        public const int EARMARKDIAG_CLIENTSLE =100;
        public const int EARMARKDIAG_FXHELP =102;
        public const int EARMARKDIAG_PBCANCEL =101;
        public const int EARMARKDIAG_PBSAVE =103;
        /// <summary>
        /// EARMARKWINDOW runs from 100 to 112. Its PBLINEDONE, PBCLOSE, PBLINEDELETE and
        /// PBLINECLEAR ids (104 to 107) sit one below the matching REATTRIBWINDOW ids.
        /// </summary>
        public const int EARMARKWINDOW_ACCSLE =100;
        public const int EARMARKWINDOW_AMOUNTSLE =102;
        public const int EARMARKWINDOW_BGRIDBROWSER =112;
        public const int EARMARKWINDOW_CLIENTSLE =102;
        public const int EARMARKWINDOW_DATESLE =103;
        public const int EARMARKWINDOW_FXGRID =100;
        public const int EARMARKWINDOW_FXHELP =111;
        public const int EARMARKWINDOW_FXTOTAL =109;
        public const int EARMARKWINDOW_FXVERIFY =110;
        public const int EARMARKWINDOW_LOOKUPSLE =101;
        public const int EARMARKWINDOW_PBCLOSE =105;
        public const int EARMARKWINDOW_PBLINECLEAR =107;
        public const int EARMARKWINDOW_PBLINEDELETE =106;
        public const int EARMARKWINDOW_PBLINEDONE =104;
        public const int EARMARKWINDOW_PBSAVE =108;
        public const int EARMARKWINDOW_TOTALFX =109;
        /// <summary>
        /// EDITCONT ids run from 100 (ITEMCSLE) up to 164 (FXCR), the widest range in this list.
        /// </summary>
        public const int EDITCONT_ACCOUNTGB =127;
        public const int EDITCONT_ALLCMTECBX =108;
        public const int EDITCONT_AMOUNTSLE =104;
        public const int EDITCONT_APPLYFX =148;
        public const int EDITCONT_BACKREFSLE =117;
        /// <summary>
        /// Where a name has a D-suffixed partner, the D id is one above the plain id: BATCHSLE 111
        /// and BATCHDSLE 112, and likewise ITEMC/ITEMD 100/101, LETTER 115/116, CAT 118/119, PGYR
        /// 120/121, DEBIT 123/124 and CREDIT 125/126.
        /// </summary>
        public const int EDITCONT_BATCHDSLE =112;
        public const int EDITCONT_BATCHFX =160;
        public const int EDITCONT_BATCHSLE =111;
        public const int EDITCONT_BGRID =159;
        public const int EDITCONT_CATDSLE =119;
        public const int EDITCONT_CATSLE =118;
        public const int EDITCONT_CCISLE =105;
        public const int EDITCONT_CHECKFX =141;
        public const int EDITCONT_CHECKSLE =110;
        public const int EDITCONT_COMMENTFX =138;
        public const int EDITCONT_COMMENTSLE =109;
        public const int EDITCONT_CREDITDSLE =126;
        public const int EDITCONT_CREDITSLE =125;
        /// <summary>
        /// Names with FX in front and FX at the end are separate ids that sit near each other
        /// without a fixed gap: FXCURRENT 143 and CURRENTFX 144, FXLOAN 151 and LOANFX 152,
        /// FXPLEDGE 156 and PLEDGEFX 155, and FXREFUNDS 149 and REFUNDSFX 154.
        /// </summary>
        public const int EDITCONT_CURRENTFX =144;
        public const int EDITCONT_DATESLE =103;
        public const int EDITCONT_DEBITDSLE =124;
        public const int EDITCONT_DEBITSLE =123;
        public const int EDITCONT_DESCSLE =102;
        public const int EDITCONT_FIXEDTEXT4 =162;
        public const int EDITCONT_FXCAT =161;
        public const int EDITCONT_FXCR =164;
        public const int EDITCONT_FXCURRENT =143;
        public const int EDITCONT_FXDR =163;
        public const int EDITCONT_FXEARMARK =147;
        public const int EDITCONT_FXGRID =128;
        public const int EDITCONT_FXHELP =136;
        public const int EDITCONT_FXINFO =137;
        public const int EDITCONT_FXLOAN =151;
        public const int EDITCONT_FXPAST =157;
        public const int EDITCONT_FXPLEDGE =156;
        public const int EDITCONT_FXREFUNDS =149;
        public const int EDITCONT_FXSUBTOT =140;
        public const int EDITCONT_FXTOTAL =150;
        public const int EDITCONT_FXYTD =142;
        public const int EDITCONT_ITEMCSLE =100;
        public const int EDITCONT_ITEMDSLE =101;
        public const int EDITCONT_LETTERDSLE =116;
        public const int EDITCONT_LETTERFX =139;
        public const int EDITCONT_LETTERSLE =115;
        public const int EDITCONT_LOANFX =152;
        public const int EDITCONT_MAILDATESLE =114;
        public const int EDITCONT_MAILEDCBX =113;
        public const int EDITCONT_PASTFX =158;
        public const int EDITCONT_PBABANDON =128;
        public const int EDITCONT_PBDESC =135;
        public const int EDITCONT_PBEARMARK =131;
        public const int EDITCONT_PBLINECLEAR =130;
        public const int EDITCONT_PBLINEDELETE =129;
        public const int EDITCONT_PBLINEDONE =107;
        public const int EDITCONT_PBLINELOG =133;
        public const int EDITCONT_PBMEMO =132;
        public const int EDITCONT_PBSAVE =134;
        public const int EDITCONT_PGYRDSLE =121;
        public const int EDITCONT_PGYRSLE =120;
        public const int EDITCONT_PLEDGEFX =155;
        public const int EDITCONT_POLITICALGB =122;
        public const int EDITCONT_REFUNDSFX =154;
        public const int EDITCONT_SYSTEMFX =146;
        public const int EDITCONT_TYPESLE =106;
        public const int EDITCONT_YTDFX =145;
        public const int EDITCONT_YTDFX1 =153;
        /// <summary>
        /// MEMBERWINDOW fills 100 to 113 with each value used once, so its next free value is 114.
        /// </summary>
        public const int MEMBERWINDOW_ACCSLE =111;
        public const int MEMBERWINDOW_AMOUNTSLE =100;
        public const int MEMBERWINDOW_BGRIDBROWSER =109;
        public const int MEMBERWINDOW_FXHELP =108;
        public const int MEMBERWINDOW_FXTOTAL =106;
        public const int MEMBERWINDOW_FXVERIFY =107;
        public const int MEMBERWINDOW_ITEMCSLE =112;
        public const int MEMBERWINDOW_ITEMDSLE =113;
        public const int MEMBERWINDOW_LOOKUPSLE =110;
        public const int MEMBERWINDOW_PBCLOSE =102;
        public const int MEMBERWINDOW_PBLINECLEAR =104;
        public const int MEMBERWINDOW_PBLINEDELETE =103;
        public const int MEMBERWINDOW_PBLINEDONE =101;
        public const int MEMBERWINDOW_PBSAVE =105;
        /// <summary>
        /// Every PARTNERWINDOW name that also appears under MEMBERWINDOW has the same value there,
        /// e.g. ACCSLE 111 and PBSAVE 105. PARTNERWINDOW has no ITEMCSLE or ITEMDSLE and adds
        /// FXGRID and TOTALFX.
        /// </summary>
        public const int PARTNERWINDOW_ACCSLE =111;
        public const int PARTNERWINDOW_AMOUNTSLE =100;
        public const int PARTNERWINDOW_BGRIDBROWSER =109;
        public const int PARTNERWINDOW_FXGRID =100;
        public const int PARTNERWINDOW_FXHELP =108;
        public const int PARTNERWINDOW_FXTOTAL =106;
        public const int PARTNERWINDOW_FXVERIFY =107;
        public const int PARTNERWINDOW_LOOKUPSLE =110;
        public const int PARTNERWINDOW_PBCLOSE =102;
        public const int PARTNERWINDOW_PBLINECLEAR =104;
        public const int PARTNERWINDOW_PBLINEDELETE =103;
        public const int PARTNERWINDOW_PBLINEDONE =101;
        public const int PARTNERWINDOW_PBSAVE =105;
        public const int PARTNERWINDOW_TOTALFX =108;
        /// <summary>
        /// REATTRIBDIAG fills 100 to 105 with each value used once: the CLIENT, DATE and AMOUNT SLE
        /// ids come first, then PBCANCEL, FXHELP and PBSAVE.
        /// </summary>
        public const int REATTRIBDIAG_AMOUNTSLE =102;
        public const int REATTRIBDIAG_CLIENTSLE =100;
        public const int REATTRIBDIAG_DATESLE =101;
        public const int REATTRIBDIAG_FXHELP =104;
        public const int REATTRIBDIAG_PBCANCEL =103;
        public const int REATTRIBDIAG_PBSAVE =105;
        /// <summary>
        /// REATTRIBWINDOW values run from FXGRID 100 up to FXTOTAL 112, with its PB ids at 105 to
        /// 109.
        /// </summary>
        public const int REATTRIBWINDOW_FXGRID =100;
        public const int REATTRIBWINDOW_FXTOTAL =112;
        public const int REATTRIBWINDOW_PBCLOSE =106;
        public const int REATTRIBWINDOW_PBLINECLEAR =108;
        public const int REATTRIBWINDOW_PBLINEDELETE =107;
        public const int REATTRIBWINDOW_PBLINEDONE =105;
        public const int REATTRIBWINDOW_PBLINELOG =109;
        public const int REATTRIBWINDOW_TOTALFX =111;
        /// <summary>
        /// WIREINFODIAG ends the list with two ids, 100 and 101.
        /// </summary>
        public const int WIREINFODIAG_FXHELP =100;
        public const int WIREINFODIAG_WIREINFOSLE =101;
    }
}
