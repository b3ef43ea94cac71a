/*
 * Rebuilds the index orders of one named table in a compound index file. The name is uppercased,
 * the old index file is optionally deleted, and the table is opened through XUseFile. The name
 * then picks an IndexBuilder method, which registers orders against the file name returned by
 * XGetCdxFileName. nParAct can append one or two extra orders. CreateOrder builds everything and
 * the table is closed, and the do...while(false) lets a failed open leave early with break.
 */
using XSharp;
using VO;
using Microsoft.Win32;

using System.Runtime.CompilerServices;


namespace ZipCodes
{
	public static partial class Functions 
	{
		/// <summary>
		/// nParAct controls the extras. Values below 2 delete the old index first, and 2 through 10
		/// or CandidateIdMode add orders. Any value above 0 attaches an IndexFileWindow. For
		/// example, 8 on "MASTER" keeps the old file, passes 8 to the MASTER builder, adds the SSN
		/// order and attaches the window.
		/// </summary>
		public static void XCdxfile(string cFileName, byte nParAct)
		{
			XOrderSpec		oIndexOrder;
			XUseFile		objXUseFile;
			string	cOFil = "";
			
			do
			{
				// Every comparison below uses uppercase literals, so the name is uppercased first;
				// "master" then matches "MASTER".
				cFileName = XSharp.Core.Functions.Upper(cFileName);
				if (nParAct < 2)
				{
					// Only nParAct 0 or 1 removes the existing index, and this happens before the
					// table is opened.
					XDelCdxFile(cFileName);
				}
				// cOFil is taken after any deletion, and every order added below, by a builder or
				// here, targets this file.
				cOFil = XGetCdxFileName(cFileName);
				objXUseFile = new XUseFile(cFileName, " ", false, false, 4);
				// When the open fails, break jumps past all remaining steps, so no orders are
				// built and Close is not called.
				if (!objXUseFile.Used)
				{
					break;
				}
				objXUseFile.FileDesc = cFileName;

				// A name matching none of these branches gets no builder orders, only whatever
				// nParAct adds below before CreateOrder.
				if (cFileName == "IVOPERID")
                { 
					IndexBuilder.IVOPERID(objXUseFile,cOFil);
				}
				else if(cFileName == "IVOLDNEW")
				{
					IndexBuilder.IVOLDNEW(objXUseFile,cOFil);
				}
				else if(cFileName == "MASTER")
				{
					// MASTER is the only branch whose builder also receives nParAct.
					IndexBuilder.IVMASTER(objXUseFile,cOFil,nParAct);
				}
				else if (cFileName=="BATCH")
				{
					IndexBuilder.IVBATCH(objXUseFile,cOFil);
				}
				else if (cFileName=="CHNG")
				{
					IndexBuilder.IVCHANGE(objXUseFile,cOFil);
				}
				else if (cFileName=="MASTR2" || cFileName=="MASSUP" || cFileName=="SOC")
				{
					IndexBuilder.IVFANO(objXUseFile,cOFil);
				}
				else if (cFileName=="COM")
				{
					IndexBuilder.IVComFile(objXUseFile,cOFil);
				}
				else if (cFileName=="RPT")
				{
					IndexBuilder.CreateReportOrders(objXUseFile,cOFil);
				}
				else if (cFileName=="IMPORT")
				{
					IndexBuilder.IVIMPORT(objXUseFile,cOFil);
				}
				else if (cFileName=="DOC")
				{
					IndexBuilder.CreateDocumentOrders(objXUseFile,cOFil);
				}
				else if (cFileName=="CPG")
				{
					IndexBuilder.CreateCategoryPaymentOrders(objXUseFile,cOFil);
				}
				else if (cFileName == "FECEO")
				{
					IndexBuilder.AddContactOrders(objXUseFile, cOFil);
				}
				else if (cFileName=="GROUPS")
				{
					IndexBuilder.IVGROUP(objXUseFile,cOFil);
				}
				else if (cFileName=="GLA")
				{
					IndexBuilder.IVGLACCT(objXUseFile,cOFil);
				}
				else if (cFileName == "VEN")
				{
					// VEN, LOC and COUNTY all go to the same IVCodeDesc builder.
					IndexBuilder.IVCodeDesc(objXUseFile,cOFil);
				}
				else if (cFileName == "LOC")
				{
					IndexBuilder.IVCodeDesc(objXUseFile,cOFil);
				}
				else if (cFileName == "PCT")
				{
					IndexBuilder.IVPrecinct(objXUseFile,cOFil);
				}
				else if (cFileName == "LOGHIS")
				{
					IndexBuilder.IVLOGHIS(objXUseFile,cOFil);
				}
				else if (cFileName == "ZIP")
				{
					IndexBuilder.IVZipCode(objXUseFile,cOFil);
				}
				else if (cFileName == "COUNTY")
				{
					IndexBuilder.IVCodeDesc(objXUseFile,cOFil);
				}
				else if (cFileName == "WOPN")
				{
					IndexBuilder.CreateWorkOpenOrders(objXUseFile,cOFil);
				}
				else if (cFileName == "VOPN")
				{
					IndexBuilder.CreateVoucherOpenOrders(objXUseFile,cOFil);
				}
				else if (cFileName == "GOPN")
				{
					IndexBuilder.CreateOpenItemOrders(objXUseFile,cOFil);
				}
				else if (cFileName == "FOPN")
				{
					IndexBuilder.AddLocationOrder(objXUseFile,cOFil);
				}
				else if (cFileName == "ROPN")
				{
					IndexBuilder.AddOrderFileOrders(objXUseFile,cOFil);
				}
				else if (cFileName == "EOPN")
				{
					IndexBuilder.IVEOPN(objXUseFile,cOFil);
				}
				else if (cFileName == "IOPN")
				{
					IndexBuilder.IVIOPN(objXUseFile,cOFil);
				}
				else if (cFileName == "CREG")
				{
					IndexBuilder.CreateCheckRegisterIndexes(objXUseFile,cOFil);
				}
				else if (cFileName == "NOTE")
				{
					IndexBuilder.IVNOTPAD(objXUseFile,cOFil);
				}
				else if (cFileName == "LINK")
				{
					IndexBuilder.IVLINK(objXUseFile,cOFil);
				}
				// The values 2, 7 or 8, 9 and 10 are distinct, so at most one of these four blocks
				// runs per call.
				if (nParAct == 2)
				{
					oIndexOrder = new XOrderSpec("ID", cOFil,"FQ", new CodeBlockExpression(new NoArgDelegate<XSharp.__Usual>(() => XSharp.RT.Functions.__FieldGet("FQ")), " { || _FIELD->FQ }"));
					oIndexOrder.FileDesc = cOFil;
					oIndexOrder.OrderDesc = "Unique ID";
					objXUseFile.OrderListAdd(oIndexOrder);
				}
				if (nParAct == 7 || nParAct == 8)
				{
					oIndexOrder = new XOrderSpec("SSN", cOFil,"UPPER(FSSN)", new CodeBlockExpression(new NoArgDelegate<XSharp.__Usual>(() => XSharp.Core.Functions.Upper((string)XSharp.RT.Functions.__FieldGet("FSSN"))), "{ || Upper(_FIELD->FSSN) }"));
					// ForCond and ForBlock are set together as the text and executable forms of
					// one filter, which leaves deleted records out of this order.
					oIndexOrder.ForCond = "! DELETED()";
					oIndexOrder.ForBlock = new CodeBlockExpression(new NoArgDelegate<XSharp.__Usual>(() => !XSharp.RT.Functions.Deleted()), " { || ! DELETED() }");
					oIndexOrder.FileDesc = cOFil;
					oIndexOrder.OrderDesc = "Voter ID Number";
					objXUseFile.OrderListAdd(oIndexOrder);
				}
				if (nParAct == 9)
				{
					// The key is the first 36 characters of FIDINFO, and the FEDID order below
					// keys the first 11 characters of the same field.
					oIndexOrder = new XOrderSpec("VVAULT", cOFil, "SUBSTR(FIDINFO,1,36)", new CodeBlockExpression(new NoArgDelegate<XSharp.__Usual>(() => XSharp.RT.Functions.SubStr(XSharp.RT.Functions.__FieldGet("FIDINFO"), 1, 36)), "{ || SubStr(_FIELD->FIDINFO,1,36) }"));
					oIndexOrder.ForCond = "! DELETED()";
					oIndexOrder.ForBlock = new CodeBlockExpression(new NoArgDelegate<XSharp.__Usual>(() => !XSharp.RT.Functions.Deleted()), " { || ! DELETED() }");
					oIndexOrder.FileDesc = cOFil;
					oIndexOrder.OrderDesc = "DataCenter ID";
					objXUseFile.OrderListAdd(oIndexOrder);
				}
				if (nParAct == 10)
				{
					oIndexOrder = new XOrderSpec("FEDID",cOFil, "SUBSTR(FIDINFO,1,11)", new CodeBlockExpression(new NoArgDelegate<XSharp.__Usual>(() => XSharp.RT.Functions.SubStr(XSharp.RT.Functions.__FieldGet("FIDINFO"), 1, 11)), " { || SubStr( _FIELD->FIDINFO,1,11) }"));
					oIndexOrder.FileDesc = cOFil;
					oIndexOrder.OrderDesc = "Federal ID Number";
					objXUseFile.OrderListAdd(oIndexOrder);
				}
				if (nParAct == CandidateIdMode)
				{
					oIndexOrder = new XOrderSpec("CANDID", cOFil, "SUBSTR(FCANDINFO,1,12)", new CodeBlockExpression(new NoArgDelegate<XSharp.__Usual>(() => XSharp.RT.Functions.SubStr(XSharp.RT.Functions.__FieldGet("FCANDINFO"), 1, 12)), " { || SubStr( _FIELD->FCANDINFO,1,12) }"));
					oIndexOrder.FileDesc = cOFil;
					oIndexOrder.OrderDesc = "Candidate ID Number";
					objXUseFile.OrderListAdd(oIndexOrder);
				}
				// GLOlDUPREADY can trigger this even when nParAct is not 3, but the FILE2 order is
				// added only for ROPN and EOPN.
				if ((nParAct == 3 || Functions.GLOlDUPREADY))
				{
					if (cFileName == "ROPN" || cFileName == "EOPN")
					{
						oIndexOrder = new XOrderSpec("FILE2", cOFil, "OANO2", new CodeBlockExpression(new NoArgDelegate<XSharp.__Usual>(() => XSharp.RT.Functions.__FieldGet("OANO2")), " { || _FIELD->OANO2 }"));
						oIndexOrder.FileDesc = cOFil;
						oIndexOrder.OrderDesc = "FILE 2";
						objXUseFile.OrderListAdd(oIndexOrder);
					}
				}
				if (nParAct > 0)
				{
					// An nParAct of 0 deletes the old index but builds without this window.
					objXUseFile.IndexWindow = new IndexFileWindow();
				}
				// CreateOrder builds every order registered above in one pass, after which the
				// table is closed.
				objXUseFile.CreateOrder();
				((VO.DataServer)objXUseFile).Close();
			}
			while(false);
		}
	}
}
