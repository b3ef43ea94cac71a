/*
 * Registers index tags on an open table, all kept in the one order file named by CdxFileName. Each
 * method builds XOrderSpec objects, and each one pairs a key expression string with a matching
 * code block and a FOR filter. Each spec is then handed to the XUseFile's OrderListAdd. Every code
 * block's delegate is held in its own static CallSiteCache slot: it is created on first use and
 * reused on later calls. The methods do not depend on each other; a caller runs the one that fits
 * the table it has opened.
 */
using System;
using XSharp;
using solreTor;

namespace ZipCodes
{
    static partial class IndexBuilder
    {
        /// <summary>
        /// Adds a single tag named FILE whose key joins NKEY, NANO and NCNT, and which skips
        /// deleted records.
        /// </summary>
        internal static void IVNOTPAD(XUseFile oIvServer, string CdxFileName)
        {
            XOrderSpec oTag;

            // The null-coalescing assignment builds the delegate only the first time this line
            // runs and stores it in CallSite262. Later calls reuse it. The quoted text is the same
            // expression written as a code block.
            Codeblock XBlock = new CodeBlockExpression(CallSiteCache.CallSite262 ?? (CallSiteCache.CallSite262 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.KeySum)), " { || _FIELD->NKEY + _FIELD->NANO + _FIELD->NCNT }");

            // This key string and the block text above describe one expression but are separate
            // literals. Any change to the key has to be made in both.
            var XKey = "NKEY+NANO+NCNT";

            oTag = new XOrderSpec("FILE", CdxFileName, XKey, XBlock);


            // The FOR condition leaves records flagged as deleted out of this tag, so they cannot
            // be found or visited through it.
            oTag.ForCond = "! DELETED()";

            // The compiled FOR block has to test the same condition as the ForCond string on the
            // line above. Change the two together.
            oTag.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite263 ?? (CallSiteCache.CallSite263 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.IsLiveRecord1)), " { || ! DELETED() }");

            oTag.FileDesc = CdxFileName;

            oTag.OrderDesc = "File Number";

            // The finished spec is passed to the table here, and the method does not touch it
            // again.
            oIvServer.OrderListAdd(oTag);


            return;
        }

        /// <summary>
        /// Adds one tag keyed on the record number. Non-deleted records are ordered by their
        /// physical position, and deleted ones are left out.
        /// </summary>
        internal static void IVOLDNEW(XUseFile oIvServer, string CdxFileName)
        {
            XOrderSpec oTag;

            // RECNO() takes no field, so the key comes only from where the record sits in the
            // table and not from anything stored in it.
            Codeblock XBlock = new CodeBlockExpression(CallSiteCache.CallSite264 ?? (CallSiteCache.CallSite264 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.RecordNumber)), " { || RECNO() }");

            var XKey = "Recno()";

            oTag = new XOrderSpec("RecNum", CdxFileName, XKey, XBlock);

            oTag.ForCond = "! DELETED()";

            oTag.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite265 ?? (CallSiteCache.CallSite265 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.IsLiveRecord2)), " { || ! DELETED() }");

            oTag.FileDesc = CdxFileName;

            oTag.OrderDesc = "Record Number";

            oIvServer.OrderListAdd(oTag);


            return;
        }

        /// <summary>
        /// Adds two tags, USER and NAME, each keyed on an upper-cased field. Both tags get the same
        /// OrderDesc text.
        /// </summary>
        internal static void IVOPERID(XUseFile oIvServer, string CdxFileName)
        {
            XOrderSpec oTag;

            // Upper makes the ordering ignore case. A field holding "smith" and one holding
            // "SMITH" produce the same key, so they sort together.
            Codeblock XBlock = new CodeBlockExpression(CallSiteCache.CallSite266 ?? (CallSiteCache.CallSite266 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.UpperFirstName)), " { || Upper( _FIELD->F43USER ) }");

            var XKey = "Upper(F43USER)";

            oTag = new XOrderSpec("USER", CdxFileName, XKey, XBlock);

            oTag.ForCond = "! DELETED()";

            oTag.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite267 ?? (CallSiteCache.CallSite267 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.IsLiveRecord3)), " { || ! DELETED() }");

            oTag.FileDesc = CdxFileName;

            oTag.OrderDesc = "Operator Code";

            oIvServer.OrderListAdd(oTag);


            // XBlock is replaced only after the previous spec has been added. The USER tag keeps
            // its own block.
            XBlock = new CodeBlockExpression(CallSiteCache.CallSite268 ?? (CallSiteCache.CallSite268 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.UpperName43)), " { || Upper( _FIELD->F43NAME ) }");

            XKey = "Upper(F43NAME)";

            // A new XOrderSpec is built here instead of editing the one already passed to
            // OrderListAdd, so the USER tag's settings stay as they were.
            oTag = new XOrderSpec("NAME", CdxFileName, XKey, XBlock);

            oTag.ForCond = "! DELETED()";

            oTag.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite269 ?? (CallSiteCache.CallSite269 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.IsLiveRecord4)), " { || ! DELETED() }");

            oTag.FileDesc = CdxFileName;

            oTag.OrderDesc = "Operator Code";

            oIvServer.OrderListAdd(oTag);

            return;
        }

        /// <summary>
        /// Adds eight tags in turn: precinct code, several county, municipality, ward and precinct
        /// combinations, and three numeric tags. The numeric tags only hold records with a positive
        /// or nonzero value.
        /// </summary>
        internal static void IVPrecinct(XUseFile oIvServer, string CdxFileName)
        {
            XOrderSpec oTag;

            // The block text has extra leading spaces, which do not change the expression.
            Codeblock XBlock = new CodeBlockExpression(CallSiteCache.CallSite270 ?? (CallSiteCache.CallSite270 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.PrecinctCode)), "  { || _FIELD->PREC_CODE }");

            var XKey = "PREC_CODE";

            oTag = new XOrderSpec("CODE", CdxFileName, XKey, XBlock);

            oTag.ForCond = "! DELETED()";

            oTag.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite271 ?? (CallSiteCache.CallSite271 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.IsLiveRecord5)), " { || ! DELETED() }");

            oTag.FileDesc = CdxFileName;

            oTag.OrderDesc = "Precinct Code";

            oIvServer.OrderListAdd(oTag);


            // Concatenating county, municipality, ward and precinct makes records group first by
            // county, then by municipality within the county, and so on down.
            XBlock = new CodeBlockExpression(CallSiteCache.CallSite272 ?? (CallSiteCache.CallSite272 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.CountyWardKey)), "  { || _FIELD->FCOUNTY + _FIELD->FMUNTWP + _FIELD->FWARD + _FIELD->FPCT }");

            XKey = "FCOUNTY+FMUNTWP+FWARD+FPCT";

            oTag = new XOrderSpec("COUNTY", CdxFileName, XKey, XBlock);

            oTag.ForCond = "! DELETED()";

            oTag.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite273 ?? (CallSiteCache.CallSite273 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.IsLiveRecord6)), " { || ! DELETED() }");

            oTag.FileDesc = CdxFileName;

            oTag.OrderDesc = "County, Precinct";

            oIvServer.OrderListAdd(oTag);


            // Upper wraps the whole concatenation, so case is ignored in every part of the key and
            // not only in FCNTYNAME.
            XBlock = new CodeBlockExpression(CallSiteCache.CallSite274 ?? (CallSiteCache.CallSite274 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.CountyNameKey)), "  { || Upper( _FIELD->FCNTYNAME + _FIELD->FMUNTWP + _FIELD->FWARD + _FIELD->FPCT ) }");

            XKey = "UPPER(FCNTYNAME+FMUNTWP+FWARD+FPCT)";

            oTag = new XOrderSpec("CntyDesc", CdxFileName, XKey, XBlock);

            oTag.ForCond = "! DELETED()";

            oTag.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite275 ?? (CallSiteCache.CallSite275 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.IsLiveRecord7)), " { || ! DELETED() }");

            oTag.FileDesc = CdxFileName;

            oTag.OrderDesc = "County Name, Precinct";

            oIvServer.OrderListAdd(oTag);

            // This key is the COUNTY key without its leading county field. Records from different
            // counties that share municipality, ward and precinct values end up next to each
            // other.
            XBlock = new CodeBlockExpression(CallSiteCache.CallSite276 ?? (CallSiteCache.CallSite276 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.MunicipalWardPctKey)), "  { || _FIELD->FMUNTWP + _FIELD->FWARD + _FIELD->FPCT }");

            XKey = "FMUNTWP+FWARD+FPCT";

            oTag = new XOrderSpec("MUNTWP", CdxFileName, XKey, XBlock);

            oTag.ForCond = "! DELETED()";

            oTag.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite277 ?? (CallSiteCache.CallSite277 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.IsLiveRecord8)), " { || ! DELETED() }");

            oTag.FileDesc = CdxFileName;

            oTag.OrderDesc = "Municipality, Precinct";

            oIvServer.OrderListAdd(oTag);


            // The county comes first, so equal PRECODE values in different counties stay separate
            // and sort under their own county.
            XBlock = new CodeBlockExpression(CallSiteCache.CallSite278 ?? (CallSiteCache.CallSite278 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.CountyPrecinctCode)), "  { || _FIELD->FCOUNTY + _FIELD->PRECODE }");

            XKey = "FCOUNTY+PRECODE";

            oTag = new XOrderSpec("PRECODE", CdxFileName, XKey, XBlock);

            oTag.ForCond = "! DELETED()";

            oTag.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite279 ?? (CallSiteCache.CallSite279 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.IsLiveRecord9)), " { || ! DELETED() }");

            oTag.FileDesc = CdxFileName;

            oTag.OrderDesc = "Precinct Code (three-char)";

            oIvServer.OrderListAdd(oTag);


            XBlock = new CodeBlockExpression(CallSiteCache.CallSite280 ?? (CallSiteCache.CallSite280 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.Rank)), "  { || _FIELD->RANK }");

            XKey = "RANK";

            oTag = new XOrderSpec("RANK", CdxFileName, XKey, XBlock);

            // A record enters this tag only if RANK is above zero and it is not deleted. A record
            // with RANK 0 or a negative RANK is absent, so a seek under this tag will not find it.
            oTag.ForCond = "RANK > 0  .AND. ! DELETED()";

            // The block repeats the RANK > 0 test as well as the deleted check. Keep it in step
            // with the ForCond string.
            oTag.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite281 ?? (CallSiteCache.CallSite281 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.HasRank)), " { || _FIELD->RANK > 0  .AND. ! DELETED() }");

            oTag.FileDesc = CdxFileName;

            oTag.OrderDesc = "Rank";

            oIvServer.OrderListAdd(oTag);


            XBlock = new CodeBlockExpression(CallSiteCache.CallSite282 ?? (CallSiteCache.CallSite282 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.Arp)), "  { || _FIELD->ARP }");

            XKey = "ARP";

            oTag = new XOrderSpec("ARP", CdxFileName, XKey, XBlock);

            // Like the RANK tag, ARP must be strictly positive. A zero ARP leaves the record out
            // of this order.
            oTag.ForCond = "ARP > 0  .AND. ! DELETED()";

            oTag.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite283 ?? (CallSiteCache.CallSite283 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.HasArp)), " { || _FIELD->ARP > 0  .AND. ! DELETED() }");

            oTag.FileDesc = CdxFileName;

            oTag.OrderDesc = "Average R Pct";

            oIvServer.OrderListAdd(oTag);


            XBlock = new CodeBlockExpression(CallSiteCache.CallSite284 ?? (CallSiteCache.CallSite284 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.ArpRank)), "  { || _FIELD->ARP_RANK }");

            XKey = "ARP_RANK";

            oTag = new XOrderSpec("ARPRANK", CdxFileName, XKey, XBlock);

            // Same positive-only filter, applied to ARP_RANK.
            oTag.ForCond = "ARP_RANK > 0  .AND. ! DELETED()";

            oTag.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite285 ?? (CallSiteCache.CallSite285 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.HasArpRank)), " { || _FIELD->ARP_RANK > 0  .AND. ! DELETED() }");

            oTag.FileDesc = CdxFileName;

            oTag.OrderDesc = "ARP Rank";

            oIvServer.OrderListAdd(oTag);


            return;
        }

        /// <summary>
        /// Adds eight tags for the table carrying OANO, ODATE and related fields. Most of them
        /// append the date to the key so entries sort by date within each group.
        /// </summary>
        internal static void AddOrderFileOrders(XUseFile oIvServer, string CdxFileName)
        {
            XOrderSpec oTag;


            // Str(OANO, 7) right-justifies the number in seven characters, so string order matches
            // numeric order. For example, 42 becomes five spaces plus "42", which sorts before "
            // 100" because a space sorts below a digit. DToS then appends the date as an
            // eight-character year-month-day string.
            Codeblock XBlock = new CodeBlockExpression(CallSiteCache.CallSite286 ?? (CallSiteCache.CallSite286 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.OrderNumberDateKey)), "  { || Str(_FIELD->OANO, 7) + DToS(_FIELD->ODATE)  }");

            var XKey = "STR(OANO,7)+DTOS(ODATE)";

            // The tag name FILE is also used in IVNOTPAD, and CODE and COUNTY also appear in
            // IVPrecinct. Each method adds these names only once.
            oTag = new XOrderSpec("FILE", CdxFileName, XKey, XBlock);

            oTag.ForCond = "! DELETED()";

            oTag.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite287 ?? (CallSiteCache.CallSite287 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.IsLiveRecord10)), " { || ! DELETED() }");

            oTag.FileDesc = CdxFileName;

            oTag.OrderDesc = "File Number, Date";
            oIvServer.OrderListAdd(oTag);

            // DToS gives a year-month-day string, so the text order of this key follows calendar
            // order.
            XBlock = new CodeBlockExpression(CallSiteCache.CallSite288 ?? (CallSiteCache.CallSite288 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.OrderDate)), "  { || DToS(_FIELD->ODATE)  }");

            XKey = "DTOS(ODATE)";

            oTag = new XOrderSpec("DATE", CdxFileName, XKey, XBlock);

            oTag.ForCond = "! DELETED()";

            oTag.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite289 ?? (CallSiteCache.CallSite289 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.IsLiveRecord11)), " { || ! DELETED() }");

            oTag.FileDesc = CdxFileName;

            oTag.OrderDesc = "Date of Receipt";
            oIvServer.OrderListAdd(oTag);


            // OCODE is put in front of the date, so records with equal codes are listed from the
            // earliest date to the latest.
            XBlock = new CodeBlockExpression(CallSiteCache.CallSite290 ?? (CallSiteCache.CallSite290 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.OrderCodeDateKey)), "  { || _FIELD->OCODE + DToS(_FIELD->ODATE)  }");

            XKey = "OCODE+DTOS(ODATE)";

            oTag = new XOrderSpec("CODE", CdxFileName, XKey, XBlock);

            oTag.ForCond = "! DELETED()";

            oTag.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite291 ?? (CallSiteCache.CallSite291 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.IsLiveRecord12)), " { || ! DELETED() }");

            oTag.FileDesc = CdxFileName;

            oTag.OrderDesc = "Code, Date";
            oIvServer.OrderListAdd(oTag);


            // The three-level key sorts by county, then by the padded file number, then by date,
            // using the same Str width of 7 as the FILE tag.
            XBlock = new CodeBlockExpression(CallSiteCache.CallSite292 ?? (CallSiteCache.CallSite292 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.OrderCountyKey)), "  { || _FIELD->OCOUNTY + Str(_FIELD->OANO, 7) + DToS(_FIELD->ODATE)  }");

            XKey = "OCOUNTY+STR(OANO,7)+DTOS(ODATE)";

            oTag = new XOrderSpec("COUNTY", CdxFileName, XKey, XBlock);

            oTag.ForCond = "! DELETED()";

            oTag.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite293 ?? (CallSiteCache.CallSite293 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.IsLiveRecord13)), " { || ! DELETED() }");

            oTag.FileDesc = CdxFileName;

            oTag.OrderDesc = "County, File Number, Date";
            oIvServer.OrderListAdd(oTag);


            // The transaction number is padded to seven characters as above, and OCHILD is
            // appended. Records sharing a transaction number are therefore ordered by OCHILD.
            XBlock = new CodeBlockExpression(CallSiteCache.CallSite294 ?? (CallSiteCache.CallSite294 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.TransChildKey2)), "  { || Str(_FIELD->OTRANS,7) + _FIELD->OCHILD }");

            XKey = "STR(OTRANS,7)+OCHILD";

            oTag = new XOrderSpec("TRANS", CdxFileName, XKey, XBlock);

            oTag.ForCond = "! DELETED()";

            oTag.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite295 ?? (CallSiteCache.CallSite295 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.IsLiveRecord14)), " { || ! DELETED() }");

            oTag.FileDesc = CdxFileName;

            oTag.OrderDesc = "Transaction Number";
            oIvServer.OrderListAdd(oTag);


            // Same layout as the CODE tag, with OTYPE in front of the date.
            XBlock = new CodeBlockExpression(CallSiteCache.CallSite296 ?? (CallSiteCache.CallSite296 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.OrderTypeDateKey)), "  { || _FIELD->OTYPE + DToS(_FIELD->ODATE)  }");

            XKey = "OTYPE+DTOS(ODATE)";

            oTag = new XOrderSpec("TYPE", CdxFileName, XKey, XBlock);

            oTag.ForCond = "! DELETED()";

            oTag.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite297 ?? (CallSiteCache.CallSite297 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.IsLiveRecord15)), " { || ! DELETED() }");

            oTag.FileDesc = CdxFileName;

            oTag.OrderDesc = "Type, Date";
            oIvServer.OrderListAdd(oTag);


            XBlock = new CodeBlockExpression(CallSiteCache.CallSite298 ?? (CallSiteCache.CallSite298 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.BackRef)), "  { || _FIELD->OBACKREF  }");

            XKey = "OBACKREF";

            oTag = new XOrderSpec("BACKREF", CdxFileName, XKey, XBlock);

            // The test is != 0 rather than > 0, so negative back-reference values are kept in this
            // tag. Only zero and deleted records are excluded.
            oTag.ForCond = "OBACKREF != 0  .AND. ! DELETED()";

            oTag.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite299 ?? (CallSiteCache.CallSite299 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.HasBackRef)), " { || _FIELD->OBACKREF != 0  .AND. ! DELETED() }");

            oTag.FileDesc = CdxFileName;

            oTag.OrderDesc = "Back-Reference Number";

            oIvServer.OrderListAdd(oTag);


            XBlock = new CodeBlockExpression(CallSiteCache.CallSite300 ?? (CallSiteCache.CallSite300 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.Batch)), "  { || _FIELD->OBATCH  }");

            XKey = "OBATCH";

            oTag = new XOrderSpec("BATCH", CdxFileName, XKey, XBlock);

            // As with BACKREF, any nonzero OBATCH, including a negative one, keeps the record in
            // the BATCH tag.
            oTag.ForCond = "OBATCH != 0  .AND. ! DELETED()";

            oTag.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite301 ?? (CallSiteCache.CallSite301 = new NoArgDelegate<__Usual>(CallSiteCache.Instance.HasBatch)), " { || _FIELD->OBATCH != 0  .AND. ! DELETED() }");

            oTag.FileDesc = CdxFileName;

            oTag.OrderDesc = "Batch Number";

            // This is the last of the eight specs added for this table; nothing else is added
            // after it.
            oIvServer.OrderListAdd(oTag);

            return;
        }
    }

}
