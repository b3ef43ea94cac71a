/*
 * Produces a Pennsylvania campaign finance report for one branch and date range. PrinterExpose
 * first runs PASelect, which scans the receipt and disbursement tables, assigns receipts to
 * categories by amount and giver, adds category totals into the n-fields and itemizes qualifying
 * rows into oDclxxx. PAOutput then walks oDclxxx in FORMNAME order and writes comma-separated
 * upload files to GLOcDCLPPATH. filer.txt is always written; contrib.txt, receipt.txt, expense.txt
 * and debt.txt are written only when a row of that kind exists. PrinterExpose finally prints a
 * cover page whose summary lines come from the same totals and whose file list follows the
 * lContrib, lReceipt, lExpense and lDebt flags. InitVars must run first, since it loads the filer
 * settings and clears those flags.
 */
using System;
using XSharp;
using XSharp.Internal;
using ZipCodes;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;

	public class PARepPrint : StateRepPrint
	{
		// INSTANCE VARIABLES
		private bool lTerminate;
		/// <summary>
		/// Filer settings set by InitVars. cYear goes into every export line; cCounty, cOffice,
		/// cDistrict and cParty go only into filer.txt.
		/// </summary>
		private string cYear = "";
		private __Date dElection;
		private string cCounty = "";
		private string cOffice = "";
		private string cDistrict = "";
		private string cParty = "";
		private string cFilerType = "";
		/// <summary>
		/// Balance carried forward. It is printed on line A of the cover summary and is the first
		/// total in filer.txt.
		/// </summary>
		private __Float nBegBal;
		/// <summary>
		/// Running totals per category. TallyTot adds to n1 through n1D and n2 through n2G, and
		/// PASelect adds to n1E for other receipts and to n3 for expenditures. InitVars leaves them
		/// untouched.
		/// </summary>
		private __Float n1;
		private __Float n1A;
		private __Float n1B;
		private __Float n1C;
		private __Float n1D;
		private __Float n1E;
		private __Float n2;
		private __Float n2F;
		private __Float n2G;
		private __Float n3;
		/// <summary>
		/// Each flag is set when PAOutput first creates the matching export file. They decide which
		/// files are closed and which are listed on the cover page.
		/// </summary>
		private bool lContrib;
		private bool lReceipt;
		private bool lExpense;
		private bool lDebt;

		[ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo" })]
		public PARepPrint(params __Usual[] x) : base(x)
		{
		}

		/// <summary>
		/// Returns the argument at index, or NIL when the caller passed fewer arguments, so the
		/// Clipper-style methods here accept omitted trailing parameters.
		/// </summary>
		private static __Usual Arg(__Usual[] args, int index)
		{
			return args != null && args.Length > index ? args[index] : __Usual._NIL;
		}

		/// <summary>
		/// Loads the twelve positional filer settings, casting each to its field type, and fixes
		/// the state code and loan category.
		/// </summary>
		[ClipperCallingConvention(new string[] { "lAmendment", "lTerminate", "cRptType", "cYear", "dElection", "cCounty", "cCmteID", "cOffice", "cDistrict", "cParty", "cFilerType", "nBegBal" })]
		public virtual __Usual InitVars(params __Usual[] x)
		{
			__Usual lAmendment	= Arg(x, 0);
			__Usual lTerminate	= Arg(x, 1);
			__Usual cRptType	= Arg(x, 2);
			__Usual cYear		= Arg(x, 3);
			__Usual dElection	= Arg(x, 4);
			__Usual cCounty		= Arg(x, 5);
			__Usual cCmteID		= Arg(x, 6);
			__Usual cOffice		= Arg(x, 7);
			__Usual cDistrict	= Arg(x, 8);
			__Usual cParty		= Arg(x, 9);
			__Usual cFilerType	= Arg(x, 10);
			__Usual nBegBal		= Arg(x, 11);
			this.lAmendment 	= (bool)lAmendment;
			this.lTerminate		= (bool)lTerminate;
			this.cRptType		= (string)cRptType;
			// Under inexact comparison this matches on the leading character, so a report type
			// beginning with "0" loses that character: "05" is stored as "5".
			if (__Usual.__InexactEquals(cRptType, "0"))
			{
				this.cRptType 	= SubStr2((string)cRptType, 2);
			}
			this.cYear 			= (string)cYear;
			this.dElection		= (__Date)dElection;
			this.cCounty		= (string)cCounty;
			this.cCmteID		= NoCommaStr((string)cCmteID);
			this.cOffice		= (string)cOffice;
			this.cDistrict		= (string)cDistrict;
			this.cParty			= (string)cParty;
			this.cFilerType		= (string)cFilerType;
			this.nBegBal		= (__Float)nBegBal;
			this.cRptState		= "PA";
			this.cLoanCat = "4";
			// Clearing the file flags lets PAOutput create fresh files on each run and keeps the
			// cover list from naming files left over from an earlier run.
			this.lContrib	 	= false;
			this.lReceipt		= false;
			this.lExpense		= false;
			this.lDebt			= false;
			return __Usual._NIL;
		}

		/// <summary>
		/// Writes one contrib.txt line for the contributor at the current oDclxxx row. Up to three
		/// consecutive rows with the same form code and file number are folded into that line, and
		/// the method advances oDclxxx past them itself.
		/// </summary>
		[ClipperCallingConvention(new string[] { "pContrib", "cCat" })]
		public virtual __Usual OutputContrib(params __Usual[] x)
		{
			IntPtr pContrib = (IntPtr)Arg(x, 0);
			__Usual cCat = Arg(x, 1);
			int cnt	= 0;
			string cTemStr = "";
			string cAddr = "";
			// Builds the schedule label: each "1" becomes "I", so "1D" is written as "ID". The
			// test against "2" uses runtime string equality, so with inexact matching "2G" becomes
			// "IIG".
			cTemStr		= StrTran((string)cCat, "1", "I");
			if (__StringEquals(cTemStr, "2"))
			{
				cTemStr = "II" + SubStr3(cTemStr, 2, 1);
			}
			// cTemDate holds the row's file number. The loop stops at the first row with another
			// number, and Val(cTemDate) is the oMaster key for the employer lookup.
			string cTemDate = (string)oDclxxx.FIELDGET(FormSymbols._filenum);
			cAddr = Space(0);		//zero out this string
			// At most three rows go into one line. A fourth row with the same key stays current,
			// so the next PAOutput pass starts a new line for it.
			while (cnt < 3 && __Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._rptform), cCat) && __Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._filenum), cTemDate) && !(bool)oDclxxx.EoF)
			{
				cnt = cnt + 1;
				// Contributor identity and address are written once, from the first folded row.
				if (cnt == 1)
				{
					FWrite(pContrib, "\"" + cCmteID + "\",");
					FWrite(pContrib, cYear + ",");
					FWrite(pContrib, cRptType + ",");
					FWrite(pContrib, "\"" + cTemStr + "\",");
					FWrite(pContrib, "\"" + NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._name)) + "\",");
					FWrite(pContrib, "\"" + NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._address1)) + "\",");
					FWrite(pContrib, "\"" + NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._address2)) + "\",");
					FWrite(pContrib, "\"" + NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._city)) + "\",");
					FWrite(pContrib, "\"" + NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._state)) + "\",");
					// Keeps characters 1 to 5 and 7 onward, dropping the sixth: "12345-6789"
					// becomes "123456789".
					FWrite(pContrib, "\"" + NoCommaStr(SubStr3((string)oDclxxx.FIELDGET(FormSymbols._zip), 1, 5) + SubStr2((string)oDclxxx.FIELDGET(FormSymbols._zip), 7)) + "\",");
					FWrite(pContrib, "\"" + NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._occupation)) + "\",");
					// Instr is true when cCat occurs within "1D/2G", so only categories 1D and 2G
					// carry employer name and address. All others get six empty quoted fields to
					// keep the column count.
					if (Instr((string)cCat, "1D/2G"))
					{
						FWrite(pContrib, "\"" + NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._employer)) + "\",");
						oMaster.Seek(Val(cTemDate), false, false);
						XEmplAddress(oMaster);
						FWrite(pContrib, "\"" + NoCommaStr(C_ADDR1) + "\",");
						FWrite(pContrib, "\"" + NoCommaStr(C_ADDR2) + "\",");
						FWrite(pContrib, "\"" + NoCommaStr(C_CITY) + "\",");
						FWrite(pContrib, "\"" + NoCommaStr(C_STATE) + "\",");
						FWrite(pContrib, "\"" + NoCommaStr(SubStr3(C_ZIP, 1, 5) + SubStr2(C_ZIP, 7)) + "\",");
					}
					else
					{
						FWrite(pContrib, "\"\",\"\",\"\",\"\",\"\",\"\",");
					}
				}
				// Each folded row adds a date in DToS form (yyyymmdd) and an amount; for example,
				// 125.5 is written as "125.50".
				FWrite(pContrib, "\"" + DToS((__Date)oDclxxx.FIELDGET(FormSymbols._itemdate)) + "\",");
				FWrite(pContrib, LTrim(Str3((__Float)oDclxxx.FIELDGET(FormSymbols._amount), 12, 2)) + ",");
				// For categories 2F and 2G, the purpose texts with double quotes removed are
				// joined with ", " into the final description field. The first row's text is taken
				// even when it is empty.
				if (__Usual.__InexactEquals(cCat, "2F") || __Usual.__InexactEquals(cCat, "2G"))
				{
					if (cnt == 1)
					{
						cAddr = NoCommaStr(StrTran((string)oDclxxx.FIELDGET(FormSymbols._purpose), "\""));
					}
					else if (!Empty(oDclxxx.FIELDGET(FormSymbols._purpose)))
					{
						if (!Empty(cAddr))
						{
							cAddr = cAddr + ", ";
						}
						cAddr = cAddr + NoCommaStr(StrTran((string)oDclxxx.FIELDGET(FormSymbols._purpose), "\""));
					}
				}
				// Because the cursor moves here, PAOutput does not skip after calling this method.
				oDclxxx.Skip(1);
				oPrintBar.Advance(1);
			}
			// Pads missing date and amount pairs so every line has three. One row adds two empty
			// pairs; two rows add one.
			if (cnt == 1)
			{
				FWrite(pContrib, "\"\",,\"\",,");
			}
			else if (cnt == 2)
			{
				FWrite(pContrib, "\"\",,");
			}
			// cAddr stays empty for categories other than 2F and 2G, which gives an empty quoted
			// last field.
			FWrite(pContrib, "\"" + cAddr + "\"");
			FWrite(pContrib, "\r\n");
			return true;
		}

		/// <summary>
		/// Writes one debt.txt line for the current oDclxxx row, in the same layout as
		/// OutputExpense. It does not move the cursor; PAOutput skips afterward.
		/// </summary>
		[ClipperCallingConvention(new string[] { "pDebt" })]
		public virtual __Usual OutputDebt(params __Usual[] x)
		{
			IntPtr pDebt = (IntPtr)Arg(x, 0);
			FWrite(pDebt, "\"" + cCmteID + "\",");
			FWrite(pDebt, cYear + ",");
			FWrite(pDebt, cRptType + ",");
			FWrite(pDebt, "\"" + NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._name)) + "\",");
			FWrite(pDebt, "\"" + NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._address1)) + "\",");
			FWrite(pDebt, "\"" + NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._address2)) + "\",");
			FWrite(pDebt, "\"" + NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._city)) + "\",");
			FWrite(pDebt, "\"" + NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._state)) + "\",");
			FWrite(pDebt, "\"" + NoCommaStr(SubStr3((string)oDclxxx.FIELDGET(FormSymbols._zip), 1, 5) + SubStr2((string)oDclxxx.FIELDGET(FormSymbols._zip), 7)) + "\",");
			FWrite(pDebt, "\"" + DToS((__Date)oDclxxx.FIELDGET(FormSymbols._itemdate)) + "\",");
			FWrite(pDebt, LTrim(Str3((__Float)oDclxxx.FIELDGET(FormSymbols._amount), 12, 2)) + ",");
			FWrite(pDebt, "\"" + NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._purpose)) + "\"" + "\r\n");
			return true;
		}

		/// <summary>
		/// Writes one expense.txt line: filer keys, payee name and address, date, amount and
		/// purpose. It leaves the cursor for PAOutput to advance.
		/// </summary>
		[ClipperCallingConvention(new string[] { "pExpense" })]
		public virtual __Usual OutputExpense(params __Usual[] x)
		{
			IntPtr pExpense = (IntPtr)Arg(x, 0);
			FWrite(pExpense, "\"" + cCmteID + "\",");
			FWrite(pExpense, cYear + ",");
			FWrite(pExpense, cRptType + ",");
			FWrite(pExpense, "\"" + NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._name)) + "\",");
			FWrite(pExpense, "\"" + NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._address1)) + "\",");
			FWrite(pExpense, "\"" + NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._address2)) + "\",");
			FWrite(pExpense, "\"" + NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._city)) + "\",");
			FWrite(pExpense, "\"" + NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._state)) + "\",");
			FWrite(pExpense, "\"" + NoCommaStr(SubStr3((string)oDclxxx.FIELDGET(FormSymbols._zip), 1, 5) + SubStr2((string)oDclxxx.FIELDGET(FormSymbols._zip), 7)) + "\",");
			FWrite(pExpense, "\"" + DToS((__Date)oDclxxx.FIELDGET(FormSymbols._itemdate)) + "\",");
			FWrite(pExpense, LTrim(Str3((__Float)oDclxxx.FIELDGET(FormSymbols._amount), 12, 2)) + ",");
			FWrite(pExpense, "\"" + NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._purpose)) + "\"" + "\r\n");
			return true;
		}

		/// <summary>
		/// Creates filer.txt and writes its single line from the InitVars settings, the branch
		/// record in GLOoIVBRANCH and the n1 and n2 totals, so PASelect must have run first.
		/// </summary>
		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual OutputFiler(params __Usual[] x)
		{
			string cTemStr		= "";
			IntPtr pFiler = FCreate(GLOcDCLPPATH + "filer.txt", 0);
			FWrite(pFiler, "\"" + cCmteID + "\",");
			FWrite(pFiler, cYear + ",");
			FWrite(pFiler, cRptType + ",");
			FWrite(pFiler, "\"" + (lAmendment ? "Y" : "N") + "\",");
			FWrite(pFiler, "\"" + (lTerminate ? "Y" : "N") + "\",");
			FWrite(pFiler, "\"" + cFilerType + "\",");
			// Filer type "1" uses the candidate name; any other type uses the branch name.
			FWrite(pFiler, "\"" + (__StringEquals(cFilerType, "1") ? cCandName : NoCommaStr((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20brn))) + "\",");
			FWrite(pFiler, "\"" + AllTrim(cOffice)     + "\",");
			FWrite(pFiler, "\"" + AllTrim(cDistrict)   + "\",");
			FWrite(pFiler, "\"" + AllTrim(cParty)      + "\",");
			FWrite(pFiler, "\"" + XReduce(NoCommaStr((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20street)), 50, true, false) + "\",");
			// This field is always written empty, which keeps a fixed column position.
			FWrite(pFiler, "\"\",");
			FWrite(pFiler, "\"" + NoCommaStr((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20city)) + "\",");
			FWrite(pFiler, "\"" + NoCommaStr((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20st)) + "\",");
			// Removes dashes from the zip code: "12345-6789" becomes "123456789".
			FWrite(pFiler, "\"" + NoCommaStr(StrTran((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20zip), "-")) + "\",");
			FWrite(pFiler, "\"" + cCounty + "\",");
			// Takes characters 2 to 4, 6 to 8 and 10 to 13 of the phone number, so "(123)
			// 456-7890" becomes "1234567890".
			cTemStr = NoCommaStr(SubStr3((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20tel1), 2, 3) +
							SubStr3((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20tel1), 6, 3) +
							SubStr3((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20tel1), 10, 4));
			FWrite(pFiler, "\"" + cTemStr + "\",");
			// Closing totals are the carried balance, then only the band-1 monetary total n1 and
			// the band-2 in-kind total n2.
			FWrite(pFiler, LTrim(Str3(nBegBal, 12, 2)) + ",");
			FWrite(pFiler, LTrim(Str3(n1, 12, 2)) + ",");
			FWrite(pFiler, LTrim(Str3(n2, 12, 2)) + "\r\n");
			FClose(pFiler);
			return __Usual._NIL;
		}

		[ClipperCallingConvention(new string[] { "pReceipt" })]
		public virtual __Usual OutputReceipt(params __Usual[] x)
		{
			IntPtr pReceipt = (IntPtr)Arg(x, 0);
			FWrite(pReceipt, "\"" + cCmteID + "\",");
			FWrite(pReceipt, cYear + ",");
			FWrite(pReceipt, cRptType + ",");
			FWrite(pReceipt, "\"" + NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._name)) + "\",");
			FWrite(pReceipt, "\"" + NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._address1)) + "\",");
			FWrite(pReceipt, "\"" + NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._address2)) + "\",");
			FWrite(pReceipt, "\"" + NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._city)) + "\",");
			FWrite(pReceipt, "\"" + NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._state)) + "\",");
			FWrite(pReceipt, "\"" + NoCommaStr(SubStr3((string)oDclxxx.FIELDGET(FormSymbols._zip), 1, 5) + SubStr2((string)oDclxxx.FIELDGET(FormSymbols._zip), 7)) + "\",");
			FWrite(pReceipt, "\"" + NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._purpose)) + "\",");
			FWrite(pReceipt, "\"" + DToS((__Date)oDclxxx.FIELDGET(FormSymbols._itemdate)) + "\",");
			FWrite(pReceipt, LTrim(Str3((__Float)oDclxxx.FIELDGET(FormSymbols._amount), 12, 2)) + "\r\n");
			return true;
		}

		[ClipperCallingConvention(new string[] { "cHeading" })]
		public override __Usual PageHeader(params __Usual[] x)
		{
			__Usual cHeading = Arg(x, 0);
			if (nPageNo > 0)
			{
				NewPage();
			}
			nLineNo = 2;
			FcSay(nLineNo, 48, cHeading, __Usual._NIL, 3, true, false, 35);
			nPageNo = nPageNo + 1;
			nPageCnt = 0;
			AddLine(2);
			return __Usual._NIL;
		}

		/// <summary>
		/// Exports oDclxxx in FORMNAME order so rows of one form code are adjacent. filer.txt is
		/// written first, then each row is routed by its two-character form code to a file that is
		/// opened on first use.
		/// </summary>
		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual PAOutput(params __Usual[] x)
		{
			IntPtr pContrib			= IntPtr.Zero;
			IntPtr pReceipt			= IntPtr.Zero;
			IntPtr pExpense			= IntPtr.Zero;
			IntPtr pDebt			= IntPtr.Zero;
			string cTemStr			= "";
			oFxHelp.Buffer			= "Generating Output";
			oPrintBar.InitShow(oDclxxx.RecCount);
			oDclxxx.SetOrder("FORMNAME");
			oDclxxx.GoTop();
			OutputFiler();
			while (!(bool)oDclxxx.EoF)
			{
				// Padding to two characters turns "3" into "3 ", the form the expense and debt
				// tests compare against.
				cTemStr 	= PadR((__Usual)NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._rptform)), 2, " ");
				// True when the code is one of the listed contribution forms. Such rows go to
				// OutputContrib, which consumes its own rows.
				if (Instr(cTemStr, "1A/1B/1C/1D/2F/2G"))
				{
					if (!lContrib)
					{
						lContrib = true;
						pContrib = FCreate(GLOcDCLPPATH + "contrib.txt", 0);
					}
					OutputContrib(pContrib, cTemStr);
				}
				else
				{
					if (__StringEquals(cTemStr, "1E"))
					{
						if (!lReceipt)
						{
							lReceipt = true;
							pReceipt = FCreate(GLOcDCLPPATH + "receipt.txt", 0);
						}
						OutputReceipt(pReceipt);
					}
					else if (__StringEquals(cTemStr, "3 "))
					{
						if (!lExpense)
						{
							lExpense = true;
							pExpense = FCreate(GLOcDCLPPATH + "expense.txt", 0);
						}
						OutputExpense(pExpense);
					}
					else if (__StringEquals(cTemStr, "4 "))
					{
						if (!lDebt)
						{
							lDebt = true;
							pDebt = FCreate(GLOcDCLPPATH + "debt.txt");
						}
						OutputDebt(pDebt);
					}
					// The receipt, expense and debt writers handle one row each, so the cursor
					// advances here. Rows with any other code are skipped without output.
					oDclxxx.Skip(1);
					oPrintBar.Advance(1);
				}
			}
			// Only files that were actually created are closed, guided by the same flags.
			if (lContrib)
			{
				FClose(pContrib);
			}
			if (lReceipt)
			{
				FClose(pReceipt);
			}
			if (lExpense)
			{
				FClose(pExpense);
			}
			if (lDebt)
			{
				FClose(pDebt);
			}
			return __Usual._NIL;
		}

		/// <summary>
		/// Builds the totals and itemized rows for the reporting period in three stages: receipts
		/// grouped by account, expenditures by date, then loans and debts.
		/// </summary>
		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual PASelect(params __Usual[] x)
		{
			uint i, nRang;
			int nAno;
			__Float nChk, nUnprnt, nIK;
			string cTemKey = "";
			string cTemStr = "";
			string cAddr = "";
			string cColAddr = "";
			string cGetIt = "";

			//Getting deposits
			oFxHelp.Buffer		= "Checking Receipts";
			oRopnKsh.SetOrder("FILE");
			// cTemKey repeats the filter expression, an inclusive dDate1 to dDate2 range for this
			// branch, so a failed SetFilter can show it.
			cTemKey				= "ODATE>=" + "CTOD('" + DToC(dDate1) + "')" + " .AND. " + "ODATE<=" + "CTOD('" + DToC(dDate2) + "')" + " .AND. FBRANCH=" + LTrim(Str2((__Float)GLOnBRANCHNO, 3));
			if (!(bool)oRopnKsh.SetFilter(__Usual._NIL, "ODATE>=" + "CTOD('" + DToC(dDate1) + "')" + " .AND. ODATE<=" + "CTOD('" + DToC(dDate2) + "')" + " .AND. FBRANCH=" + LTrim(Str2((__Float)GLOnBRANCHNO, 3))))
			{
				MsgBox(cTemKey, "Failed");
			}
			nRang				= (uint)oRopnKsh.Count();
			oPrintBar.InitShow(nRang);
			oRopnKsh.GoBottom();
			oRopnKsh.GoTop();
			// Records are in FILE order, so each outer pass handles one account nAno and keeps its
			// first record number in i for the second pass.
			while (!(bool)oRopnKsh.EoF)				//start of deposit
			{
				i 		= (uint)oRopnKsh.RecNo;
				nAno	= (int)oRopnKsh.FIELDGET(FormSymbols._oano);
				nChk	= 0;
				nUnprnt	= 0;
				nIK		= 0;
				cGetIt	= Space(1);
				cColAddr = Space(1);
				while (__Usual.__InexactEquals(oRopnKsh.FIELDGET(FormSymbols._oano), nAno) && !(bool)oRopnKsh.EoF)
				{
					// Rows with a non-empty occi are monetary. Rows already tagged 1E, or of any
					// type other than PC, are other receipts: they are tagged 1E, added to n1E and
					// itemized at once. PC rows add to nChk. Rows without occi count only when
					// their type is IK.
					if (!Empty(oRopnKsh.FIELDGET(FormSymbols._occi)))
					{
						if (__Usual.__InexactEquals(oRopnKsh.FIELDGET(FormSymbols._ocat), "1E") || __Usual.__InexactNotEquals(oRopnKsh.FIELDGET(FormSymbols._otype), "PC"))
						{
							if (__Usual.__InexactNotEquals(oRopnKsh.FIELDGET(FormSymbols._ocat), "1E "))
							{
								oRopnKsh.RecLock();
								oRopnKsh.FIELDPUT(FormSymbols._ocat, "1E");
								oRopnKsh.RecUnLock();
							}
							nUnprnt = nUnprnt + (__Float)oRopnKsh.FIELDGET(FormSymbols._oamt);
							n1E = n1E + (__Float)oRopnKsh.FIELDGET(FormSymbols._oamt);
							Itemize("C", oRopnKsh);
							// The description goes into the purpose field of oDclxxx, which
							// OutputReceipt prints.
							oDclxxx.FIELDPUT(FormSymbols._purpose, oRopnKsh.FIELDGET(FormSymbols._odesc));
						}
						else
						{
							nChk = nChk + (__Float)oRopnKsh.FIELDGET(FormSymbols._oamt);
						}
					}
					else
					{
						if (__Usual.__InexactEquals(oRopnKsh.FIELDGET(FormSymbols._otype), "IK"))
						{
							nIK = nIK + (__Float)oRopnKsh.FIELDGET(FormSymbols._oamt);
						}
					}
					oRopnKsh.Skip(1);
				}
				// The giver is classified only when checks exceed 50 or other receipts were found.
				// Instr is true when the master fkey value occurs within "15", which gives IND.
				// Otherwise an ftype found within "UPMK" gives PAC, and anything else gives ORG.
				// Below that threshold the entity is a blank.
				if (nChk > 50 || nUnprnt != 0)
				{
					oMaster.Seek(nAno, false, false);
					cTemStr = (string)oMaster.FIELDGET(FormSymbols._fkey);
					if (!Instr(cTemStr, "15"))
					{
						if (Instr((string)oMaster.FIELDGET(FormSymbols._ftype), "UPMK"))
						{
							cAddr = "PAC";
						}
						else
						{
							cAddr = "ORG";
						}
					}
					else
					{
						cAddr	= "IND";
					}
				}
				else
				{
					cAddr	= Space(1);
				}
				// Check and in-kind totals are tallied separately, giving this account one check
				// category and one in-kind category. For example, a PAC giving 300 in checks gets
				// "1C".
				if (nChk != 0)
				{
					cColAddr = (string)TallyTot(cAddr, nChk, 0);
				}
				if (nIK != 0)
				{
					cGetIt	= (string)TallyTot(cAddr, 0, nIK);
				}
				if (nChk != 0 || nIK != 0)
				{
					// Second pass over the same account: every row in the group, except other
					// receipts already tagged 1E and itemized above, is stamped with the category
					// TallyTot chose. In-kind rows get the in-kind code and the remaining rows get
					// the check code, so the stored category stays in step with the totals.
					oRopnKsh.GoTo(i);
					cColAddr = PadR((__Usual)cColAddr, 5, " ");
					while (__Usual.__InexactEquals(oRopnKsh.FIELDGET(FormSymbols._oano), nAno) && !(bool)oRopnKsh.EoF)
					{
						if (!Empty(oRopnKsh.FIELDGET(FormSymbols._occi)) && __Usual.__InexactEquals(oRopnKsh.FIELDGET(FormSymbols._ocat), "1E"))
						{
							oRopnKsh.Skip(1);
							oPrintBar.Advance(1);
							continue;
						}
						if (__Usual.__InexactEquals(oRopnKsh.FIELDGET(FormSymbols._otype), "IK"))
						{
							if (__Usual.__InexactNotEquals(oRopnKsh.FIELDGET(FormSymbols._ocat), cGetIt))
							{
								oRopnKsh.RecLock();
								oRopnKsh.FIELDPUT(FormSymbols._ocat, cGetIt);
								oRopnKsh.RecUnLock();
							}
						}
						else
						{
							if (__Usual.__InexactNotEquals(oRopnKsh.FIELDGET(FormSymbols._ocat), cColAddr))
							{
								oRopnKsh.RecLock();
								oRopnKsh.FIELDPUT(FormSymbols._ocat, cColAddr);
								oRopnKsh.RecUnLock();
							}
						}
						// cColAddr was padded to five characters, so "1    ", "2    " and a blank
						// category all occur within "1    2     ". Rows of accounts in those bands
						// are therefore not itemized.
						if (!Instr(cColAddr, "1    2     "))
						{
							Itemize("C", oRopnKsh);
						}
						oRopnKsh.Skip(1);
						oPrintBar.Advance(1);
					}
				}
			}									//end of deposit

			// Removes the date and branch filter, so the loan stage reads the whole table.
			oRopnKsh.ClearFilter();

			//Getting Disbursements
			oFxHelp.Buffer	= "Checking Disbursements";
			oEopnKsh.SetOrder("DATE");
			// Soft seek positions on the first entry dated on or after dDate1. The first loop only
			// counts this branch's rows up to dDate2 for the progress bar, then GoTo(i) returns to
			// the start.
			oEopnKsh.Seek(DToS(dDate1), true, false);
			i = (uint)oEopnKsh.RecNo;
			nRang	= 0;
			while ((__Date)oEopnKsh.FIELDGET(FormSymbols._odate) <= dDate2 && !(bool)oEopnKsh.EoF)
			{
				if (__Usual.__InexactEquals(oEopnKsh.FIELDGET(FormSymbols._fbranch), GLOnBRANCHNO))
				{
					nRang = nRang + 1;
				}
				oEopnKsh.Skip(1);
			}
			oPrintBar.InitShow(nRang);
			oEopnKsh.GoTo(i);
			while ((__Date)oEopnKsh.FIELDGET(FormSymbols._odate) <= dDate2 && !(bool)oEopnKsh.EoF)
			{
				if (__Usual.__InexactEquals(oEopnKsh.FIELDGET(FormSymbols._fbranch), GLOnBRANCHNO))
				{
					// An expenditure counts toward n3 and is itemized when it has an occi value or
					// its type is IK.
					if (!Empty(oEopnKsh.FIELDGET(FormSymbols._occi)) || __Usual.__InexactEquals(oEopnKsh.FIELDGET(FormSymbols._otype), "IK"))
					{
						n3 = n3 + (__Float)oEopnKsh.FIELDGET(FormSymbols._oamt);
						Itemize("D", oEopnKsh);
					}
				}
				oPrintBar.Advance(1);
				oEopnKsh.Skip(1);
			}

			//Get loans and debts
			oFxHelp.Buffer		= "Checking Loans and Debts";
			// After LoanCheck, each aLoanArray entry is itemized against one table chosen by the
			// element at index 3: "C" selects receipts, anything else selects disbursements. Both
			// tables are ordered by TRANS.
			LoanCheck();
			oRopnKsh.SetOrder("TRANS");
			oEopnKsh.SetOrder("TRANS");
			for (i = 1; i <= ALen(aLoanArray); i++)
			{
				LoanItemize(aLoanArray[(int)i - 1], !__Usual.__InexactEquals(aLoanArray[(int)i - 1, 3], "C") ? oEopnKsh : oRopnKsh);
			}	//end of loan and debt

			return __Usual._NIL;
		}

		/// <summary>
		/// Runs the whole report: selection, export, then the cover page. The order matters because
		/// OutputFiler and the summary lines read totals built by PASelect, and the file list reads
		/// flags set by PAOutput.
		/// </summary>
		[ClipperCallingConvention(new string[] { })]
		public override __Usual PrinterExpose(params __Usual[] x)
		{
			ReportTypeMatcher matcher = new ReportTypeMatcher();
			matcher.cTemStr = "";
			__Array aElects;
			uint i;
			ReCalc(96);

			PASelect();
			oFxHelp.CurrentText			= "Generating Report";
			PAOutput();

			PageHeader("Commonwealth of Pennsylvania - Campaign Finance Report");

			//Filer ID
			FcSay(nLineNo, nBegCol, "Filer ID Number:", __Usual._NIL, 1, true, false, 34);
			FcSay(nLineNo, 35, cCmteID, __Usual._NIL, 1, false, false, 22);
			AddLine(1);

			//report filed by
			FcSay(nLineNo, nBegCol, "Report Filed By:", __Usual._NIL, 1, true, false, 34);
			FcSay(nLineNo, 35, __StringEquals(cFilerType, "1") ? "Candidate" : (__StringEquals(cFilerType, "2") ? "Committee" : "Lobbyist"), __Usual._NIL, 1, false, false, 22);
			AddLine(2);

			//Name of Committee
			FcSay(nLineNo, nBegCol, "Name of Committee,", __Usual._NIL, 1, true, false, 34);
			AddLine(1);
			FcSay(nLineNo, nBegCol, "Candidate or Lobbyist:", __Usual._NIL, 1, true, false, 34);
			FcSay(nLineNo, 35, __StringEquals(cFilerType, "1") ? cCandName : NoCommaStr((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20brn)), __Usual._NIL, 1, false, false, 22);
			AddLine(1);

			//Address
			FcSay(nLineNo, nBegCol, "Street Address", __Usual._NIL, 1, true, false, 34);
			FcSay(nLineNo, 35, GLOoIVBRANCH.FIELDGET(FormSymbols._f20street), __Usual._NIL, 1, false, false, 22);
			AddLine(1);
			FcSay(nLineNo, nBegCol, "City, State, Zip:", __Usual._NIL, 1, true, false, 34);
			FcSay(nLineNo, 35, NoCommaStr((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20city)) + " " + (string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20st) + " " + (string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20zip), __Usual._NIL, 1, false, false, 22);
			AddLine(2);

			// aElects is a copy of the parent window's SayElects list. AScan returns the 1-based
			// position of the row whose first column matches cRptType, or 0; on 0 the raw code is
			// printed instead of the second column.
			aElects = AClone((__Array)Send(oParentWD, "SayElects"));
			matcher.cTemStr = cRptType;
			i = AScan(aElects, new CodeBlock(new ValueConverter<__Usual, __Usual>(matcher.MatchesReportType), " { |x| x[1] == cTemStr }"));
			FcSay(nLineNo, nBegCol, "Type of Report:", __Usual._NIL, 1, true, false, 34);
			FcSay(nLineNo, 35, i <= 0 ? (__Usual)cRptType : aElects[(int)i - 1, 1], __Usual._NIL, 1, false, false, 22);
			AddLine(2);

			Midline(1);
			FcSay(nLineNo, 48, "Summary of Receipts and Expenditures from " + DToC(dDate1) + " to " + DToC(dDate2), __Usual._NIL, 3, true, false, 34);
			AddLine(1);
			Midline(0.5);

			//Line A
			FcSay(nLineNo, nBegCol, "A. Amount brought forward from last report", __Usual._NIL, 1, true, false, 34);
			FnSay(nLineNo, nEndCol, nBegBal, "99,999,999.99", 2, false, false, 22);
			AddLine(1);
			Midline(0.5);

			//Line B
			nRcptTotal = n1 + n1A + n1B + n1C + n1D + n1E;
			nInkTotal = n2 + n2F + n2G;
			FcSay(nLineNo, nBegCol, "B. Total Monetary Contributrions and Receipts (from Schedule I)", __Usual._NIL, 1, true, false, 34);
			FnSay(nLineNo, nEndCol, nRcptTotal, "99,999,999.99", 2, false, false, 22);
			AddLine(1);
			Midline(0.5);

			//Line C
			FcSay(nLineNo, nBegCol, "C. Total Funds Available (sum of lines A and B)", __Usual._NIL, 1, true, false, 34);
			FnSay(nLineNo, nEndCol, nBegBal + nRcptTotal, "99,999,999.99", 2, false, false, 22);
			AddLine(1);
			Midline(0.5);

			//Line D
			FcSay(nLineNo, nBegCol, "D. Total Expenditures (from Schedule III)", __Usual._NIL, 1, true, false, 34);
			FnSay(nLineNo, nEndCol, n3, "99,999,999.99", 2, false, false, 22);
			AddLine(1);
			Midline(0.5);

			//Line E
			FcSay(nLineNo, nBegCol, "E. Ending Cash Balance (Subtract Line D from Line C", __Usual._NIL, 1, true, false, 34);
			FnSay(nLineNo, nEndCol, nBegBal + nRcptTotal - n3, "99,999,999.99", 2, false, false, 22);
			AddLine(1);
			Midline(0.5);

			//Line F
			FcSay(nLineNo, nBegCol, "F. Value of In-Kind Contributions Received (From Schedule II)", __Usual._NIL, 1, true, false, 34);
			FnSay(nLineNo, nEndCol, nInkTotal, "99,999,999.99", 2, false, false, 22);
			AddLine(1);
			Midline(0.5);

			//Line G
			FcSay(nLineNo, nBegCol, "G. Unpaid Debts and Obligations (from Schedule IV)", __Usual._NIL, 1, true, false, 34);
			// Line G adds the loan and debt totals nLoansTo and nDebtsBy.
			FnSay(nLineNo, nEndCol, nLoansTo + nDebtsBy, "99,999,999.99", 2, false, false, 22);
			AddLine(1);
			Midline(1);

			AddLine(2);
			// Moves to eight lines above the page maximum, so the file list sits at the foot of
			// the cover page.
			nLineNo		= nMaxLin - 8;
			FcSay(nLineNo, nBegCol, "The following files have been generated in " + GLOcDCLPPATH + " for upload to the Campaign Finance Division:", __Usual._NIL, 1, true, false, 34);
			AddLine(2);
			FcSay(nLineNo, 10, "filer.txt", __Usual._NIL, 1, false, false, 34);
			AddLine(1);
			// Optional files are listed only when PAOutput created them.
			if (lContrib)
			{
				FcSay(nLineNo, 10, "contrib.txt", __Usual._NIL, 1, false, false, 34);
				AddLine(1);
			}
			if (lReceipt)
			{
				FcSay(nLineNo, 10, "receipt.txt", __Usual._NIL, 1, false, false, 34);
				AddLine(1);
			}
			if (lExpense)
			{
				FcSay(nLineNo, 10, "expense.txt", __Usual._NIL, 1, false, false, 34);
				AddLine(1);
			}
			if (lDebt)
			{
				FcSay(nLineNo, 10, "debt.txt", __Usual._NIL, 1, false, false, 34);
				AddLine(1);
			}

			PageFooter("Cover Page");
			return lSomethingPrinted;
		}

		/// <summary>
		/// Assigns one amount to a category and adds it to that total. A non-zero nAmount wins, and
		/// nInKind is then ignored. Monetary bands are: 50 or less gives "1"; up to 250 gives "1A"
		/// for a PAC and "1B" otherwise; above 250 gives "1C" for a PAC and "1D" otherwise. In-kind
		/// bands are "2", "2F" and "2G" at the same limits. A negative amount falls into band 1.
		/// When both are zero, a single blank is returned.
		/// </summary>
		[ClipperCallingConvention(new string[] { "cEntity", "nAmount", "nInKind" })]
		public virtual __Usual TallyTot(params __Usual[] x)
		{
			__Usual cEntity = Arg(x, 0);
			__Usual nAmount = Arg(x, 1);
			__Usual nInKind = Arg(x, 2);
			string cDonType = Space(1);
			if (__Usual.__InexactNotEquals(nAmount, 0))
			{
				if (nAmount <= 50)
				{
					cDonType	= "1";
					n1 			= n1 + (__Float)nAmount;
				}
				else if (__Usual.__InexactEquals(cEntity, "PAC") && nAmount <= 250)
				{
					cDonType 	= "1A";
					n1A 		= n1A + (__Float)nAmount;
				}
				else if (nAmount <= 250)
				{
					cDonType 	= "1B";
					n1B 		= n1B + (__Float)nAmount;
				}
				else if (__Usual.__InexactEquals(cEntity, "PAC") && nAmount > 250)
				{
					cDonType 	= "1C";
					n1C 		= n1C + (__Float)nAmount;
				}
				else if (nAmount > 250)
				{
					cDonType 	= "1D";
					n1D 		= n1D + (__Float)nAmount;
				}
			}
			else if (__Usual.__InexactNotEquals(nInKind, 0))
			{
				if (nInKind <= 50)
				{
					cDonType 	= "2";
					n2 			= n2 + (__Float)nInKind;
				}
				else if (nInKind <= 250)
				{
					cDonType 	= "2F";
					n2F 		= n2F + (__Float)nInKind;
				}
				else
				{
					cDonType 	= "2G";
					n2G 		= n2G + (__Float)nInKind;
				}
			}
			return cDonType;
		}

		/// <summary>
		/// Carries cRptType into the AScan code block. MatchesReportType compares the first element
		/// of an aElects row with that value.
		/// </summary>
		private sealed class ReportTypeMatcher
		{
			public string cTemStr;

			internal __Usual MatchesReportType(__Usual x)
			{
				return ((IIndexer)x)[0] == (__Usual)cTemStr;
			}
		}
	}
