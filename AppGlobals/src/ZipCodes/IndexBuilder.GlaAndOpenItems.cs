// The two order builders XCdxFile (Functions.CdxFile.cs) calls that no file held, worked out from the
// orders their callers set: GLA (the general ledger accounts: CODE, DESC, CashCode, CheckCode)
// and GOPN (the open items of the activity codes: the tags of the other open-item files).
using XSharp;
using static XSharp.RT.Functions;

namespace ZipCodes
{
    internal static partial class IndexBuilder
    {
        private static void AddCodeOrder(XUseFile oIvServer, string CdxFileName, string cTag, string cExpr, NoArgDelegate<__Usual> bKey, string cFor, NoArgDelegate<__Usual> bFor, string cDesc)
        {
            XOrderSpec Order = new XOrderSpec(new __Usual[] { cTag, CdxFileName, cExpr, new __Usual((object)new CodeBlockExpression(bKey, " { || " + cExpr + " }")) });
            Order.ForCond = cFor;
            Order.ForBlock = new __Usual((object)new CodeBlockExpression(bFor, " { || " + cFor + " }"));
            Order.FileDesc = CdxFileName;
            Order.OrderDesc = cDesc;
            oIvServer.OrderListAdd(new __Usual[] { new __Usual((object)Order) });
        }

        /// <summary>
        /// The account orders: by code and by description, and the cash accounts (FCASH "Y") and
        /// the cash accounts checks are written on (FCASH and FCHECK "Y") by code.
        /// </summary>
        internal static void IVGLACCT(XUseFile oIvServer, string CdxFileName)
        {
            AddCodeOrder(oIvServer, CdxFileName, "CODE", "FCODE", () => __FieldGet("FCODE"),
                "! DELETED()", () => !Deleted(), "Account Code");
            AddCodeOrder(oIvServer, CdxFileName, "DESC", "Upper(FDESC)", () => XSharp.Core.Functions.Upper((string)__FieldGet("FDESC")),
                "! DELETED()", () => !Deleted(), "Account Description");
            AddCodeOrder(oIvServer, CdxFileName, "CashCode", "FCODE", () => __FieldGet("FCODE"),
                "FCASH == 'Y' .AND. ! DELETED()", () => __FieldGet("FCASH") == "Y" && !Deleted(), "Cash Accounts");
            AddCodeOrder(oIvServer, CdxFileName, "CheckCode", "FCODE", () => __FieldGet("FCODE"),
                "FCASH == 'Y' .AND. FCHECK == 'Y' .AND. ! DELETED()", () => __FieldGet("FCASH") == "Y" && __FieldGet("FCHECK") == "Y" && !Deleted(), "Checking Accounts");
        }

        /// <summary>The open-item orders FILE, CODE and DATE, with the keys of the other open-item files.</summary>
        internal static void CreateOpenItemOrders(XUseFile oIvServer, string CdxFileName)
        {
            AddCodeOrder(oIvServer, CdxFileName, "FILE", "STR(OANO,7)+DTOS(ODATE)", () => Str2((__Float)__FieldGet("OANO"), 7) + DToS((__Date)__FieldGet("ODATE")),
                "! DELETED()", () => !Deleted(), "File Number, Date");
            AddCodeOrder(oIvServer, CdxFileName, "CODE", "OCODE+DTOS(ODATE)", () => __FieldGet("OCODE") + DToS((__Date)__FieldGet("ODATE")),
                "! DELETED()", () => !Deleted(), "Code, Date");
            AddCodeOrder(oIvServer, CdxFileName, "DATE", "DTOS(ODATE)+STR(OANO,7)", () => DToS((__Date)__FieldGet("ODATE")) + Str2((__Float)__FieldGet("OANO"), 7),
                "! DELETED()", () => !Deleted(), "Date, File Number");
        }
    }
}
