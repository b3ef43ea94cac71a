/*
 * Runs one-time data repairs on the program's tables after an upgrade, choosing which passes to
 * run from the old version number. XPostFix opens IVNUMBER, calls each repair routine whose
 * version threshold is above the old version, and closes IVNUMBER at the end. Each pass walks a
 * table from GoTop to EoF, calling DoEvents so the window stays responsive, and reports progress
 * through a FileStructWin. XFixGLABrn2 and XFixGLABrn3 work as a pair: the first walks groups of
 * records, and the second makes sure the code table has a row for each code and branch found.
 */
using System;
using System.Linq;
using XSharp;
using VO;

namespace ZipCodes
{
	public static partial class Functions
	{
		/// <summary>
		/// Walks oServer in runs of adjacent records that share the same _odr+_ocr text and
		/// _fbranch. XFixGLABrn3 is called once per run for each of the two fields, and then the
		/// inner loop skips past the whole run. The current record always matches its own key, so
		/// each outer pass moves forward at least one record. Equal keys that are not adjacent form
		/// separate runs.
		/// </summary>
		public static bool XFixGLABrn2(XUseFile oGLAKsh, XUseFile oServer, FileStructWin oStruWin, string cTip)
		{
			int nProcessed, nBrn;
			string cCharts;
			nProcessed = 0;
			oServer.GoTop();
			while (!(bool)oServer.EoF)
			{
				System.Windows.Forms.Application.DoEvents();
				// Group key is the two code fields joined, so a change in either field starts a
				// new run.
				cCharts = (string)(oServer.FIELDGET(PersonFields._odr) + oServer.FIELDGET(PersonFields._ocr));
				nBrn = (int)oServer.FIELDGET(PersonFields._fbranch);
				XFixGLABrn3(oGLAKsh, oServer, oStruWin, cTip, PersonFields._odr);
				XFixGLABrn3(oGLAKsh, oServer, oStruWin, cTip, PersonFields._ocr);

				while (__Usual.__InexactEquals(oServer.FIELDGET(PersonFields._odr) + oServer.FIELDGET(PersonFields._ocr), cCharts) &&
						__Usual.__InexactEquals(oServer.FIELDGET(PersonFields._fbranch), nBrn) && !(bool)oServer.EoF)
				{
					System.Windows.Forms.Application.DoEvents();
					oServer.Skip(1);
					XSharp.RT.Functions.IVarPut(__Usual.ToObject(oStruWin.FxProcessed), "Buffer", XSharp.RT.Functions.Str2((__Float)(++nProcessed), 7u));
					oStruWin.Advance(1);
				}

			}
			return true;
		}

		/// <summary>
		/// Ensures oGlaKsh holds a row for the code in sField with the branch nBrn. For _odr and
		/// _ocr the branch comes from _fbranch; for any other field it is _f20number minus one, so
		/// a value of 3 gives branch 2. An empty code does nothing. The method always returns true.
		/// </summary>
		public static bool XFixGLABrn3(XUseFile oGlaKsh, XUseFile oServer, FileStructWin oStruWin, string cTip, __Symbol sField)
		{
			bool lFound;
			string cCode = "";
			string cDesc = "";
			int nBrn;
			string aType = "";
			string cType = "";
			string cCash = "";
			string cCheck = "";
			string cLevel = "";
			string xParams = "";
			oGlaKsh.SetOrder("CODE");
			if (sField == PersonFields._odr || sField == PersonFields._ocr)
				nBrn = (int)oServer.FIELDGET(PersonFields._fbranch);
			else
				nBrn = (int)(oServer.FIELDGET(PersonFields._f20number) - (__Usual)1);
			cCode = (string)oServer.FIELDGET(sField);

			if (!XSharp.RT.Functions.Empty(cCode))
			{

				// Code not present at all: append a fresh row with attributes derived from the
				// field and cTip.
				if (!(bool)oGlaKsh.Seek(cCode, false, false))
				{
					oGlaKsh.NoLockAppend();
					oGlaKsh.FIELDPUT(PersonFields._fcode, cCode);
					oGlaKsh.FIELDPUT(PersonFields._fdesc, "Code " + cCode);
					// With _odr, cTip "C" gives type "A" and anything else gives "R". With _ocr,
					// cTip "E" gives "A" and anything else gives "E". Other fields use cTip
					// unchanged.
					if (sField == PersonFields._odr)
						aType = XSharp.RT.Functions.__StringEquals(cTip, "C") ? "A" : "R";
					else if (sField == PersonFields._ocr)
						aType = XSharp.RT.Functions.__StringEquals(cTip, "E") ? "A" : "E";
					else
						aType = cTip;
					cLevel = "2";

					// Maps type letters to an order digit: A=1, L=2, Q=3, R=4, E=5, and anything
					// else a blank. For example, _ocr with cTip "X" gives type "E", order "5" and
					// cash "N".
					if (XSharp.RT.Functions.__StringEquals(aType, "A"))
						cType = "1";
					else if (XSharp.RT.Functions.__StringEquals(aType, "L"))
						cType = "2";
					else if (XSharp.RT.Functions.__StringEquals(aType, "Q"))
						cType = "3";
					else if (XSharp.RT.Functions.__StringEquals(aType, "R"))
						cType = "4";
					else if (XSharp.RT.Functions.__StringEquals(aType, "E"))
						cType = "5";
					else
						cType = " ";
					cCash = XSharp.RT.Functions.__StringEquals(aType, "A") ? "Y" : "N";
					oGlaKsh.FIELDPUT(PersonFields._fatype, aType);
					oGlaKsh.FIELDPUT(PersonFields._forder, cType);
					oGlaKsh.FIELDPUT(PersonFields._fcash, cCash);
					oGlaKsh.FIELDPUT(PersonFields._flevel, cLevel);
					oGlaKsh.XOldReplQ();
					oGlaKsh.XReplDT();
					// The branch is written last, after the two replace calls.
					oGlaKsh.FIELDPUT(PersonFields._fbranch, nBrn);
				}
				else
				{
					// Code exists: keep the attributes of the row Seek landed on, which is used as
					// a template if this branch has no row yet.
					cDesc = (string)oGlaKsh.FIELDGET(PersonFields._fdesc);
					aType = (string)oGlaKsh.FIELDGET(PersonFields._fatype);
					cType = (string)oGlaKsh.FIELDGET(PersonFields._forder);
					cCash = (string)oGlaKsh.FIELDGET(PersonFields._fcash);
					cCheck = (string)oGlaKsh.FIELDGET(PersonFields._fcheck);
					cLevel = (string)oGlaKsh.FIELDGET(PersonFields._flevel);
					// Some files lack the params column, so it is read only when FieldPos finds
					// it.
					if (oGlaKsh.FieldPos(PersonFields._fparams) > 0)
						xParams = (string)oGlaKsh.FIELDGET(PersonFields._fparams);
					else
						xParams = XSharp.Core.Functions.Space(0u);
					lFound = false;
					// Scans the rows that follow with the same code and stops at the first one
					// already carrying nBrn.
					while (__Usual.__InexactEquals(oGlaKsh.FIELDGET(PersonFields._fcode), cCode) && !(bool)oGlaKsh.EoF)
					{
						if (__Usual.__InexactEquals(oGlaKsh.FIELDGET(PersonFields._fbranch), nBrn))
						{
							lFound = true;
							break;
						}
						oGlaKsh.Skip(1);
					}
					if (!lFound)
					{
						// No row for this branch: append a copy of the template row that differs
						// only in _fbranch.
						oGlaKsh.NoLockAppend();
						oGlaKsh.FIELDPUT(PersonFields._fcode, cCode);
						oGlaKsh.FIELDPUT(PersonFields._fdesc, cDesc);
						oGlaKsh.FIELDPUT(PersonFields._fatype, aType);
						oGlaKsh.FIELDPUT(PersonFields._forder, cType);
						oGlaKsh.FIELDPUT(PersonFields._fcash, cCash);
						oGlaKsh.FIELDPUT(PersonFields._fcheck, cCheck);
						oGlaKsh.FIELDPUT(PersonFields._flevel, cLevel);
						if (oGlaKsh.FieldPos(PersonFields._fparams) > 0)
							oGlaKsh.FIELDPUT(PersonFields._fparams, xParams);
						oGlaKsh.XOldReplQ();
						oGlaKsh.XReplDT();
						oGlaKsh.FIELDPUT(PersonFields._fbranch, nBrn);
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Rebuilds the _flookup column of every PAC record from its _fdesc through XMakeLookup.
		/// Returns false without opening anything when PAC.KSH is absent from GLOcDATAPATH.
		/// </summary>
		public static bool XFixLookup()
		{
			XUseFile oLookup;
			uint nProcessed = 0;
			FileStructWin oStruWin;
			if (!XSharp.Core.Functions.File(GLOcDATAPATH + "PAC.KSH"))
				return false;
			oLookup = new XUseFile("PAC", __Usual._NIL, false, false, 7);
			oStruWin = new FileStructWin();
			oStruWin.Caption = "Adding Pac Lookups";
			oStruWin.DisplayMessage(1, "PAC/Company");
			oStruWin.DisplayMessage(2, "Adding the user-defined lookups");
			// The progress bar spans 1 to the record count, and each record advances it by one.
			XSharp.RT.Functions.IVarPut(__Usual.ToObject(oStruWin.IndexBar), "Range32", new VO.Range(1, oLookup.RecCount));
			XSharp.RT.Functions.IVarPut(__Usual.ToObject(oStruWin.IndexBar), "Position", 1);
			XSharp.RT.Functions.IVarPut(__Usual.ToObject(oStruWin.FxRecords), "Buffer", XSharp.RT.Functions.Str2((__Float)oLookup.RecCount, 7u));
			oStruWin.Show();
			XSharp.RT.Functions.Send(oStruWin.IndexBar, "Show");
			oLookup.GoTop();

			while (!(bool)oLookup.EoF)
			{
				System.Windows.Forms.Application.DoEvents();
				oLookup.FIELDPUT(PersonFields._flookup, XMakeLookup((string)oLookup.FIELDGET(PersonFields._fdesc)));
				XSharp.RT.Functions.Send(oStruWin.IndexBar, "Advance", 1);
				XSharp.RT.Functions.IVarPut(__Usual.ToObject(oStruWin.FxProcessed), "Buffer", XSharp.RT.Functions.Str2((__Float)(++nProcessed), 7u));
				oLookup.Skip(1);
			}
			oLookup.Close();
			oStruWin.CloseWindow();
			return true;
		}

		/// <summary>
		/// Left-pads short _otrans2 codes with zeros to four characters, so " 12" becomes "0012".
		/// Empty values and values of four or more characters are left as they are. Only the EOPN
		/// file has its _otrans3 column padded the same way.
		/// </summary>
		public static bool XFixTrans2(string cFile)
		{
			XUseFile oTrans2 = new XUseFile(cFile, __Usual._NIL, false, false, 7);
			oTrans2.GoTop();
			FileStructWin oStruWin = new FileStructWin();
			oStruWin.Caption = "Updating Tranaction 2: " + cFile;
			XSharp.RT.Functions.IVarPut(__Usual.ToObject(oStruWin.IndexBar), "Range32", new VO.Range(1, oTrans2.RecCount));
			XSharp.RT.Functions.IVarPut(__Usual.ToObject(oStruWin.IndexBar), "Position", 1);
			XSharp.RT.Functions.Send(oStruWin.IndexBar, "Show");
			XSharp.RT.Functions.IVarPut(__Usual.ToObject(oStruWin.FxRecords), "Buffer", XSharp.RT.Functions.Str2((__Float)oTrans2.RecCount, 7u));
			oStruWin.Show();
			uint nProcessed = 0;
			while (!(bool)oTrans2.EoF)
			{
				System.Windows.Forms.Application.DoEvents();
				if (!XSharp.RT.Functions.Empty(oTrans2.FIELDGET(PersonFields._otrans2)) && XSharp.Core.Functions.SLen(XSharp.Core.Functions.AllTrim((string)oTrans2.FIELDGET(PersonFields._otrans2))) < 4u)
					oTrans2.FIELDPUT(PersonFields._otrans2, XSharp.RT.Functions.PadL(XSharp.Core.Functions.AllTrim((string)oTrans2.FIELDGET(PersonFields._otrans2)), 4, "0"));
				if (XSharp.RT.Functions.__StringEquals(cFile, "EOPN") && !XSharp.RT.Functions.Empty(oTrans2.FIELDGET(PersonFields._otrans3)) && XSharp.Core.Functions.SLen(XSharp.Core.Functions.AllTrim((string)oTrans2.FIELDGET(PersonFields._otrans3))) < 4u)
					oTrans2.FIELDPUT(PersonFields._otrans3, XSharp.RT.Functions.PadL(XSharp.Core.Functions.AllTrim((string)oTrans2.FIELDGET(PersonFields._otrans3)), 4, "0"));
				XSharp.RT.Functions.Send(oStruWin.IndexBar, "Advance", 1);
				XSharp.RT.Functions.IVarPut(__Usual.ToObject(oStruWin.FxProcessed), "Buffer", XSharp.RT.Functions.Str2((__Float)(++nProcessed), 7u));
				oTrans2.Skip(1);
			}
			oTrans2.Close();
			oStruWin.CloseWindow();
			return true;
		}

		/// <summary>
		/// Compares Val of the old version string against thresholds in ascending order. Every step
		/// whose threshold exceeds that value runs, so "4.30" runs the 4.33, 4.40, 4.60 and 5.09
		/// steps. Steps from 4.33 on run regardless of lSuccess and replace it. The return value is
		/// therefore the result of the last step that ran.
		/// </summary>
		public static bool XPostFix(string cOldVersion)
		{
			// Stays open across every step below and is closed just before returning.
			GLOoIVNUMBER = new XUseFile("IVNUMBER", "", false, false, 7);

			bool lSuccess = true;
			if (XSharp.RT.Functions.Val(cOldVersion) < 4.14)
			{
				FileStructWin oStruWin = new FileStructWin();
				oStruWin.Caption = "Updating files";
				oStruWin.Show();
				XSharp.RT.Functions.Send(oStruWin.IndexBar, "Show");
				// lSuccess takes the street-file result, which gates the 4.24 and 4.29 steps for
				// files older than 4.14.
				lSuccess = XRemoveStreetFile(oStruWin);
				oStruWin.CloseWindow();
			}
			if (XSharp.RT.Functions.Val(cOldVersion) < 4.24 && lSuccess)
				lSuccess = XPrecinctFix();
			if (XSharp.RT.Functions.Val(cOldVersion) < 4.29 && lSuccess)
				lSuccess = XCheckingAcct();
			if (XSharp.RT.Functions.Val(cOldVersion) < 4.33)
				lSuccess = XFixCardNums();
			if (XSharp.RT.Functions.Val(cOldVersion) < 4.40)
				lSuccess = XFixLookup();
			if (XSharp.RT.Functions.Val(cOldVersion) < 4.60)
			{
				// The EOPN pass runs only when the ROPN pass returns true.
				lSuccess = XFixTrans2("ROPN");
				if (lSuccess)
					lSuccess = XFixTrans2("EOPN");
			}
			if (XSharp.RT.Functions.Val(cOldVersion) < 5.09)
			{
				GLOoIVSETSYS = new XUseFile("IVSETSYS", __Usual._NIL, false, false, 7);
				// A single FIELDPUT with no positioning call, so it writes whichever record the
				// file is on after opening.
				GLOoIVSETSYS.FIELDPUT(PersonFields._fpaccess, "YYYYYYNNYYYN        YYYYYYYN    YYYYYYYN        YYYNYYNNYYYN                    YYNNYYYN                        YYYYYYYN                                                                            YYYNYYYNYNNN");
				GLOoIVSETSYS.Close();
				GLOoIVOPERID = new XUseFile("IVOPERID", __Usual._NIL, false, false, 7);
				GLOoIVOPERID.GoTop();
				// Every operator record receives the same _f43pas string.
				while (!(bool)GLOoIVOPERID.EoF)
				{
					GLOoIVOPERID.FIELDPUT(PersonFields._f43pas, "YYY  YY YY  YYY    YYY  Y   YY                   YYY");
					GLOoIVOPERID.Skip(1);
				}
				GLOoIVOPERID.Close();
			}
			GLOoIVNUMBER.Close();
			return lSuccess;
		}

		/// <summary>
		/// Fills each precinct's _fcntyname with the _fdesc of its county. It first builds a COUNTY
		/// index with XCdxfile so Seek by CODE works, then erases that index file afterwards. The
		/// method always returns true.
		/// </summary>
		public static bool XPrecinctFix()
		{
			XUseFile oPrec;
			XUseFile oCounty;
			uint nProcessed = 0;
			string cCode = "";
			string cName = "";
			FileStructWin oStruWin = new FileStructWin();
			oStruWin.Show();
			XSharp.RT.Functions.Send(oStruWin.IndexBar, "Show");
			XCdxfile("COUNTY", 0);
			oPrec = new XUseFile("PCT", __Usual._NIL, false, false, 7);
			oCounty = new XUseFile("COUNTY", "COUNTY", false, false, 7);
			oCounty.SetOrder("CODE");
			oStruWin.Caption = "Updating Precinct File";
			oStruWin.DisplayMessage(1, "PCT.KSH");
			oStruWin.DisplayMessage(2, "Adding county name for lookup");
			XSharp.RT.Functions.IVarPut(__Usual.ToObject(oStruWin.IndexBar), "Range32", new VO.Range(1, oPrec.RecCount));
			oStruWin.Show();
			XSharp.RT.Functions.IVarPut(__Usual.ToObject(oStruWin.FxRecords), "Buffer", XSharp.RT.Functions.Str2((__Float)oPrec.RecCount, 7u));
			nProcessed = 0;
			oPrec.GoTop();
			while (!(bool)oPrec.EoF)
			{
				System.Windows.Forms.Application.DoEvents();
				cCode = (string)oPrec.FIELDGET(PersonFields._fcounty);
				// One Seek per run of adjacent precincts with the same county code. A code that is
				// not found gives an empty name.
				cName = (bool)oCounty.Seek(cCode, false, false) ? (string)oCounty.FIELDGET(PersonFields._fdesc) : XSharp.Core.Functions.Space(0u);
				while (__Usual.__InexactEquals(oPrec.FIELDGET(PersonFields._fcounty), cCode) && !(bool)oPrec.EoF)
				{
					oPrec.FIELDPUT(PersonFields._fcntyname, cName);
					oPrec.Skip(1);
					XSharp.RT.Functions.IVarPut(__Usual.ToObject(oStruWin.FxProcessed), "Buffer", XSharp.RT.Functions.Str2((__Float)(++nProcessed), 7u));
					oStruWin.Advance(1);
				}
			}

			oStruWin.DisplayMessage(1, "Closing and removing files");
			oPrec.Close();
			oCounty.Close();
			// Runs after both files are closed, so the index built at the start is not left
			// behind.
			XSharp.Core.Functions.FErase(GLOcDATAPATH + "COUNTY.CDX");
			oStruWin.CloseWindow();
			return true;
		}
	}
}
