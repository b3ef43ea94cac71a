/*
 * Declares a flat table of integer constants, starting at 100, that give names to numbered items;
 * nothing here runs, so the values themselves are the only rules. Most names come in blocks of
 * five on consecutive values: a name ending in FX, then names ending in CHECK, SKIP, ADD and
 * CHANGE. Several later names reuse values already given to earlier ones, so a value does not
 * always map back to a single name.
 */
namespace WindowCommands
{
    /// <summary>
    /// Being const fields, the values are fixed at compile time and written into each place that
    /// reads them, so a changed value takes effect only once that code is rebuilt.
    /// </summary>
    internal static class ImportWindowIds
    {

        internal const int IMPTRNWINDOW_FILENAMESLE = 100;
        internal const int IMPTRNWINDOW_PBSTART = 101;
        internal const int IMPTRNWINDOW_PBCANCEL = 102;
        internal const int IMPTRNWINDOW_PRINTBAR = 103;
        internal const int IMPTRNWINDOW_FXHELP = 104;
        internal const int IMPTRNWINDOW_IMPORTFX = 105;
        /// <summary>
        /// FILEFX through CHANGEDFX, 106 to 110, keep the five-step order of the blocks below, with
        /// past-tense names in place of CHECK, SKIP, ADD and CHANGE.
        /// </summary>
        internal const int IMPTRNWINDOW_FILEFX = 106;
        internal const int IMPTRNWINDOW_CHECKEDFX = 107;
        internal const int IMPTRNWINDOW_SKIPPEDFX = 108;
        internal const int IMPTRNWINDOW_ADDEDFX = 109;
        internal const int IMPTRNWINDOW_CHANGEDFX = 110;
        /// <summary>
        /// Most named blocks from here step by 5, and in them the CHANGE value is the FX value plus
        /// 4; for example, LOCFX is 141 and FXLOCCHANGE is 145.
        /// </summary>
        internal const int IMPTRNWINDOW_MASFX = 111;
        internal const int IMPTRNWINDOW_FXMASCHECK = 112;
        internal const int IMPTRNWINDOW_FXMASSKIP = 113;
        internal const int IMPTRNWINDOW_FXMASADD = 114;
        internal const int IMPTRNWINDOW_FXMASCHANGE = 115;
        internal const int IMPTRNWINDOW_PACFX = 116;
        internal const int IMPTRNWINDOW_FXPACCHECK = 117;
        internal const int IMPTRNWINDOW_FXPACSKIP = 118;
        internal const int IMPTRNWINDOW_FXPACADD = 119;
        internal const int IMPTRNWINDOW_FXPACCHANGE = 120;
        /// <summary>
        /// The BRANCH block repeats the PAC values 116 to 120 one for one, so FXBRANCHADD and
        /// FXPACADD are both 119, and one switch statement cannot list both as case labels.
        /// </summary>
        internal const int IMPTRNWINDOW_BRANCHFX = 116;
        internal const int IMPTRNWINDOW_FXBRANCHCHECK = 117;
        internal const int IMPTRNWINDOW_FXBRANCHSKIP = 118;
        internal const int IMPTRNWINDOW_FXBRANCHADD = 119;
        internal const int IMPTRNWINDOW_FXBRANCHCHANGE = 120;
        /// <summary>
        /// FILEFX1, CHECKEDFX1 and SKIPPEDFX1 take 121 to 123, and FXVENADD and FXVENCHANGE follow
        /// at 124 and 125.
        /// </summary>
        internal const int IMPTRNWINDOW_FILEFX1 = 121;
        internal const int IMPTRNWINDOW_CHECKEDFX1 = 122;
        internal const int IMPTRNWINDOW_SKIPPEDFX1 = 123;
        internal const int IMPTRNWINDOW_FXVENADD = 124;
        internal const int IMPTRNWINDOW_FXVENCHANGE = 125;
        internal const int IMPTRNWINDOW_CODESFX = 126;
        internal const int IMPTRNWINDOW_FXCOMCHECK = 127;
        internal const int IMPTRNWINDOW_FXCOMSKIP = 128;
        internal const int IMPTRNWINDOW_FXCOMADD = 129;
        internal const int IMPTRNWINDOW_FXCOMCHANGE = 130;
        internal const int IMPTRNWINDOW_CPGFX = 131;
        internal const int IMPTRNWINDOW_FXCPGCHECK = 132;
        internal const int IMPTRNWINDOW_FXCPGSKIP = 133;
        internal const int IMPTRNWINDOW_FXCPGADD = 134;
        internal const int IMPTRNWINDOW_FXCPGCHANGE = 135;
        internal const int IMPTRNWINDOW_GLAFX = 136;
        internal const int IMPTRNWINDOW_FXGLACHECK = 137;
        internal const int IMPTRNWINDOW_FXGLASKIP = 138;
        internal const int IMPTRNWINDOW_FXGLAADD = 139;
        internal const int IMPTRNWINDOW_FXGLACHANGE = 140;
        internal const int IMPTRNWINDOW_LOCFX = 141;
        internal const int IMPTRNWINDOW_FXLOCCHECK = 142;
        internal const int IMPTRNWINDOW_FXLOCSKIP = 143;
        internal const int IMPTRNWINDOW_FXLOCADD = 144;
        internal const int IMPTRNWINDOW_FXLOCCHANGE = 145;
        internal const int IMPTRNWINDOW_PCTFX = 146;
        internal const int IMPTRNWINDOW_FXPCTCHECK = 147;
        internal const int IMPTRNWINDOW_FXPCTSKIP = 148;
        internal const int IMPTRNWINDOW_FXPCTADD = 149;
        internal const int IMPTRNWINDOW_FXPCTCHANGE = 150;
        /// <summary>
        /// FILEFX2 to SKIPPEDFX2 take 151 to 153; their block goes on with ADDEDFX2 and CHANGEDFX2
        /// at 154 and 155.
        /// </summary>
        internal const int IMPTRNWINDOW_FILEFX2 = 151;
        internal const int IMPTRNWINDOW_CHECKEDFX2 = 152;
        internal const int IMPTRNWINDOW_SKIPPEDFX2 = 153;
        /// <summary>
        /// ADDEDFX1 and CHANGEDFX1 equal FXVENADD and FXVENCHANGE, 124 and 125, so each of those
        /// values has two names.
        /// </summary>
        internal const int IMPTRNWINDOW_ADDEDFX1 = 124;
        internal const int IMPTRNWINDOW_CHANGEDFX1 = 125;
        internal const int IMPTRNWINDOW_ADDEDFX2 = 154;
        internal const int IMPTRNWINDOW_CHANGEDFX2 = 155;
        internal const int IMPTRNWINDOW_CREGFX = 156;
        internal const int IMPTRNWINDOW_FXCREGCHECK = 157;
        internal const int IMPTRNWINDOW_FXCREGSKIP = 158;
        internal const int IMPTRNWINDOW_FXCREGADD = 159;
        internal const int IMPTRNWINDOW_FXCREGCHANGE = 160;
        internal const int IMPTRNWINDOW_ROPNFX = 161;
        internal const int IMPTRNWINDOW_FXROPNCHECK = 162;
        internal const int IMPTRNWINDOW_FXROPNSKIP = 163;
        internal const int IMPTRNWINDOW_FXROPNADD = 164;
        internal const int IMPTRNWINDOW_FXROPNCHANGE = 165;
        internal const int IMPTRNWINDOW_EOPNFX = 166;
        internal const int IMPTRNWINDOW_FXEOPNCHECK = 167;
        internal const int IMPTRNWINDOW_FXEOPNSKIP = 168;
        internal const int IMPTRNWINDOW_FXEOPNADD = 169;
        internal const int IMPTRNWINDOW_FXEOPNCHANGE = 170;
        internal const int IMPTRNWINDOW_GOPNFX = 171;
        internal const int IMPTRNWINDOW_FXGOPNCHECK = 172;
        internal const int IMPTRNWINDOW_FXGOPNSKIP = 173;
        internal const int IMPTRNWINDOW_FXGOPNADD = 174;
        internal const int IMPTRNWINDOW_FXGOPNCHANGE = 175;
        internal const int IMPTRNWINDOW_VOPNFX = 176;
        internal const int IMPTRNWINDOW_FXVOPNCHECK = 177;
        internal const int IMPTRNWINDOW_FXVOPNSKIP = 178;
        internal const int IMPTRNWINDOW_FXVOPNADD = 179;
        internal const int IMPTRNWINDOW_FXVOPNCHANGE = 180;
        internal const int IMPTRNWINDOW_WOPNFX = 181;
        internal const int IMPTRNWINDOW_FXWOPNCHECK = 182;
        internal const int IMPTRNWINDOW_FXWOPNSKIP = 183;
        internal const int IMPTRNWINDOW_FXWOPNADD = 184;
        internal const int IMPTRNWINDOW_FXWOPNCHANGE = 185;
        internal const int IMPTRNWINDOW_LOGHISFX = 186;
        internal const int IMPTRNWINDOW_FXLOGHISCHECK = 187;
        internal const int IMPTRNWINDOW_FXLOGHISSKIP = 188;
        internal const int IMPTRNWINDOW_FXLOGHISADD = 189;
        internal const int IMPTRNWINDOW_FXLOGHISCHANGE = 190;
        internal const int IMPTRNWINDOW_NOTEFX = 191;
        internal const int IMPTRNWINDOW_FXNOTECHECK = 192;
        internal const int IMPTRNWINDOW_FXNOTESKIP = 193;
        internal const int IMPTRNWINDOW_FXNOTEADD = 194;
        internal const int IMPTRNWINDOW_FXNOTECHANGE = 195;
        internal const int IMPTRNWINDOW_INVFX = 196;
        internal const int IMPTRNWINDOW_FXINVCHECK = 197;
        internal const int IMPTRNWINDOW_FXINVSKIP = 198;
        internal const int IMPTRNWINDOW_FXINVADD = 199;
        internal const int IMPTRNWINDOW_FXINVCHANGE = 200;
        /// <summary>
        /// PBSELECT at 201 and the two FIRST names at 202 and 203 sit between the INV block, which
        /// ends at 200, and the CLIENT block.
        /// </summary>
        internal const int IMPTRNWINDOW_PBSELECT = 201;
        internal const int IMPTRNWINDOW_FIRSTPASSFX = 202;
        internal const int IMPTRNWINDOW_FXFIRSTCOUNTER = 203;
        /// <summary>
        /// The CLIENT block runs in reverse: CHANGE at 204 down to CHECK at 207, with CLIENTFX last
        /// at 208, so the plus-4 rule does not hold here.
        /// </summary>
        internal const int IMPTRNWINDOW_FXCLIENTCHANGE = 204;
        internal const int IMPTRNWINDOW_FXCLIENTADD = 205;
        internal const int IMPTRNWINDOW_FXCLIENTSKIP = 206;
        internal const int IMPTRNWINDOW_FXCLIENTCHECK = 207;
        internal const int IMPTRNWINDOW_CLIENTFX = 208;
        /// <summary>
        /// Values jump from 208 to 211; OCC and TEL resume the five-step order up to 220, the
        /// highest value in the class.
        /// </summary>
        internal const int IMPTRNWINDOW_OCCFX = 211;
        internal const int IMPTRNWINDOW_FXOCCCHECK = 212;
        internal const int IMPTRNWINDOW_FXOCCSKIP = 213;
        internal const int IMPTRNWINDOW_FXOCCADD = 214;
        internal const int IMPTRNWINDOW_FXOCCCHANGE = 215;
        internal const int IMPTRNWINDOW_TELFX = 216;
        internal const int IMPTRNWINDOW_FXTELCHECK = 217;
        internal const int IMPTRNWINDOW_FXTELSKIP = 218;
        internal const int IMPTRNWINDOW_FXTELADD = 219;
        internal const int IMPTRNWINDOW_FXTELCHANGE = 220;
        /// <summary>
        /// The WDR block reuses 196 to 200, the INV values, name for name.
        /// </summary>
        internal const int IMPTRNWINDOW_WDRFX = 196;
        internal const int IMPTRNWINDOW_FXWDRCHECK = 197;
        internal const int IMPTRNWINDOW_FXWDRSKIP = 198;
        internal const int IMPTRNWINDOW_FXWDRADD = 199;
        internal const int IMPTRNWINDOW_FXWDRCHANGE = 200;
        /// <summary>
        /// VENFX, FXVENCHECK and FXVENSKIP equal FILEFX1, CHECKEDFX1 and SKIPPEDFX1, giving a VEN
        /// block whose ADD and CHANGE values were declared earlier.
        /// </summary>
        internal const int IMPTRNWINDOW_VENFX = 121;
        internal const int IMPTRNWINDOW_FXVENCHECK = 122;
        internal const int IMPTRNWINDOW_FXVENSKIP = 123;


    }

}
