/*
 * Holds the control IDs for two forms, FECFORM1WIN and FECFORM6WIN, each numbered from 100. The
 * two forms share values only for five names: RPTDATEGB 100, FROMFX 101, DATE1SLE 102, TOFX 103
 * and DATE2SLE 104. Other names with the same suffix differ; AMOUNT1SLE, for example, is 121 on
 * form 1 and 113 on form 6. One form's constant therefore cannot stand in for the other's.
 */
namespace AlvaFen
{
    internal static class FecForm1And6ControlIds
    {
        /// <summary>
        /// FECFORM1WIN values are all distinct, covering 100 to 104 and 110 to 123, so 105 through
        /// 109 are unused.
        /// </summary>
        internal const int FECFORM1WIN_AMOUNT1SLE = 121;

        internal const int FECFORM1WIN_AMOUNT2SLE = 119;

        internal const int FECFORM1WIN_AMOUNTGB = 123;

        internal const int FECFORM1WIN_AMTGLER = 122;

        internal const int FECFORM1WIN_AMTTOFX = 120;

        internal const int FECFORM1WIN_DATE1SLE = 102;

        internal const int FECFORM1WIN_DATE2SLE = 104;

        internal const int FECFORM1WIN_DISBFX = 117;

        internal const int FECFORM1WIN_FROMFX = 101;

        internal const int FECFORM1WIN_FXDISB = 118;

        internal const int FECFORM1WIN_FXHELP = 114;

        internal const int FECFORM1WIN_FXRCPT = 116;

        internal const int FECFORM1WIN_PBCANCELABORT = 112;

        internal const int FECFORM1WIN_PBDISPLAY = 110;

        internal const int FECFORM1WIN_PBPRINT = 111;

        internal const int FECFORM1WIN_PRINTBAR = 113;

        internal const int FECFORM1WIN_RCPTFX = 115;

        internal const int FECFORM1WIN_RPTDATEGB = 100;

        internal const int FECFORM1WIN_TOFX = 103;

        /// <summary>
        /// Form 6 has names that form 1 lacks, such as AMENDEDCBX 123, PBSAVE 117, PBUPLOAD 119,
        /// and the ORIGINAL and SEQUENCE fields at 124 to 129.
        /// </summary>
        internal const int FECFORM6WIN_AMENDEDCBX = 123;

        internal const int FECFORM6WIN_AMOUNT1SLE = 113;

        internal const int FECFORM6WIN_AMOUNT2SLE = 111;

        internal const int FECFORM6WIN_AMOUNTGB = 115;

        internal const int FECFORM6WIN_AMTGLER = 114;

        internal const int FECFORM6WIN_AMTTOFX = 112;

        internal const int FECFORM6WIN_DATE1SLE = 102;

        internal const int FECFORM6WIN_DATE2SLE = 104;

        internal const int FECFORM6WIN_DISBFX = 109;

        internal const int FECFORM6WIN_FROMFX = 101;

        internal const int FECFORM6WIN_FXDISB = 110;

        internal const int FECFORM6WIN_FXHELP = 106;

        internal const int FECFORM6WIN_FXRCPT = 108;

        internal const int FECFORM6WIN_ORIGINALDATEFX = 125;

        internal const int FECFORM6WIN_ORIGINALDATESLE = 124;

        internal const int FECFORM6WIN_ORIGINALFX = 129;

        internal const int FECFORM6WIN_ORIGINALSLE = 126;

        internal const int FECFORM6WIN_PBCANCELABORT = 116;

        internal const int FECFORM6WIN_PBDISPLAY = 118;

        internal const int FECFORM6WIN_PBFECPRINT = 120;

        internal const int FECFORM6WIN_PBPRINT = 111;

        internal const int FECFORM6WIN_PBPRINTVALMSG = 121;

        internal const int FECFORM6WIN_PBSAVE = 117;

        internal const int FECFORM6WIN_PBUPLOAD = 119;

        internal const int FECFORM6WIN_PBVALIDATE = 122;

        internal const int FECFORM6WIN_PRINTBAR = 105;

        internal const int FECFORM6WIN_RCPTFX = 107;

        internal const int FECFORM6WIN_RPTDATEGB = 100;

        internal const int FECFORM6WIN_SEQUENCEFX = 128;

        internal const int FECFORM6WIN_SEQUENCESLE = 127;

        internal const int FECFORM6WIN_TOFX = 103;
    }
}
