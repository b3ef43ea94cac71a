/*
 * Defines the index tags for an already opened data file by building one XOrderSpec per tag and
 * passing it to the file's OrderListAdd, with every tag going into the CDX file the caller names.
 * Each spec pairs a key expression string with a codeblock that computes the same key from the
 * current record. Most specs also carry a FOR condition, again as a string plus a matching
 * codeblock, that leaves deleted records out of the tag. The four methods share no state and each
 * reads different field names, so the caller must pass a file whose table has those fields.
 */
using XSharp;
using static XSharp.RT.Functions;

namespace ZipCodes
{
    internal static partial class IndexBuilder
    {
        /// <summary>
        /// Adds three tags to the batch file, all filtered to exclude deleted records, keyed on
        /// batch number, upper-cased description and date.
        /// </summary>
        internal static void IVBATCH(XUseFile oIvServer, string CdxFileName)
        {
            XSharp.Codeblock CodeBlk;
            string Cmd = "";
            XOrderSpec Order;

            // The text given with the lambda and the Cmd string on the next line repeat one
            // expression; when changing a key, edit the lambda, its text and Cmd together.
            CodeBlk = new CodeBlockExpression(() => __FieldGet("FBATCH"), "  { || _FIELD->FBATCH }");
            Cmd = "FBATCH";

            // The array carries, in this order, the tag name, the CDX file name, the key
            // expression string and the key codeblock.
            Order = new XOrderSpec(new __Usual[] { "BATCH", CdxFileName, Cmd, new __Usual((object)CodeBlk) });
            Order.ForCond = "! DELETED()";
            Order.ForBlock = new __Usual((object)new CodeBlockExpression(() => !Deleted(), " { || ! DELETED() }"));
            Order.FileDesc = CdxFileName;
            Order.OrderDesc = "Batch Number";
            oIvServer.OrderListAdd(new __Usual[] { new __Usual((object)Order) });


            // Keying on Upper(FDESC) makes the tag's ordering and seeks ignore letter case in
            // descriptions.
            CodeBlk = new CodeBlockExpression(() => XSharp.Core.Functions.Upper(__FieldGet("FDESC")), "  { || Upper( _FIELD->FDESC) }");
            Cmd = "UPPER(FDESC)";

            Order = new XOrderSpec(new __Usual[] { "DESC", CdxFileName, Cmd, new __Usual((object)CodeBlk) });
            Order.ForCond = "! DELETED()";
            Order.ForBlock = new __Usual((object)new CodeBlockExpression(() => !Deleted(), " { || ! DELETED() }"));
            Order.FileDesc = CdxFileName;
            Order.OrderDesc = "Batch Description";
            oIvServer.OrderListAdd(new __Usual[] { new __Usual((object)Order) });


            // DToS turns the date into year-month-day digit text, so ordering the tag as text
            // matches chronological order.
            CodeBlk = new CodeBlockExpression(() => DToS(__FieldGet("FBDATE")), "  { || DToS(_FIELD->FBDATE) }");
            Cmd = "DTOS(FBDATE)";

            Order = new XOrderSpec(new __Usual[] { "DATE", CdxFileName, Cmd, new __Usual((object)CodeBlk) });
            Order.ForCond = "! DELETED()";
            Order.ForBlock = new __Usual((object)new CodeBlockExpression(() => !Deleted(), " { || ! DELETED() }"));
            Order.FileDesc = CdxFileName;
            Order.OrderDesc = "Batch Date";
            oIvServer.OrderListAdd(new __Usual[] { new __Usual((object)Order) });
        }

        /// <summary>
        /// Unlike the other methods, neither tag here sets ForCond or ForBlock, so deleted records
        /// stay in these tags.
        /// </summary>
        internal static void IVCHANGE(XUseFile oIvServer, string CdxFileName)
        {
            XSharp.Codeblock CodeBlk;
            string Cmd = "";
            XOrderSpec Order;

            // Str(…, 7) right-aligns the number in seven characters so numbers sort correctly as
            // text; account 123 with type "A" gives the key "    123A", which sorts before 1234
            // with type "A".
            CodeBlk = new CodeBlockExpression(() => Str(__FieldGet("F18ANO"), 7) + __FieldGet("F18TYPE"), "  { || Str(_FIELD->F18ANO, 7) + _FIELD->F18TYPE }");
            Cmd = "STR(F18ANO,7)+F18TYPE";
            Order = new XOrderSpec(new __Usual[] { "FILE", CdxFileName, Cmd, new __Usual((object)CodeBlk) });
            Order.FileDesc = CdxFileName;
            Order.OrderDesc = "Account";
            oIvServer.OrderListAdd(new __Usual[] { new __Usual((object)Order) });


            CodeBlk = new CodeBlockExpression(() => __FieldGet("F18TYPE"), "  { || _FIELD->F18TYPE }");
            Cmd = "F18TYPE";
            Order = new XOrderSpec(new __Usual[] { "TYPE", CdxFileName, Cmd, new __Usual((object)CodeBlk) });
            Order.FileDesc = CdxFileName;
            Order.OrderDesc = "Change Type";
            oIvServer.OrderListAdd(new __Usual[] { new __Usual((object)Order) });
        }

        /// <summary>
        /// Adds three tags to the check register file: account plus check number, vendor, and a
        /// filtered view of unwritten checks.
        /// </summary>
        internal static void CreateCheckRegisterIndexes(XUseFile oIvServer, string CdxFileName)
        {
            XSharp.Codeblock CodeBlk;
            string Cmd = "";
            XOrderSpec Order;

            CodeBlk = new CodeBlockExpression(() => __FieldGet("ACCOUNT") + Str(__FieldGet("CHECKNO"), 7), " { || _FIELD->ACCOUNT + Str(_FIELD->CHECKNO, 7) }");
            Cmd = "ACCOUNT+STR(CHECKNO,7)";

            Order = new XOrderSpec(new __Usual[] { "CHECK", CdxFileName, Cmd, new __Usual((object)CodeBlk) });
            Order.ForCond = "! DELETED()";
            Order.ForBlock = new __Usual((object)new CodeBlockExpression(() => !Deleted(), " { || ! DELETED() }"));
            Order.FileDesc = CdxFileName;
            Order.OrderDesc = "Account, Check Number";
            oIvServer.OrderListAdd(new __Usual[] { new __Usual((object)Order) });


            CodeBlk = new CodeBlockExpression(() => __FieldGet("FILENUM"), " { || _FIELD->FILENUM }");
            Cmd = "FILENUM";

            Order = new XOrderSpec(new __Usual[] { "VENDOR", CdxFileName, Cmd, new __Usual((object)CodeBlk) });
            Order.ForCond = "! DELETED()";
            Order.ForBlock = new __Usual((object)new CodeBlockExpression(() => !Deleted(), " { || ! DELETED() }"));
            Order.FileDesc = CdxFileName;
            Order.OrderDesc = "Vendor";
            oIvServer.OrderListAdd(new __Usual[] { new __Usual((object)Order) });


            // Uses the same key as the CHECK tag, so the two tags differ only in their FOR
            // condition.
            CodeBlk = new CodeBlockExpression(() => __FieldGet("ACCOUNT") + Str(__FieldGet("CHECKNO"), 7), " { || _FIELD->ACCOUNT + Str(_FIELD->CHECKNO, 7) }");
            Cmd = "ACCOUNT+STR(CHECKNO,7)";

            Order = new XOrderSpec(new __Usual[] { "UNWRITTEN", CdxFileName, Cmd, new __Usual((object)CodeBlk) });
            // Only checks with a positive number, no issue date and no deletion mark enter this
            // tag, so a check leaves it once ISSUEDT is filled in.
            Order.ForCond = "CHECKNO>0 .AND. EMPTY(ISSUEDT) .AND. ! DELETED()";
            // This codeblock must test the same three conditions as the ForCond string above;
            // change both together.
            Order.ForBlock = new __Usual((object)new CodeBlockExpression(() => __FieldGet("CHECKNO") > 0 && Empty(__FieldGet("ISSUEDT")) && !Deleted(), " { || _FIELD->CHECKNO > 0  .AND. Empty( _FIELD->ISSUEDT )  .AND. ! DELETED() }"));
            Order.FileDesc = CdxFileName;
            Order.OrderDesc = "Account, Check Number";
            oIvServer.OrderListAdd(new __Usual[] { new __Usual((object)Order) });
        }

        /// <summary>
        /// Adds two tags to the code/description file, by code and by upper-cased description, both
        /// excluding deleted records.
        /// </summary>
        internal static void IVCodeDesc(XUseFile oIvServer, string CdxFileName)
        {
            XSharp.Codeblock CodeBlk;
            string Cmd = "";
            XOrderSpec Order;


            CodeBlk = new CodeBlockExpression(() => __FieldGet("FCODE"), "  { || _FIELD->FCODE }");
            Cmd = "FCODE";

            Order = new XOrderSpec(new __Usual[] { "CODE", CdxFileName, Cmd, new __Usual((object)CodeBlk) });
            Order.ForCond = "! DELETED()";
            Order.ForBlock = new __Usual((object)new CodeBlockExpression(() => !Deleted(), " { || ! DELETED() }"));
            Order.FileDesc = CdxFileName;
            Order.OrderDesc = "Code";
            oIvServer.OrderListAdd(new __Usual[] { new __Usual((object)Order) });


            // Upper here plays the same role as in IVBATCH's DESC tag, giving a description order
            // that ignores case.
            CodeBlk = new CodeBlockExpression(() => XSharp.Core.Functions.Upper(__FieldGet("FDESC")), "  { || Upper(_FIELD->FDESC) }");
            Cmd = "Upper(FDESC)";

            Order = new XOrderSpec(new __Usual[] { "DESC", CdxFileName, Cmd, new __Usual((object)CodeBlk) });
            Order.ForCond = "! DELETED()";
            Order.ForBlock = new __Usual((object)new CodeBlockExpression(() => !Deleted(), " { ||! DELETED() }"));
            Order.FileDesc = CdxFileName;
            Order.OrderDesc = "Description";
            oIvServer.OrderListAdd(new __Usual[] { new __Usual((object)Order) });
        }
    }
}
