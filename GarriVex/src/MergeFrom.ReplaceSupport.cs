/*
 * Imports support entries for one client from a merge source into one of five open-item tables,
 * chosen by a one-letter support type (C, E, G, W or V). ReplSuppt unpacks its positional
 * arguments and picks a loop condition from cTip and lIsCSV. On each pass it loads instance fields
 * from a CSV row array, another table or blanks, fills in default codes, checks the code and
 * appends a record to the matching table. The counters nDonor, nWorker, nContact and nList are
 * recomputed after each append and can be raised by one by the global-code step. The finally block
 * copies them back into args, so the caller reads them as results.
 */
using System;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;

public partial class MergeFrom : MergeImport
{
	[ClipperCallingConvention(new string[] { "oMerge", "nClientNo", "cCounty", "nDonor", "nWorker", "nContact", "nList", "nOldFile", "aTemArr", "LUPDATE" })]
	public virtual __Usual ReplSuppt(params __Usual[] args)
	{
		// args may be null or shorter than the ten named parameters, and any missing position
		// becomes NIL. For example, three arguments leave nDonor through LUPDATE as NIL, and the
		// finally block then writes nothing back.
		int argCount = args != null ? args.Length : 0;
		__Usual oMerge = argCount >= 1 ? args[0] : __Usual._NIL;
		__Usual nClientNo = argCount >= 2 ? args[1] : __Usual._NIL;
		__Usual cCounty = argCount >= 3 ? args[2] : __Usual._NIL;
		__Usual nDonor = argCount >= 4 ? args[3] : __Usual._NIL;
		__Usual nWorker = argCount >= 5 ? args[4] : __Usual._NIL;
		__Usual nContact = argCount >= 6 ? args[5] : __Usual._NIL;
		__Usual nList = argCount >= 7 ? args[6] : __Usual._NIL;
		__Usual nOldFile = argCount >= 8 ? args[7] : __Usual._NIL;
		__Usual aTemArr = argCount >= 9 ? args[8] : __Usual._NIL;
		__Usual LUPDATE = argCount >= 10 ? args[9] : __Usual._NIL;

		try
		{
			// LUPDATE becomes false only when it is NIL. It is returned to the caller only when
			// all ten arguments were passed.
			XSharp.RT.Functions.Default(ref LUPDATE, false);
			// IsSortEnabled acts as the gate for the loop below. It stays true in every mode
			// except the seek mode, where it takes the Seek result.
			IsSortEnabled = true;
			// BranchNo starts from the global branch. Only the table-to-table mode replaces it
			// with the source record's branch.
			BranchNo = ZipCodes.Functions.GLOnBRANCHNO;
			if (__StringEquals(cTip, "2"))
			{
				// This condition does not depend on oMerge, so it keeps holding for as long as
				// cKey is "X". The break at the end of the loop still limits this mode to one
				// pass.
				CodeBlockAction = new CodeBlock3(new ResultFactory<__Usual>(() => __StringEquals(cKey, "X")), " { || cKey = \"X\" }");
			}
			else if (lIsCSV)
			{
				// In CSV mode the loop runs only when a client number was supplied, and the row
				// comes from aTemArr rather than from oMerge.
				CodeBlockAction = new CodeBlock3(new ResultFactory<__Usual>(() => !Empty(nClientNo)), " { || !Empty( nClientNo ) }");
			}
			else if (__StringEquals(cTip, "M"))
			{
				CodeBlockAction = new CodeBlock3(new ResultFactory<__Usual>(() => !(bool)IVarGet(__Usual.ToObject(oMerge), "Eof")), " { || !oMerge:Eof }");
			}
			else
			{
				// Seeks oMerge by nOldFile formatted to width 7, so 123 becomes "    123". If no
				// record matches, the loop is skipped entirely. Otherwise the condition walks the
				// run of records whose OANO equals nOldFile until EOF.
				IsSortEnabled = (bool)Send(oMerge, "Seek", Str2((__Float)nOldFile, 7), false, false);
				CodeBlockAction = new CodeBlock3(new ResultFactory<__Usual>(() =>
					__Usual.__InexactEquals(Send(oMerge, "FIELDGET", FieldSymbols._oano), nOldFile) &&
					!(bool)IVarGet(__Usual.ToObject(oMerge), "EOF")),
					" { || oMerge:FIELDGET(#OANO) = nOldFile .AND. !oMerge:EOF }");
			}

			if (IsSortEnabled)
			{
				while ((bool)XSharp.RT.Functions.Eval(CodeBlockAction))
				{
					if (lIsCSV)
					{
						// The A_* constants are subtracted by one to index the zero-based indexer.
						// PadR trims or pads the type to exactly one character.
						SupportType = PadR(((IIndexer)aTemArr)[WindowCommands.Functions.A_TYPE - 1], 1, " ");
						ItemCode = (string)((IIndexer)aTemArr)[WindowCommands.Functions.A_ITEMCODE - 1];
						LastPrintDate = CToD((string)((IIndexer)aTemArr)[WindowCommands.Functions.A_ITEMDATE - 1]);
						AmountValue = (__Float)Val((string)((IIndexer)aTemArr)[WindowCommands.Functions.A_AMOUNT - 1]);
						// The CSV row carries none of these columns, so they are blanked. An
						// OriginalTransNo of 0 makes the C path draw a new transaction number, and
						// an empty QueueFlag makes each path call XReplQ.
						CountyCode = CheckNumber = CardReference = CommentText = ProgramCode = XSharp.Core.Functions.Space(1);
						Category = XSharp.Core.Functions.Space(5);
						Description = (string)((IIndexer)aTemArr)[WindowCommands.Functions.A_DESC - 1];
						OriginalTransNo = 0;
						QueueFlag = XSharp.Core.Functions.Space(0);
					}
					else if (__StringEquals(cTip, "M"))
					{
						// Import from another IvDon or IvCom
						SupportType = XSharp.Core.Functions.SubStr3((string)Send(oMerge, "FIELDGET", FieldSymbols._type), 1, 1);
						// QueueFlag is not assigned in this branch, so it keeps whatever value it
						// last held.
						ItemCode = (string)Send(oMerge, "FIELDGET", FieldSymbols._itemcode);
						LastPrintDate = CToD((string)Send(oMerge, "FIELDGET", FieldSymbols._itemdate));
						AmountValue = (__Float)Val((string)Send(oMerge, "FIELDGET", FieldSymbols._amount));
						CountyCode = CheckNumber = CardReference = CommentText = ProgramCode = XSharp.Core.Functions.Space(1);
						Category = XSharp.Core.Functions.Space(5);
						Description = (string)Send(oMerge, "FIELDGET", FieldSymbols._desc);
						OriginalTransNo = 0;
					}
					else if (__StringEquals(cTip, "2"))
					{
						// Type 2 file import
						LastPrintDate = CToD(XSharp.Core.Functions.Space(10));
						AmountValue = (__Float)Val((string)Send(oMerge, "FIELDGET", FieldSymbols._amount));
						// Every code is blanked here. The item code and type are therefore decided
						// entirely by the defaults below, and the empty date becomes dToday.
						ItemCode = Category = Description = SupportType = CountyCode = CheckNumber = CardReference = CommentText = ProgramCode = XSharp.Core.Functions.Space(0);
						OriginalTransNo = 0;
					}
					else
					{
						// This branch copies the source table's own columns, including its
						// transaction number, queue flag and branch.
						SupportType = (string)Send(oMerge, "FIELDGET", FieldSymbols._util);
						ItemCode = (string)Send(oMerge, "FIELDGET", FieldSymbols._ocode);
						LastPrintDate = (__Date)Send(oMerge, "FIELDGET", FieldSymbols._odate);
						AmountValue = (__Float)Send(oMerge, "FIELDGET", FieldSymbols._oamt);
						CountyCode = (string)Send(oMerge, "FIELDGET", FieldSymbols._occi);
						Category = (string)Send(oMerge, "FIELDGET", FieldSymbols._ocat);
						Description = (string)Send(oMerge, "FIELDGET", FieldSymbols._odesc);
						CheckNumber = (string)Send(oMerge, "FIELDGET", FieldSymbols._ocheck);
						CardReference = (string)Send(oMerge, "FIELDGET", FieldSymbols._ocrd);
						CommentText = (string)Send(oMerge, "FIELDGET", FieldSymbols._ocommnt);
						ProgramCode = (string)Send(oMerge, "FIELDGET", FieldSymbols._oprog);
						OriginalTransNo = (uint)Send(oMerge, "FIELDGET", FieldSymbols._otrans);
						QueueFlag = (string)Send(oMerge, "FIELDGET", FieldSymbols._fq);
						BranchNo = (byte)Send(oMerge, "FIELDGET", FieldSymbols._fbranch);
					}

					// Set Defaults
					if (Empty(LastPrintDate))
					{
						LastPrintDate = dToday;
					}
					// First tries the default for the record's own type. If that type has no
					// default, or the type is unknown, it falls back in the order G, V, W, C, E
					// and changes SupportType to match. For example, type "E" with cDefECode empty
					// and cDefGCode set becomes "G". With no defaults at all, ItemCode stays empty
					// and nothing is appended.
					if (Empty(ItemCode))
					{
						if (__StringEquals(SupportType, "C") && !Empty(cDefCCode))
						{
							ItemCode = cDefCCode;
							Description = cDefCDesc;
						}
						else if (__StringEquals(SupportType, "E") && !Empty(cDefECode))
						{
							ItemCode = cDefECode;
							Description = cDefEDesc;
						}
						else if (__StringEquals(SupportType, "W") && !Empty(cDefWCode))
						{
							ItemCode = cDefWCode;
							Description = cDefWDesc;
						}
						else if (__StringEquals(SupportType, "V") && !Empty(cDefVCode))
						{
							ItemCode = cDefVCode;
							Description = cDefVDesc;
						}
						else if (__StringEquals(SupportType, "G") && !Empty(cDefGCode))
						{
							ItemCode = cDefGCode;
							Description = cDefGDesc;
						}
						else
						{
							if (!Empty(cDefGCode))
							{
								SupportType = "G";
								ItemCode = cDefGCode;
								Description = cDefGDesc;
							}
							else if (!Empty(cDefVCode))
							{
								SupportType = "V";
								ItemCode = cDefVCode;
								Description = cDefVDesc;
							}
							else if (!Empty(cDefWCode))
							{
								SupportType = "W";
								ItemCode = cDefWCode;
								Description = cDefWDesc;
							}
							else if (!Empty(cDefCCode))
							{
								SupportType = "C";
								ItemCode = cDefCCode;
								Description = cDefCDesc;
							}
							else if (!Empty(cDefECode))
							{
								SupportType = "E";
								ItemCode = cDefECode;
								Description = cDefEDesc;
							}
						}
					}
					if (!Empty(ItemCode))
					{
						// When SupportCodeCheck passes for a type other than G, any empty
						// description, and any empty category for C, is taken from oIvComKsh's
						// current record. A category of "OTH  " (five characters) is reduced to a
						// single space.
						if ((bool)SupportCodeCheck(SupportType, ItemCode, Description, IVarGet(__Usual.ToObject(oTPTABPARAMS.ContribRBG), "VALUE")) && SupportType != "G")
						{
							if (__StringEquals(SupportType, "C") || Empty(Description))
							{
								if (Empty(Description))
								{
									Description = (string)oIvComKsh.FIELDGET(FieldSymbols._fdesc);
								}
								if (__StringEquals(SupportType, "C") && Empty(Category))
								{
									Category = (string)oIvComKsh.FIELDGET(FieldSymbols._fcat);
									if (__StringEquals(Category, "OTH  "))
									{
										Category = XSharp.Core.Functions.Space(1);
									}
								}
							}
						}

						if (__StringEquals(SupportType, "C"))
						{
							// Figure PGYR to Use
							PgyrFigure = ZipCodes.Functions.XPGYRFigure(cDefPGYR, aPGYR, LastPrintDate);

							// Force Preset Category, if Empty
							if (Empty(Category))
							{
								// Category is computed only when neither the source nor oIvComKsh
								// supplied one. It uses the client, the program year just figured,
								// the date and the amount.
								Category = (string)CatFigure(nClientNo, PgyrFigure, LastPrintDate, AmountValue);
							}

							// DisbursementTotal holds the value written to _otrans. A nonzero
							// source number is reused, and otherwise a new number is drawn under
							// _tno.
							if (OriginalTransNo != 0)
							{
								DisbursementTotal = OriginalTransNo;
							}
							else
							{
								DisbursementTotal = ZipCodes.Functions.XGiveMeANumber(FieldSymbols._tno);
							}

							// The append creates the new record, and the FIELDPUT calls that
							// follow fill it in.
							oIvRopnKsh.NoLockAppend();
							oIvRopnKsh.FIELDPUT(FieldSymbols._oano, nClientNo);
							oIvRopnKsh.FIELDPUT(FieldSymbols._ocode, ItemCode);
							oIvRopnKsh.FIELDPUT(FieldSymbols._odesc, Description);
							oIvRopnKsh.FIELDPUT(FieldSymbols._odate, LastPrintDate);
							oIvRopnKsh.FIELDPUT(FieldSymbols._oamt, AmountValue);
							oIvRopnKsh.FIELDPUT(FieldSymbols._otype, cDefCType);
							oIvRopnKsh.FIELDPUT(FieldSymbols._ocounty, cCounty);
							oIvRopnKsh.FIELDPUT(FieldSymbols._otrans, DisbursementTotal);
							// The remaining columns are written only when the ContribRBG value is
							// not "OT" under inexact comparison. Otherwise they keep whatever the
							// append left in them.
							if (__Usual.__InexactNotEquals(IVarGet(__Usual.ToObject(oTPTABPARAMS.ContribRBG), "VALUE"), "OT"))
							{
								oIvRopnKsh.FIELDPUT(FieldSymbols._occi, CountyCode);
								oIvRopnKsh.FIELDPUT(FieldSymbols._ocat, Category);
								oIvRopnKsh.FIELDPUT(FieldSymbols._ocheck, CheckNumber);
								oIvRopnKsh.FIELDPUT(FieldSymbols._ocrd, CardReference);
								oIvRopnKsh.FIELDPUT(FieldSymbols._ocommnt, CommentText);
								oIvRopnKsh.FIELDPUT(FieldSymbols._opgyr, PgyrFigure);
								oIvRopnKsh.FIELDPUT(FieldSymbols._odr, cDefChk);
								oIvRopnKsh.FIELDPUT(FieldSymbols._ocr, cDefRev);
							}
							oIvRopnKsh.FIELDPUT(FieldSymbols._olog, ZipCodes.Functions.GLOcOPERATOR);
							if (Empty(QueueFlag))
							{
								oIvRopnKsh.XReplQ(true, false);
							}
							else
							{
								oIvRopnKsh.FIELDPUT(FieldSymbols._fq, QueueFlag);
							}
							oIvRopnKsh.FIELDPUT(FieldSymbols._fbranch, BranchNo);
							oIvRopnKsh.XReplDT();
							// nDonor is recomputed as a count for this client from the table, not
							// simply incremented.
							nDonor = ZipCodes.Functions.XopnCount((int)nClientNo, oIvRopnKsh, false);
						}
						else if (__StringEquals(SupportType, "E"))
						{
							// Expenses
							DisbursementTotal = ZipCodes.Functions.XGiveMeANumber(FieldSymbols._tno);

							oIvEopnKsh.NoLockAppend();
							oIvEopnKsh.FIELDPUT(FieldSymbols._oano, nClientNo);
							oIvEopnKsh.FIELDPUT(FieldSymbols._ocode, ItemCode);
							oIvEopnKsh.FIELDPUT(FieldSymbols._odesc, Description);
							oIvEopnKsh.FIELDPUT(FieldSymbols._odate, LastPrintDate);
							oIvEopnKsh.FIELDPUT(FieldSymbols._otype, cDefEType);
							oIvEopnKsh.FIELDPUT(FieldSymbols._oamt, AmountValue);
							// The check number is stored as a number via Val, and the county
							// column is always the literal "C".
							oIvEopnKsh.FIELDPUT(FieldSymbols._ocheck, Val(CheckNumber));
							oIvEopnKsh.FIELDPUT(FieldSymbols._occi, "C");
							oIvEopnKsh.FIELDPUT(FieldSymbols._ocat, Category);
							oIvEopnKsh.FIELDPUT(FieldSymbols._oprog, ProgramCode);
							oIvEopnKsh.FIELDPUT(FieldSymbols._otrans, DisbursementTotal);
							oIvEopnKsh.FIELDPUT(FieldSymbols._olog, ZipCodes.Functions.GLOcOPERATOR);
							if (Empty(QueueFlag))
							{
								oIvEopnKsh.XReplQ(true, false);
							}
							else
							{
								oIvEopnKsh.FIELDPUT(FieldSymbols._fq, QueueFlag);
							}

							// This branch stamp goes to the record just appended on this table.
							// The same holds for the group, worker and volunteer branches below.
							oIvEopnKsh.FIELDPUT(FieldSymbols._fbranch, BranchNo);
							oIvEopnKsh.XReplDT();
						}
						else if (__StringEquals(SupportType, "G"))
						{
							// Group records carry no description or amount.
							oIvGopnKsh.NoLockAppend();
							oIvGopnKsh.FIELDPUT(FieldSymbols._oano, nClientNo);
							oIvGopnKsh.FIELDPUT(FieldSymbols._ocode, ItemCode);
							oIvGopnKsh.FIELDPUT(FieldSymbols._odate, LastPrintDate);
							oIvGopnKsh.FIELDPUT(FieldSymbols._olog, ZipCodes.Functions.GLOcOPERATOR);
							oIvGopnKsh.FIELDPUT(FieldSymbols._ocounty, cCounty);
							if (Empty(QueueFlag))
							{
								oIvGopnKsh.XReplQ(true, false);
							}
							else
							{
								oIvGopnKsh.FIELDPUT(FieldSymbols._fq, QueueFlag);
							}
							oIvGopnKsh.FIELDPUT(FieldSymbols._fbranch, BranchNo);
							oIvGopnKsh.XReplDT();
							nList = ZipCodes.Functions.XopnCount((int)nClientNo, oIvGopnKsh, false);
						}
						else if (__StringEquals(SupportType, "W"))
						{
							oIvWopnKsh.NoLockAppend();
							oIvWopnKsh.FIELDPUT(FieldSymbols._oano, nClientNo);
							oIvWopnKsh.FIELDPUT(FieldSymbols._ocode, ItemCode);
							oIvWopnKsh.FIELDPUT(FieldSymbols._odesc, Description);
							oIvWopnKsh.FIELDPUT(FieldSymbols._odate, LastPrintDate);
							oIvWopnKsh.FIELDPUT(FieldSymbols._olog, ZipCodes.Functions.GLOcOPERATOR);
							oIvWopnKsh.FIELDPUT(FieldSymbols._ocounty, cCounty);
							if (Empty(QueueFlag))
							{
								oIvWopnKsh.XReplQ(true, false);
							}
							else
							{
								oIvWopnKsh.FIELDPUT(FieldSymbols._fq, QueueFlag);
							}
							oIvWopnKsh.FIELDPUT(FieldSymbols._fbranch, BranchNo);
							oIvWopnKsh.XReplDT();
							nWorker = ZipCodes.Functions.XopnCount((int)nClientNo, oIvWopnKsh, false);
						}
						else if (__StringEquals(SupportType, "V"))
						{
							oIvVopnKsh.NoLockAppend();
							oIvVopnKsh.FIELDPUT(FieldSymbols._oano, nClientNo);
							oIvVopnKsh.FIELDPUT(FieldSymbols._ocode, ItemCode);
							oIvVopnKsh.FIELDPUT(FieldSymbols._odesc, Description);
							oIvVopnKsh.FIELDPUT(FieldSymbols._odate, LastPrintDate);
							oIvVopnKsh.FIELDPUT(FieldSymbols._olog, ZipCodes.Functions.GLOcOPERATOR);
							oIvVopnKsh.FIELDPUT(FieldSymbols._ocounty, cCounty);
							if (Empty(QueueFlag))
							{
								oIvVopnKsh.XReplQ(true, false);
							}
							else
							{
								oIvVopnKsh.FIELDPUT(FieldSymbols._fq, QueueFlag);
							}
							oIvVopnKsh.FIELDPUT(FieldSymbols._fbranch, BranchNo);
							oIvVopnKsh.XReplDT();
							nContact = ZipCodes.Functions.XopnCount((int)nClientNo, oIvVopnKsh, false);
						}
					}
					// Only mode "F" advances oMerge and tests the condition again. Every other
					// mode stops after a single pass, so mode "M" handles only the current record.
					if (__StringEquals(cTip, "F"))
					{
						Send(oMerge, "Skip", 1);
					}
					else
					{
						break;
					}
				}
			}

			// cGlobalType adds one global code record dated dToday to the matching table and
			// raises that counter by one. It runs whether or not the loop appended anything.
			if (!Empty(cGlobalType))
			{
				if (__StringEquals(cGlobalType, "G"))
				{
					nList++;
					AddGlobalCode((int)nClientNo, (string)cCounty, oIvGopnKsh, 1, false, dToday);
				}
				else if (__StringEquals(cGlobalType, "V"))
				{
					nContact++;
					AddGlobalCode((int)nClientNo, (string)cCounty, oIvVopnKsh, 1, false, dToday);
				}
				else if (__StringEquals(cGlobalType, "W"))
				{
					nWorker++;
					AddGlobalCode((int)nClientNo, (string)cCounty, oIvWopnKsh, 1, false, dToday);
				}
			}
			// The method returns true on every path that does not throw.
			return true;
		}
		finally
		{
			// The finally block runs even when an exception is thrown. It writes the counters and
			// LUPDATE back only into positions the caller supplied. nClientNo, cCounty and the
			// other inputs are never written back.
			if (argCount >= 4)
			{
				args[3] = nDonor;
			}
			if (argCount >= 5)
			{
				args[4] = nWorker;
			}
			if (argCount >= 6)
			{
				args[5] = nContact;
			}
			if (argCount >= 7)
			{
				args[6] = nList;
			}
			if (argCount >= 10)
			{
				args[9] = LUPDATE;
			}
		}
	}
}
