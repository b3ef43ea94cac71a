/*
 * Adds index orders to a table already open in an XUseFile, storing them in the index bag file
 * passed in. AddContactOrders puts four orders into one bag, each keyed on the uppercased FDESC
 * field (with FFIX appended for one) and limited to non-deleted records of a single FTIP letter.
 * AddLocationOrder adds one order keyed on OCODE plus OUDEF over every non-deleted record. Every
 * key and filter codeblock comes from a CodeBlockCache held in a static CallSiteCache slot,
 * created on first use and reused on later calls.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using XSharp;
using solreTor.bServer;
using solreTor.bBrowser;

namespace ZipCodes
{
	/// <summary>The IndexBuilder class.</summary>
	internal static partial class IndexBuilder
	{

		/// <summary>
		/// Each order repeats the same steps: key codeblock and its text form, an XOrderSpec with
		/// the tag name, a matching filter text and block, then OrderListAdd. A new order should
		/// follow that pattern with its own cache slot.
		/// </summary>
		internal static void AddContactOrders(XUseFile oIvServer, string CdxFileName)
		{
			XOrderSpec strBagPara;
			Codeblock cbKeyExpr;
			string cStrExp1 = "";
			// The slot is filled only while it is null, so later calls skip construction and reuse
			// the cached instance.
			if (CallSiteCache.CallSite124 == null)
			{
				CallSiteCache.CallSite124 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.DescKey);
			}
			// The codeblock computes the key for each record, and cStrExp1 is the text of the same
			// expression; both must describe the same key.
			cbKeyExpr = new CodeBlockExpression(CallSiteCache.CallSite124, "  { || Upper(_FIELD->FDESC) }");
			cStrExp1 = "Upper(FDESC)";
			strBagPara = new XOrderSpec("EMPL", CdxFileName, cStrExp1, cbKeyExpr);
			// ForCond is the text form of the filter and ForBlock its evaluated form, so they must
			// be changed together. Only non-deleted records with FTIP 'E' enter this order.
			strBagPara.ForCond = "FTIP == 'E'  .AND. ! DELETED()";
			if (CallSiteCache.CallSite125 == null)
			{
				CallSiteCache.CallSite125 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.TipEActive);
			}
			strBagPara.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite125, " { || _FIELD->FTIP == 'E'  .AND. ! DELETED() }");
			strBagPara.FileDesc = CdxFileName;
			strBagPara.OrderDesc = "Employers";
			// Registers this spec with the open file; strBagPara is then replaced by a new spec
			// for the next order.
			oIvServer.OrderListAdd(strBagPara);
			if (CallSiteCache.CallSite126 == null)
			{
				CallSiteCache.CallSite126 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.TipEDescription);
			}
			cbKeyExpr = new CodeBlockExpression(CallSiteCache.CallSite126, "  { || Upper(_FIELD->FDESC) }");
			cStrExp1 = "Upper(FDESC)";
			strBagPara = new XOrderSpec("OCC", CdxFileName, cStrExp1, cbKeyExpr);
			strBagPara.ForCond = "FTIP == 'O'  .AND. ! DELETED()";
			if (CallSiteCache.CallSite127 == null)
			{
				CallSiteCache.CallSite127 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.TipOActive);
			}
			strBagPara.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite127, " { || _FIELD->FTIP == 'O'  .AND. ! DELETED() }");
			strBagPara.FileDesc = CdxFileName;
			strBagPara.OrderDesc = "Occupations";
			oIvServer.OrderListAdd(strBagPara);
			if (CallSiteCache.CallSite128 == null)
			{
				CallSiteCache.CallSite128 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.DescFixKey);
			}
			// The key joins FDESC and FFIX before uppercasing, so records with equal descriptions
			// are ordered by FFIX next; for example, "acme" and "x" give "ACMEX".
			cbKeyExpr = new CodeBlockExpression(CallSiteCache.CallSite128, "  { || Upper(_FIELD->FDESC + _FIELD->FFIX) }");
			cStrExp1 = "Upper(FDESC+FFIX)";
			strBagPara = new XOrderSpec("COMB", CdxFileName, cStrExp1, cbKeyExpr);
			strBagPara.ForCond = "FTIP == 'C'  .AND. ! DELETED()";
			if (CallSiteCache.CallSite129 == null)
			{
				CallSiteCache.CallSite129 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.TipCActive);
			}
			strBagPara.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite129, " { || _FIELD->FTIP == 'C'  .AND. ! DELETED() }");
			strBagPara.FileDesc = CdxFileName;
			strBagPara.OrderDesc = "Emp/Occ Combinations";
			oIvServer.OrderListAdd(strBagPara);
			if (CallSiteCache.CallSite130 == null)
			{
				CallSiteCache.CallSite130 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.TipCDescription);
			}
			cbKeyExpr = new CodeBlockExpression(CallSiteCache.CallSite130, "  { || Upper(_FIELD->FDESC) }");
			cStrExp1 = "Upper(FDESC)";
			strBagPara = new XOrderSpec("EMAIL", CdxFileName, cStrExp1, cbKeyExpr);
			strBagPara.ForCond = "FTIP == 'M'  .AND. ! DELETED()";
			if (CallSiteCache.CallSite131 == null)
			{
				CallSiteCache.CallSite131 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.TipMActive);
			}
			strBagPara.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite131, " { || _FIELD->FTIP == 'M'  .AND. ! DELETED() }");
			strBagPara.FileDesc = CdxFileName;
			strBagPara.OrderDesc = "Email Addresses";
			oIvServer.OrderListAdd(strBagPara);
			return;
		}

		internal static void AddLocationOrder(XUseFile oIvServer, string CdxFileName)
		{
			XOrderSpec strBagPara;
			Codeblock cbKeyExpr;
			string cStrExp1 = "";
			if (CallSiteCache.CallSite132 == null)
			{
				CallSiteCache.CallSite132 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.CodeUdefKey);
			}
			// Unlike the contact orders, this key is not uppercased, so codes that differ only in
			// case sort apart.
			cbKeyExpr = new CodeBlockExpression(CallSiteCache.CallSite132, "  { || _FIELD->OCODE + _FIELD->OUDEF  }");
			cStrExp1 = "OCODE+OUDEF";
			strBagPara = new XOrderSpec("CODE", CdxFileName, cStrExp1, cbKeyExpr);
			// This filter only drops deleted records, so every other record is indexed.
			strBagPara.ForCond = "! DELETED()";
			if (CallSiteCache.CallSite133 == null)
			{
				CallSiteCache.CallSite133 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.CodeUdefActive);
			}
			strBagPara.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite133, " { || ! DELETED() }");
			strBagPara.FileDesc = CdxFileName;
			strBagPara.OrderDesc = "Location Code, Year";
			oIvServer.OrderListAdd(strBagPara);
			return;
		}
	}
}
