/*
 * Registers index orders on an open data file for five different tables. Each method builds a key
 * codeblock, the matching key expression text and an XOrderSpec with a FOR filter, then hands the
 * spec to OrderListAdd on the given XUseFile, with every order going into the one index file named
 * by CdxFileName. Key and filter blocks wrap delegates from CallSiteCache.Instance, held in static
 * CallSite fields so each delegate is built once and reused on later calls. Every order leaves out
 * deleted records, and two methods add a second filter condition.
 */
using XSharp;
namespace ZipCodes{
    internal static partial class IndexBuilder{
         /// <summary>
         /// Adds two orders: GROUPS keyed on FGROUP alone, and CODE keyed on type followed by code.
         /// The locals are reused for the second order, so each one is reassigned before its
         /// OrderListAdd call.
         /// </summary>
         internal static void IVGROUP( XUseFile  oIvServer , string CdxFileName) {
        XOrderSpec cOrderCond;
          Codeblock ORDKEYBLOCK;
          string cOrderKey = "";
            // The ?? builds the delegate only when CallSite176 is still null and reuses the cached
            // one after that. The quoted text is the xBase source of the same key, kept next to
            // the compiled delegate.
            ORDKEYBLOCK = new CodeBlockExpression(  CallSiteCache.CallSite176 ?? (CallSiteCache.CallSite176 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.GroupKey))  , " { ||_FIELD->FGROUP }"   );
            cOrderKey = "FGROUP";
            // cOrderKey and the key block state the same expression in two forms. If one is
            // edited, the other has to change with it.
            cOrderCond = new XOrderSpec("GROUPS", CdxFileName, cOrderKey, ORDKEYBLOCK ) {          ForCond = "! DELETED()",
          ForBlock  =  new CodeBlockExpression(  CallSiteCache.CallSite177 ?? (CallSiteCache.CallSite177 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.GroupActive))  , " { || ! DELETED() }"   ),
          FileDesc = CdxFileName,
          OrderDesc  = "Group Code"
            };
            oIvServer.OrderListAdd( cOrderCond );

            // FTYPE+FCODE joins two character fields, so records sort by type first and by code
            // within each type. This depends on the fixed field widths lining the parts up.
            ORDKEYBLOCK = new CodeBlockExpression(  CallSiteCache.CallSite178 ?? (CallSiteCache.CallSite178 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.TypeCodeKey))  , " { ||_FIELD->FTYPE + _FIELD->FCODE }"   );
            cOrderKey = "FTYPE+FCODE";
            cOrderCond = new XOrderSpec("CODE", CdxFileName, cOrderKey, ORDKEYBLOCK ) {          ForCond = "! DELETED()",
          ForBlock  =  new CodeBlockExpression(  CallSiteCache.CallSite179 ?? (CallSiteCache.CallSite179 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.TypeCodeActive))  , " { || ! DELETED() }"   ),
          FileDesc = CdxFileName,
          OrderDesc  = "Support Code"
            };
            oIvServer.OrderListAdd( cOrderCond );
        }

         /// <summary>
         /// Adds CODE and DESC orders keyed on the upper-cased code and description, so lookups and
         /// ordering ignore letter case. Only rows that pass the FTIP filter are indexed.
         /// </summary>
         internal static void IVIMPORT( XUseFile  oIvServer , string CdxFileName) {
        XOrderSpec cOrderCond;
          Codeblock ORDKEYBLOCK;
          string cOrderKey = "";
            ORDKEYBLOCK = new CodeBlockExpression(  CallSiteCache.CallSite180 ?? (CallSiteCache.CallSite180 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.CodeUpper))  , "  { || Upper(_FIELD->FCODE) }"   );
            cOrderKey = "Upper(FCODE)";
            // ForCond keeps only rows with FTIP='U', and the ForBlock tests the same. Any change to
            // the filter has to be made in both places for them to agree.
            cOrderCond = new XOrderSpec("CODE", CdxFileName, cOrderKey, ORDKEYBLOCK ) {          ForCond = "FTIP='U' .AND. !DELETED()",
          ForBlock  =  new CodeBlockExpression(  CallSiteCache.CallSite181 ?? (CallSiteCache.CallSite181 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.CodeUpperActive))  , " { || _FIELD->FTIP == 'U'  .AND. ! DELETED() }"   ),
          FileDesc = CdxFileName,
          OrderDesc  = "Code"
            };
            oIvServer.OrderListAdd( cOrderCond );

            ORDKEYBLOCK = new CodeBlockExpression(  CallSiteCache.CallSite182 ?? (CallSiteCache.CallSite182 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.DescUpper))  , "  { || Upper(_FIELD->FDESC) }"   );
            cOrderKey = "Upper(FDESC)";
            // This order pairs the same FTIP='U' ForCond with the same ForBlock as the CODE order
            // above. Edit both together.
            cOrderCond = new XOrderSpec("DESC", CdxFileName, cOrderKey, ORDKEYBLOCK ) {          ForCond = "FTIP='U' .AND. !DELETED()",
          ForBlock  =  new CodeBlockExpression(  CallSiteCache.CallSite183 ?? (CallSiteCache.CallSite183 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.DescUpperActive))  , " { || _FIELD->FTIP == 'U'  .AND. ! DELETED() }"   ),
          FileDesc = CdxFileName,
          OrderDesc  = "Description"
            };
            oIvServer.OrderListAdd( cOrderCond );
        }

         /// <summary>
         /// Adds four orders over the same record fields, each a different combination of file
         /// number, code, county and date. This lets the same rows be walked in several sequences.
         /// </summary>
         internal static void IVIOPN( XUseFile  oIvServer , string CdxFileName) {
        XOrderSpec cOrderCond;
          Codeblock ORDKEYBLOCK;
          string cOrderKey = "";
            // Str(OANO,7) pads the number on the left to seven characters, so 42 becomes "     42"
            // and sorts before "    100", which keeps string order equal to numeric order. DToS
            // then appends the date as eight year-month-day digits, so dates within one number run
            // in time order.
            ORDKEYBLOCK = new CodeBlockExpression(  CallSiteCache.CallSite184 ?? (CallSiteCache.CallSite184 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.AnoDateSortKey))  , "  { || Str( _FIELD->OANO, 7 ) + DToS(_FIELD->ODATE)  }"   );
            cOrderKey = "STR(OANO,7)+DTOS(ODATE)";
            cOrderCond = new XOrderSpec("FILE", CdxFileName, cOrderKey, ORDKEYBLOCK ) {          ForCond = "! DELETED()",
          ForBlock  =  new CodeBlockExpression(  CallSiteCache.CallSite185 ?? (CallSiteCache.CallSite185 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.AnoDateSortActive))  , " { || ! DELETED() }"   ),
          FileDesc = CdxFileName,
          OrderDesc  = "File Number, Date"
            };
            oIvServer.OrderListAdd( cOrderCond );

            ORDKEYBLOCK = new CodeBlockExpression(  CallSiteCache.CallSite186 ?? (CallSiteCache.CallSite186 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.CodeDateSortKey))  , "  { || _FIELD->OCODE + DToS(_FIELD->ODATE)  }"   );
            cOrderKey = "OCODE+DTOS(ODATE)";
            cOrderCond = new XOrderSpec("CODE", CdxFileName, cOrderKey, ORDKEYBLOCK ) {          ForCond = "! DELETED()",
          ForBlock  =  new CodeBlockExpression(  CallSiteCache.CallSite187 ?? (CallSiteCache.CallSite187 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.CodeDateSortActive))  , " { || ! DELETED() }"   ),
          FileDesc = CdxFileName,
          OrderDesc  = "Code, Date"
            };
            oIvServer.OrderListAdd( cOrderCond );

            // County comes first, so records group by county. Within a county they follow the same
            // number-then-date order as the FILE order.
            ORDKEYBLOCK = new CodeBlockExpression(  CallSiteCache.CallSite188 ?? (CallSiteCache.CallSite188 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.CountyAnoDateSortKey))  , "  { || _FIELD->OCOUNTY + Str( _FIELD->OANO, 7 ) + DToS(_FIELD->ODATE)  }"   );
            cOrderKey = "OCOUNTY+STR(OANO,7)+DTOS(ODATE)";
            cOrderCond = new XOrderSpec("COUNTY", CdxFileName, cOrderKey, ORDKEYBLOCK ) {          ForCond = "! DELETED()",
          ForBlock  =  new CodeBlockExpression(  CallSiteCache.CallSite189 ?? (CallSiteCache.CallSite189 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.CountyAnoDateSortActive))  , " { || ! DELETED() }"   ),
          FileDesc = CdxFileName,
          OrderDesc  = "County, File Number, Date"
            };
            oIvServer.OrderListAdd( cOrderCond );

            // The date comes first here, giving time order across all file numbers. The padded
            // number only breaks ties on the same day.
            ORDKEYBLOCK = new CodeBlockExpression(  CallSiteCache.CallSite190 ?? (CallSiteCache.CallSite190 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.DateAnoSortKey))  , "  { || DToS(_FIELD->ODATE) + Str( _FIELD->OANO, 7 ) }"   );
            cOrderKey = "DTOS(ODATE)+STR(OANO,7)";
            cOrderCond = new XOrderSpec("DATE", CdxFileName, cOrderKey, ORDKEYBLOCK ) {          ForCond = "! DELETED()",
          ForBlock  =  new CodeBlockExpression(  CallSiteCache.CallSite191 ?? (CallSiteCache.CallSite191 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.DateAnoSortActive))  , " { || ! DELETED() }"   ),
          FileDesc = CdxFileName,
          OrderDesc  = "Date, File Number"
            };
            oIvServer.OrderListAdd( cOrderCond );
        }

         /// <summary>
         /// Adds one order per link field, LANO1 and LANO2, so a record can be found by either link
         /// value. Both orders share the same not-deleted filter.
         /// </summary>
         internal static void IVLINK( XUseFile  oIvServer , string CdxFileName) {
        XOrderSpec cOrderCond;
          Codeblock ORDKEYBLOCK;
          string cOrderKey = "";
            ORDKEYBLOCK = new CodeBlockExpression(  CallSiteCache.CallSite192 ?? (CallSiteCache.CallSite192 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.Lano1Key))  , " { ||_FIELD->LANO1 }"   );
            cOrderKey = "LANO1";
            cOrderCond = new XOrderSpec("LINK1", CdxFileName, cOrderKey, ORDKEYBLOCK ) {          ForCond = "! DELETED()",
          ForBlock  =  new CodeBlockExpression(  CallSiteCache.CallSite193 ?? (CallSiteCache.CallSite193 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.Lano1Active))  , " { || ! DELETED() }"   ),
          FileDesc = CdxFileName,
          OrderDesc  = "Link 1"
            };
            oIvServer.OrderListAdd( cOrderCond );

            ORDKEYBLOCK = new CodeBlockExpression(  CallSiteCache.CallSite194 ?? (CallSiteCache.CallSite194 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.Lano2Key))  , " { ||_FIELD->LANO2 }"   );
            cOrderKey = "LANO2";
            cOrderCond = new XOrderSpec("LINK2", CdxFileName, cOrderKey, ORDKEYBLOCK ) {          ForCond = "! DELETED()",
          ForBlock  =  new CodeBlockExpression(  CallSiteCache.CallSite195 ?? (CallSiteCache.CallSite195 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.Lano2Active))  , " { || ! DELETED() }"   ),
          FileDesc = CdxFileName,
          OrderDesc  = "Link 2"
            };
            oIvServer.OrderListAdd( cOrderCond );
        }

         /// <summary>
         /// Adds three orders over the F17 fields. FILE and LOG both begin with the padded F17ANO,
         /// while CANDIDATE is keyed on part of the F17LOG text and covers only matching rows.
         /// </summary>
         internal static void IVLOGHIS( XUseFile  oIvServer , string CdxFileName) {
        XOrderSpec cOrderCond;
          Codeblock ORDKEYBLOCK;
          string cOrderKey = "";
            // The padded F17ANO comes first, so each account's rows stay together. Within an
            // account they run by type, then date, then F17PLG and F17CNT.
            ORDKEYBLOCK = new CodeBlockExpression(  CallSiteCache.CallSite196 ?? (CallSiteCache.CallSite196 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.F17Key))  , "  { || Str(_FIELD->F17ANO, 7) + _FIELD->F17TIP + DToS(_FIELD->F17DATE) +_FIELD->F17PLG+_FIELD->F17CNT }"   );
            cOrderKey = "STR(F17ANO,7)+F17TIP+DToS(F17DATE)+F17PLG+F17CNT";
            cOrderCond = new XOrderSpec("FILE", CdxFileName, cOrderKey, ORDKEYBLOCK ) {          ForCond = "! DELETED()",
          ForBlock  =  new CodeBlockExpression(  CallSiteCache.CallSite197 ?? (CallSiteCache.CallSite197 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.F17Active))  , " { || ! DELETED() }"   ),
          FileDesc = CdxFileName,
          OrderDesc  = "Account + Date + HisLink"
            };
            oIvServer.OrderListAdd( cOrderCond );

            // Same leading account key as FILE, but without type and date. Rows of one account
            // therefore run directly by F17PLG and F17CNT.
            ORDKEYBLOCK = new CodeBlockExpression(  CallSiteCache.CallSite198 ?? (CallSiteCache.CallSite198 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.F17PlgKey))  , "  { || Str(_FIELD->F17ANO, 7) + _FIELD->F17PLG + _FIELD->F17CNT }"   );
            cOrderKey = "STR(F17ANO,7)+F17PLG+F17CNT";
            cOrderCond = new XOrderSpec("LOG", CdxFileName, cOrderKey, ORDKEYBLOCK ) {          ForCond = "! DELETED()",
          ForBlock  =  new CodeBlockExpression(  CallSiteCache.CallSite199 ?? (CallSiteCache.CallSite199 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.F17PlgActive))  , " { || ! DELETED() }"   ),
          FileDesc = CdxFileName,
          OrderDesc  = "HisLink"
            };
            oIvServer.OrderListAdd( cOrderCond );

            // SubStr takes eight characters starting at the 1-based position 10. 'CANDINFO:' is
            // nine characters long, so the key is the text just after that prefix.
            ORDKEYBLOCK = new CodeBlockExpression(  CallSiteCache.CallSite200 ?? (CallSiteCache.CallSite200 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.F17LogSegment))  , "  { || SubStr( _FIELD->F17LOG, 10, 8) }"   );
            cOrderKey = "SUBSTR(F17LOG,10,8)";
            // In xBase, = on strings compares only as many characters as the right operand has
            // unless SET EXACT is on. With that rule, the condition keeps rows whose F17LOG begins
            // with 'CANDINFO:'.
            cOrderCond = new XOrderSpec("CANDIDATE", CdxFileName, cOrderKey, ORDKEYBLOCK ) {          ForCond = "F17LOG='CANDINFO:' .AND. !DELETED()",
          ForBlock  =  new CodeBlockExpression(  CallSiteCache.CallSite201 ?? (CallSiteCache.CallSite201 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.F17CandInfoActive))  , " { || _FIELD->F17LOG = 'CANDINFO:'  .AND. ! DELETED() }"   ),
          FileDesc = CdxFileName,
          OrderDesc  = "Candidate Info"
            };
            oIvServer.OrderListAdd( cOrderCond );
        }
     }
}
