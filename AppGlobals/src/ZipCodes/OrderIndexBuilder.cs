/*
 * Builds index order definitions for several table layouts and hands them to an open XUseFile
 * through OrderListAdd. Each method repeats one pattern: it pairs a key codeblock with a matching
 * text expression in an XOrderSpec, usually adds a filter that leaves deleted records out, tags
 * the spec with the CDX file name and a description, and then adds it. The methods share no state,
 * so the caller picks the builder that fits the table and supplies the server and CDX file name.
 * Some methods take the key, its text and the order name from the caller, and BuildFileNumIndexes
 * also builds its FILENUM key from the fields the table has.
 */
namespace ZipCodes
{
	internal static class OrderIndexBuilder
	{
        /// <summary>
        /// Adds one order, BrwOrd01, that sorts the table by NAME without regard to case and leaves
        /// deleted records out.
        /// </summary>
        internal static void BuildBrowseOrders(XUseFile oIvServer, string CdxFileName)
        {
            XOrderSpec nOrder;
            XSharp.Codeblock bBlock;
            string cIndex = "";
            // Upper makes the key ignore case, so "smith" and "Smith" both key as "SMITH" and sort
            // together. The second argument is the block's source text and should describe the
            // same expression as the lambda.
            bBlock = new CodeBlockExpression(() => (XSharp.__Usual)XSharp.Core.Functions.Upper((string)XSharp.RT.Functions.__FieldGet("NAME")), " { || Upper( _FIELD->NAME ) }");
            cIndex = "UPPER(NAME)";
            // The text key in cIndex and the compiled block must describe the same expression. If
            // they differ, the stored expression text would not match the keys the block actually
            // produces.
            nOrder = new XOrderSpec("BrwOrd01", CdxFileName, cIndex, bBlock);
            // ForCond and ForBlock are set as a pair, text and code, in the same way as the key.
            // Records whose deleted flag is set are left out of the order.
            nOrder.ForCond = "! DELETED()";
            nOrder.ForBlock = new CodeBlockExpression(() => !XSharp.RT.Functions.Deleted(), " { || ! DELETED() }");
            nOrder.FileDesc = CdxFileName;
            nOrder.OrderDesc = "BrwOrd01";
            oIvServer.OrderListAdd(nOrder);
        }
        /// <summary>
        /// Adds four orders in sequence: ElleliaOrd01, Event, ElleliaFileNum and TRANS. nOrder and
        /// bBlock are reused for each order, so every spec has to be passed to OrderListAdd before
        /// the variables are overwritten for the next one.
        /// </summary>
        internal static void BuildDeclarationOrders01(XUseFile oIvServer, string CdxFileName)
        {
            XOrderSpec nOrder;
            XSharp.Codeblock bBlock;
            string cIndex = "";
            // DToS turns ITEMDATE into an eight-character year-month-day string, so records with
            // the same RPTFORM sort by date in plain string order. Concatenating fixed-width
            // character fields keeps each part of the key at the same offset.
            bBlock = new CodeBlockExpression(() => XSharp.RT.Functions.__FieldGet("RPTFORM") + (XSharp.__Usual)XSharp.RT.Functions.DToS((XSharp.__Date)XSharp.RT.Functions.__FieldGet("ITEMDATE")), " { || _FIELD->RPTFORM + DToS(_FIELD->ITEMDATE ) }");
            cIndex = "RPTFORM+DTOS(ITEMDATE)";
            nOrder = new XOrderSpec("ElleliaOrd01", CdxFileName, cIndex, bBlock);
            nOrder.ForCond = "! DELETED()";
            nOrder.ForBlock = new CodeBlockExpression(() => !XSharp.RT.Functions.Deleted(), " { || ! DELETED() }");
            nOrder.FileDesc = CdxFileName;
            nOrder.OrderDesc = "ElleliaOrd01";
            oIvServer.OrderListAdd(nOrder);
            // In the block's text, the @@ prefix marks EVENT as a field identifier. The cIndex
            // text on the next line uses the plain name.
            bBlock = new CodeBlockExpression(() => XSharp.RT.Functions.__FieldGet("RPTFORM") + XSharp.RT.Functions.__FieldGet("EVENT") + (XSharp.__Usual)XSharp.RT.Functions.DToS((XSharp.__Date)XSharp.RT.Functions.__FieldGet("ITEMDATE")), " { || _FIELD->RPTFORM + _FIELD->@@EVENT + DToS(_FIELD->ITEMDATE ) }");
            cIndex = "RPTFORM + EVENT + DTOS(ITEMDATE)";
            nOrder = new XOrderSpec("Event", CdxFileName, cIndex, bBlock);
            nOrder.ForCond = "! DELETED()";
            nOrder.ForBlock = new CodeBlockExpression(() => !XSharp.RT.Functions.Deleted(), " { || ! DELETED() }");
            nOrder.FileDesc = CdxFileName;
            nOrder.OrderDesc = "Event";
            oIvServer.OrderListAdd(nOrder);
            bBlock = new CodeBlockExpression(() => XSharp.RT.Functions.__FieldGet("FILENUM") + (XSharp.__Usual)XSharp.RT.Functions.DToS((XSharp.__Date)XSharp.RT.Functions.__FieldGet("ITEMDATE")), " { || _FIELD->FILENUM + DToS(_FIELD->ITEMDATE ) }");
            cIndex = "FILENUM+DTOS(ITEMDATE)";
            nOrder = new XOrderSpec("ElleliaFileNum", CdxFileName, cIndex, bBlock);
            nOrder.ForCond = "! DELETED()";
            nOrder.ForBlock = new CodeBlockExpression(() => !XSharp.RT.Functions.Deleted(), " { || ! DELETED() }");
            nOrder.FileDesc = CdxFileName;
            // The order is registered as "ElleliaFileNum" but described as "File Number". Code that
            // selects the order must use the name, not the description.
            nOrder.OrderDesc = "File Number";
            oIvServer.OrderListAdd(nOrder);
            // The key is the TRANS field alone, so records are grouped only by its value, and
            // records with the same TRANS have no defined further order.
            bBlock = new CodeBlockExpression(() => XSharp.RT.Functions.__FieldGet("TRANS"), " { || _FIELD->TRANS }");
            cIndex = "TRANS";
            nOrder = new XOrderSpec("TRANS", CdxFileName, cIndex, bBlock);
            nOrder.ForCond = "! DELETED()";
            nOrder.ForBlock = new CodeBlockExpression(() => !XSharp.RT.Functions.Deleted(), " { || ! DELETED() }");
            nOrder.FileDesc = CdxFileName;
            nOrder.OrderDesc = "TRANS";
            oIvServer.OrderListAdd(nOrder);
            return;
        }
        /// <summary>
        /// Adds four orders on one server: FILE, FORMDATE, FORMNAME and NAME. Three of them end
        /// with FILENUM or the ITEMDATE string, which fixes a secondary order within each group.
        /// </summary>
        internal static void BuildDeclarationOrders02(XUseFile oIvServer, string CdxFileName)
        {
            XOrderSpec nOrder;
            XSharp.Codeblock bBlock;
            string cIndex = "";
            bBlock = new CodeBlockExpression(() => XSharp.RT.Functions.__FieldGet("FILENUM") + (XSharp.__Usual)XSharp.RT.Functions.DToS((XSharp.__Date)XSharp.RT.Functions.__FieldGet("ITEMDATE")), " { || _FIELD->FILENUM + DToS(_FIELD->ITEMDATE ) }");
            cIndex = "FILENUM+DToS(ITEMDATE)";
            // This order uses the name "FILE" while BuildDeclarationOrders03 uses "ElleliaOrd03" for
            // the same key expression, so the two files are looked up by different names.
            nOrder = new XOrderSpec("FILE", CdxFileName, cIndex, bBlock);
            nOrder.ForCond = "! DELETED()";
            nOrder.ForBlock = new CodeBlockExpression(() => !XSharp.RT.Functions.Deleted(), " { || ! DELETED() }");
            nOrder.FileDesc = CdxFileName;
            nOrder.OrderDesc = "File";
            oIvServer.OrderListAdd(nOrder);
            // The key puts UTIL first, then RPTFORM, then the date string, then the upper-cased
            // NAME. Records that share UTIL and RPTFORM therefore sort by date, and records on the
            // same date sort by name.
            bBlock = new CodeBlockExpression(() => XSharp.RT.Functions.__FieldGet("UTIL") + XSharp.RT.Functions.__FieldGet("RPTFORM") + (XSharp.__Usual)XSharp.RT.Functions.DToS((XSharp.__Date)XSharp.RT.Functions.__FieldGet("ITEMDATE")) + (XSharp.__Usual)XSharp.Core.Functions.Upper((string)XSharp.RT.Functions.__FieldGet("NAME")), " { || _FIELD->UTIL + _FIELD->RPTFORM + DToS(_FIELD->ITEMDATE ) + Upper( _FIELD->NAME ) }");
            cIndex = "UTIL+RPTFORM+DToS(ITEMDATE)+Upper(NAME)";
            nOrder = new XOrderSpec("FORMDATE", CdxFileName, cIndex, bBlock);
            nOrder.ForCond = "! DELETED()";
            nOrder.ForBlock = new CodeBlockExpression(() => !XSharp.RT.Functions.Deleted(), " { || ! DELETED() }");
            nOrder.FileDesc = CdxFileName;
            nOrder.OrderDesc = "FormDate";
            oIvServer.OrderListAdd(nOrder);
            // FORMNAME differs from FORMDATE only in the order of the tail. Here name comes before
            // FILENUM and date, so within a form the records group by name rather than by date.
            bBlock = new CodeBlockExpression(() => XSharp.RT.Functions.__FieldGet("UTIL") + XSharp.RT.Functions.__FieldGet("RPTFORM") + (XSharp.__Usual)XSharp.Core.Functions.Upper((string)XSharp.RT.Functions.__FieldGet("NAME")) + XSharp.RT.Functions.__FieldGet("FILENUM") + (XSharp.__Usual)XSharp.RT.Functions.DToS((XSharp.__Date)XSharp.RT.Functions.__FieldGet("ITEMDATE")), " { || _FIELD->UTIL + _FIELD->RPTFORM + Upper( _FIELD->NAME ) + _FIELD->FILENUM + DToS(_FIELD->ITEMDATE )  }");
            cIndex = "UTIL+RPTFORM+Upper(NAME)+FILENUM+DToS(ITEMDATE)";
            nOrder = new XOrderSpec("FORMNAME", CdxFileName, cIndex, bBlock);
            nOrder.ForCond = "! DELETED()";
            nOrder.ForBlock = new CodeBlockExpression(() => !XSharp.RT.Functions.Deleted(), " { || ! DELETED() }");
            nOrder.FileDesc = CdxFileName;
            nOrder.OrderDesc = "FormName";
            oIvServer.OrderListAdd(nOrder);
            bBlock = new CodeBlockExpression(() => (XSharp.__Usual)XSharp.Core.Functions.Upper((string)XSharp.RT.Functions.__FieldGet("NAME")) + XSharp.RT.Functions.__FieldGet("FILENUM") + (XSharp.__Usual)XSharp.RT.Functions.DToS((XSharp.__Date)XSharp.RT.Functions.__FieldGet("ITEMDATE")), " { || Upper( _FIELD->NAME ) + _FIELD->FILENUM + DToS(_FIELD->ITEMDATE ) }");
            cIndex = "Upper(NAME)+FILENUM+DToS(ITEMDATE)";
            nOrder = new XOrderSpec("NAME", CdxFileName, cIndex, bBlock);
            nOrder.ForCond = "! DELETED()";
            nOrder.ForBlock = new CodeBlockExpression(() => !XSharp.RT.Functions.Deleted(), " { || ! DELETED() }");
            nOrder.FileDesc = CdxFileName;
            nOrder.OrderDesc = "Name";
            oIvServer.OrderListAdd(nOrder);
            return;
        }
        /// <summary>
        /// Adds two orders. The FORMNAME order here has no UTIL prefix, so its key differs from the
        /// FORMNAME order built by BuildDeclarationOrders02 even though the names are the same.
        /// </summary>
        internal static void BuildDeclarationOrders03(XUseFile oIvServer, string CdxFileName)
        {
            XOrderSpec nOrder;
            XSharp.Codeblock bBlock;
            string cIndex = "";
            bBlock = new CodeBlockExpression(() => XSharp.RT.Functions.__FieldGet("FILENUM") + (XSharp.__Usual)XSharp.RT.Functions.DToS((XSharp.__Date)XSharp.RT.Functions.__FieldGet("ITEMDATE")), " { || _FIELD->FILENUM + DToS(_FIELD->ITEMDATE ) }");
            cIndex = "FILENUM+DToS(ITEMDATE)";
            nOrder = new XOrderSpec("ElleliaOrd03", CdxFileName, cIndex, bBlock);
            nOrder.ForCond = "! DELETED()";
            nOrder.ForBlock = new CodeBlockExpression(() => !XSharp.RT.Functions.Deleted(), " { || ! DELETED() }");
            nOrder.FileDesc = CdxFileName;
            nOrder.OrderDesc = "File";
            oIvServer.OrderListAdd(nOrder);
            bBlock = new CodeBlockExpression(() => XSharp.RT.Functions.__FieldGet("RPTFORM") + (XSharp.__Usual)XSharp.Core.Functions.Upper((string)XSharp.RT.Functions.__FieldGet("NAME")) + XSharp.RT.Functions.__FieldGet("FILENUM") + (XSharp.__Usual)XSharp.RT.Functions.DToS((XSharp.__Date)XSharp.RT.Functions.__FieldGet("ITEMDATE")), " { || _FIELD->RPTFORM + Upper( _FIELD->NAME ) + _FIELD->FILENUM + DToS(_FIELD->ITEMDATE )  }");
            cIndex = "RPTFORM+Upper(NAME)+FILENUM+DToS(ITEMDATE)";
            nOrder = new XOrderSpec("FORMNAME", CdxFileName, cIndex, bBlock);
            nOrder.ForCond = "! DELETED()";
            nOrder.ForBlock = new CodeBlockExpression(() => !XSharp.RT.Functions.Deleted(), " { || ! DELETED() }");
            nOrder.FileDesc = CdxFileName;
            nOrder.OrderDesc = "FormName";
            oIvServer.OrderListAdd(nOrder);
            return;
        }
        /// <summary>
        /// Adds two single-field orders, FORM on RPTFORM and TRANS on TRANS, each with the
        /// deleted-record filter.
        /// </summary>
        internal static void BuildDeclarationOrders04(XUseFile oIvServer, string CdxFileName)
        {
            XOrderSpec nOrder;
            XSharp.Codeblock bBlock;
            string cIndex = "";
            bBlock = new CodeBlockExpression(() => XSharp.RT.Functions.__FieldGet("RPTFORM"), " { || _FIELD->RPTFORM  }");
            cIndex = "RPTFORM";
            nOrder = new XOrderSpec("FORM", CdxFileName, cIndex, bBlock);
            nOrder.ForCond = "! DELETED()";
            nOrder.ForBlock = new CodeBlockExpression(() => !XSharp.RT.Functions.Deleted(), " { || ! DELETED() }");
            nOrder.FileDesc = CdxFileName;
            // The description "Report Form" differs from the order name "FORM", so selecting this
            // order still requires the name.
            nOrder.OrderDesc = "Report Form";
            oIvServer.OrderListAdd(nOrder);
            bBlock = new CodeBlockExpression(() => XSharp.RT.Functions.__FieldGet("TRANS"), " { || _FIELD->TRANS  }");
            cIndex = "TRANS";
            nOrder = new XOrderSpec("TRANS", CdxFileName, cIndex, bBlock);
            nOrder.ForCond = "! DELETED()";
            nOrder.ForBlock = new CodeBlockExpression(() => !XSharp.RT.Functions.Deleted(), " { || ! DELETED() }");
            nOrder.FileDesc = CdxFileName;
            nOrder.OrderDesc = "Transaction";
            oIvServer.OrderListAdd(nOrder);
            return;
        }
        /// <summary>
        /// Adds FILEFORM, keyed on FILENUM then RPTFORM, and NAME, keyed on upper-cased name then
        /// FILENUM then date. The NAME key here matches the one in BuildDeclarationOrders02.
        /// </summary>
        internal static void BuildDeclarationOrders05(XUseFile oIvServer, string CdxFileName)
        {
            XOrderSpec nOrder;
            XSharp.Codeblock bBlock;
            string cIndex = "";
            bBlock = new CodeBlockExpression(() => XSharp.RT.Functions.__FieldGet("FILENUM") + XSharp.RT.Functions.__FieldGet("RPTFORM"), " { || _FIELD->FILENUM + _FIELD->RPTFORM }");
            cIndex = "FILENUM+RPTFORM";
            nOrder = new XOrderSpec("FILEFORM", CdxFileName, cIndex, bBlock);
            nOrder.ForCond = "! DELETED()";
            nOrder.ForBlock = new CodeBlockExpression(() => !XSharp.RT.Functions.Deleted(), " { || ! DELETED() }");
            nOrder.FileDesc = CdxFileName;
            nOrder.OrderDesc = "File Number, Form";
            oIvServer.OrderListAdd(nOrder);
            bBlock = new CodeBlockExpression(() => (XSharp.__Usual)XSharp.Core.Functions.Upper((string)XSharp.RT.Functions.__FieldGet("NAME")) + XSharp.RT.Functions.__FieldGet("FILENUM") + (XSharp.__Usual)XSharp.RT.Functions.DToS((XSharp.__Date)XSharp.RT.Functions.__FieldGet("ITEMDATE")), " { || Upper( _FIELD->NAME ) + _FIELD->FILENUM + DToS(_FIELD->ITEMDATE ) }");
            cIndex = "Upper(NAME)+FILENUM+DToS(ITEMDATE)";
            nOrder = new XOrderSpec("NAME", CdxFileName, cIndex, bBlock);
            nOrder.ForCond = "! DELETED()";
            nOrder.ForBlock = new CodeBlockExpression(() => !XSharp.RT.Functions.Deleted(), " { || ! DELETED() }");
            nOrder.FileDesc = CdxFileName;
            nOrder.OrderDesc = "Name";
            oIvServer.OrderListAdd(nOrder);
            return;
        }
        /// <summary>
        /// Always adds a FILENUM order whose key depends on which fields the table has. It adds a
        /// second, caller-defined order only when cString is not empty. cIndex is not a key here:
        /// it is compared with the codes "DUP", "HC" and "HZ" to decide which orders get the
        /// deleted-record filter.
        /// </summary>
        internal static void BuildFileNumIndexes(XUseFile oIvServer, string CdxFileName, XSharp.Codeblock bBlock, string cString, string cDesc, string cIndex)
        {
            XOrderSpec nOrder;
            string cIndex1;
            cIndex1 = "";
            XSharp.Codeblock bBlock1;
            // FieldPos returns zero for a field the table lacks, so "> 0" means the field exists.
            // Four layouts are covered in turn: TYPE and ITEMDATE, TYPE only, ITEMDATE only, and
            // neither.
            if (((VO.DataServer)oIvServer).FieldPos("TYPE") > 0 && ((VO.DataServer)oIvServer).FieldPos("ITEMDATE") > 0)
            {
                // ITEMDATE is read with SubStr, which takes characters 7 to 10, then 1 to 2, then
                // 3 to 4. For a value "ABCDEFGHIJ" the date part of the key is "GHIJ"+"AB"+"CD" =
                // "GHIJABCD", so the last four characters lead the sort.
                bBlock1 = new CodeBlockExpression(() => XSharp.RT.Functions.__FieldGet("FILENUM") + XSharp.RT.Functions.__FieldGet("TYPE") + (XSharp.__Usual)XSharp.RT.Functions.SubStr(XSharp.RT.Functions.__FieldGet("ITEMDATE"), 7, 4) + (XSharp.__Usual)XSharp.RT.Functions.SubStr(XSharp.RT.Functions.__FieldGet("ITEMDATE"), 1, 2) + (XSharp.__Usual)XSharp.RT.Functions.SubStr(XSharp.RT.Functions.__FieldGet("ITEMDATE"), 3, 2), " { || _FIELD->FILENUM  + _FIELD->TYPE + SubStr(_FIELD->ITEMDATE,7,4) + SubStr(_FIELD->ITEMDATE,1,2) + SubStr(_FIELD->ITEMDATE,3,2) }");
                cIndex1 = "FILENUM+TYPE+SubStr(ITEMDATE,7,4)+SubStr(ITEMDATE,1,2)+SubStr(ITEMDATE,3,2)";
            }
            else
            {
                if (((VO.DataServer)oIvServer).FieldPos("TYPE") > 0)
                {
                    bBlock1 = new CodeBlockExpression(() => XSharp.RT.Functions.__FieldGet("FILENUM") + XSharp.RT.Functions.__FieldGet("TYPE"), " { || _FIELD->FILENUM  + _FIELD->TYPE  }");
                    cIndex1 = "FILENUM+TYPE";
                }
                else
                {
                    if (((VO.DataServer)oIvServer).FieldPos("ITEMDATE") > 0)
                    {
                        bBlock1 = new CodeBlockExpression(() => XSharp.RT.Functions.__FieldGet("FILENUM") + (XSharp.__Usual)XSharp.RT.Functions.SubStr(XSharp.RT.Functions.__FieldGet("ITEMDATE"), 7, 4) + (XSharp.__Usual)XSharp.RT.Functions.SubStr(XSharp.RT.Functions.__FieldGet("ITEMDATE"), 1, 2) + (XSharp.__Usual)XSharp.RT.Functions.SubStr(XSharp.RT.Functions.__FieldGet("ITEMDATE"), 3, 2), " { || _FIELD->FILENUM  + SubStr(_FIELD->ITEMDATE,7,4) + SubStr(_FIELD->ITEMDATE,1,2) + SubStr(_FIELD->ITEMDATE,3,2) }");
                        cIndex1 = "FILENUM+SubStr(ITEMDATE,7,4)+SubStr(ITEMDATE,1,2)+SubStr(ITEMDATE,3,2)";
                    }
                    else
                    {
                        // With neither TYPE nor ITEMDATE present, FILENUM alone is the key.
                        // Records with the same file number then have no defined further order.
                        bBlock1 = new CodeBlockExpression(() => XSharp.RT.Functions.__FieldGet("FILENUM"), " { || _FIELD->FILENUM }");
                        cIndex1 = "FILENUM";
                    }
                }
            }
            // The order is always named "FILENUM", whatever key was chosen above, so callers can
            // select it by one name on any of the four layouts.
            nOrder = new XOrderSpec("FILENUM", CdxFileName, cIndex1, bBlock1);
            // With cIndex equal to "DUP", the FILENUM order has no filter and includes deleted
            // records. Any other value, including an empty string, adds the filter.
            if (cIndex != "DUP")
            {
                nOrder.ForCond = "! DELETED()";
                nOrder.ForBlock = new CodeBlockExpression(() => !XSharp.RT.Functions.Deleted(), " { || ! DELETED() }");
            }
            nOrder.FileDesc = CdxFileName;
            nOrder.OrderDesc = "FILENUM";
            oIvServer.OrderListAdd(nOrder);
            // An empty cString skips the second order entirely. In that case bBlock and cDesc are
            // not used.
            if (!XSharp.RT.Functions.Empty(cString))
            {
                // The caller's cDesc is used as both the order name and its description. cString
                // is the key text, and bBlock must compute the same key.
                nOrder = new XOrderSpec(cDesc, CdxFileName, cString, bBlock);
                // Only the codes "HC" and "HZ" leave this second order without the deleted-record
                // filter. The FILENUM order above depends on "DUP" instead, so the two checks are
                // independent.
                if (cIndex != "HC" && cIndex != "HZ")
                {
                    nOrder.ForCond = "! DELETED()";
                    nOrder.ForBlock = new CodeBlockExpression(() => !XSharp.RT.Functions.Deleted(), " { || ! DELETED() }");
                }
                nOrder.FileDesc = CdxFileName;
                nOrder.OrderDesc = cDesc;
                oIvServer.OrderListAdd(nOrder);
            }
            return;
        }
        /// <summary>
        /// Adds NofOrd01, keyed on OSEQ then OANO, and NofOrd02, keyed on OANO alone.
        /// </summary>
        internal static void BuildNumberOrders(XUseFile oIvServer, string CdxFileName)
        {
            XOrderSpec nOrder;
            XSharp.Codeblock bBlock;
            string cIndex = "";
            // Str(OANO, 7) pads the number on the left to seven characters, so 42 becomes "
            // 42" and sorts before 123 as "    123". Numbers therefore sort in numeric order
            // within each OSEQ value.
            bBlock = new CodeBlockExpression(() => XSharp.RT.Functions.__FieldGet("OSEQ") + (XSharp.__Usual)XSharp.RT.Functions.Str(XSharp.RT.Functions.__FieldGet("OANO"), 7), " { || _FIELD->OSEQ + Str( _FIELD->OANO, 7) }");
            cIndex = "OSEQ+STR(OANO,7)";
            nOrder = new XOrderSpec("NofOrd01", CdxFileName, cIndex, bBlock);
            nOrder.ForCond = "! DELETED()";
            nOrder.ForBlock = new CodeBlockExpression(() => !XSharp.RT.Functions.Deleted(), " { || ! DELETED() }");
            nOrder.FileDesc = CdxFileName;
            nOrder.OrderDesc = "NofOrd01";
            oIvServer.OrderListAdd(nOrder);
            bBlock = new CodeBlockExpression(() => XSharp.RT.Functions.__FieldGet("OANO"), " { || _FIELD->OANO }");
            cIndex = "OANO";
            nOrder = new XOrderSpec("NofOrd02", CdxFileName, cIndex, bBlock);
            nOrder.ForCond = "! DELETED()";
            nOrder.ForBlock = new CodeBlockExpression(() => !XSharp.RT.Functions.Deleted(), " { || ! DELETED() }");
            nOrder.FileDesc = CdxFileName;
            nOrder.OrderDesc = "NofOrd02";
            oIvServer.OrderListAdd(nOrder);
            return;
        }
        /// <summary>
        /// Adds a single order, ParOrd01, keyed on NKEY, NANO and NCNT joined with "+", and leaves
        /// deleted records out.
        /// </summary>
        internal static void Parxxx01(XUseFile oIvServer, string CdxFileName)
        {
            XOrderSpec nOrder;
            XSharp.Codeblock bBlock;
            string cIndex = "";
            bBlock = new CodeBlockExpression(() => XSharp.RT.Functions.__FieldGet("NKEY") + XSharp.RT.Functions.__FieldGet("NANO") + XSharp.RT.Functions.__FieldGet("NCNT"), " { || _FIELD->NKEY + _FIELD->NANO + _FIELD->NCNT }");
            cIndex = "NKEY+NANO+NCNT";
            nOrder = new XOrderSpec("ParOrd01", CdxFileName, cIndex, bBlock);
            nOrder.ForCond = "! DELETED()";
            nOrder.ForBlock = new CodeBlockExpression(() => !XSharp.RT.Functions.Deleted(), " { || ! DELETED() }");
            nOrder.FileDesc = CdxFileName;
            nOrder.OrderDesc = "ParOrd01";
            oIvServer.OrderListAdd(nOrder);
            return;
        }
        /// <summary>
        /// Always adds PsfOrd01 on FILENUM first, then a second order whose name, description, key
        /// text and block all come from the caller.
        /// </summary>
        internal static void AddPsfOrders(XUseFile oIvServer, string CdxFileName, XSharp.Codeblock bBlock, string cString, string cDesc)
        {
            XOrderSpec nOrder;
            // The FILENUM key block is built inline here, unlike the caller-supplied block used
            // for the second order.
            nOrder = new XOrderSpec("PsfOrd01", CdxFileName, "FILENUM", new CodeBlockExpression(() => XSharp.RT.Functions.__FieldGet("FILENUM"), "{ || _FIELD->FILENUM }"));
            nOrder.ForCond = "! DELETED()";
            nOrder.ForBlock = new CodeBlockExpression(() => !XSharp.RT.Functions.Deleted(), " { || ! DELETED() }");
            nOrder.FileDesc = CdxFileName;
            nOrder.OrderDesc = "PsfOrd01";
            oIvServer.OrderListAdd(nOrder);
            // Unlike BuildFileNumIndexes, this method does not check whether cString is empty, so
            // the second order is always added with whatever key text the caller passes.
            nOrder = new XOrderSpec(cDesc, CdxFileName, cString, bBlock);
            nOrder.ForCond = "! DELETED()";
            nOrder.ForBlock = new CodeBlockExpression(() => !XSharp.RT.Functions.Deleted(), " { || ! DELETED() }");
            nOrder.FileDesc = CdxFileName;
            nOrder.OrderDesc = cDesc;
            oIvServer.OrderListAdd(nOrder);
            return;
        }
        /// <summary>
        /// Adds one order defined entirely by the caller. cDesc is used as both name and
        /// description, cString is the key text and bBlock is the key block, with the
        /// deleted-record filter applied.
        /// </summary>
        internal static void TemFileIndex(XUseFile oIvServer, string CdxFileName, XSharp.Codeblock bBlock, string cString, string cDesc)
        {
            XOrderSpec nOrder;
            nOrder = new XOrderSpec(cDesc, CdxFileName, cString, bBlock);
            nOrder.ForCond = "! DELETED()";
            nOrder.ForBlock = new CodeBlockExpression(() => !XSharp.RT.Functions.Deleted(), " { || ! DELETED() }");
            nOrder.FileDesc = CdxFileName;
            nOrder.OrderDesc = cDesc;
            oIvServer.OrderListAdd(nOrder);
            return;
        }
	}
}
