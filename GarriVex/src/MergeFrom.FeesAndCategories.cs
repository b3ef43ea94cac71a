/*
 * Builds disbursement fee records and works out contribution category codes for the merge window,
 * and switches edit controls on or off when check boxes are clicked. ApplyFees appends records to
 * oIvEopnKsh from the expense tab's fields and the aFees rows. CatFigure walks oIvRopnKsh for one
 * client to total amounts within a cycle, and CatFigure3 maps a category string taken from an
 * array. The category methods read the global committee type and the ContribRBG value on the
 * parameter tab; only CatFigure reads the branch number, and only CatFigure3 reads the branch
 * state.
 */
using System;
using System.Runtime.CompilerServices;
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

	// Data Window Class
	public partial class MergeFrom : MergeImport
	{
		[ClipperCallingConvention(new string[] { "nTotFees" })]
		public virtual __Usual ApplyFees([CompilerGenerated] params __Usual[] args)
		{
			int argCount = (args != null) ? args.Length : 0;
			__Usual nTotFees = (argCount >= 1) ? args[0] : __Usual.@_NIL;
			// When Aggr2CBX is checked, the loop writes a single record and then stops, so
			// nTotFees replaces the per-row amounts. An empty aFees writes nothing, even when it
			// is checked.
			bool flag = (bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oTPTABEXPENSE.Aggr2CBX), "Checked");
			uint nIndex = 1;
			uint nFee;
			for (; nIndex <= XSharp.RT.Functions.ALen(aFees); nIndex = checked(nIndex + 1u))
			{
				// A new transaction number is drawn for every appended record, so no two rows
				// share the number written to _otrans.
				nFee = ZipCodes.Functions.XGiveMeANumber(FieldSymbols._tno);
				oIvEopnKsh.NoLockAppend(Array.Empty<__Usual>());
				oIvEopnKsh.FIELDPUT(new __Usual[]
				{
					FieldSymbols._oano,
					XSharp.RT.Functions.IVarGet(__Usual.ToObject(oTPTABEXPENSE.AccSLE), "ClientNo")
				});
				oIvEopnKsh.FIELDPUT(new __Usual[]
				{
					FieldSymbols._ocode,
					XSharp.RT.Functions.IVarGet(__Usual.ToObject(oTPTABEXPENSE.DisbCodeSLE), "CurrentText")
				});
				oIvEopnKsh.FIELDPUT(new __Usual[]
				{
					FieldSymbols._odesc,
					XSharp.RT.Functions.IVarGet(__Usual.ToObject(oTPTABEXPENSE.DisbDSLE), "CurrentText")
				});
				oIvEopnKsh.FIELDPUT(new __Usual[]
				{
					FieldSymbols._otype,
					cDefEType
				});
				oIvEopnKsh.FIELDPUT(new __Usual[]
				{
					FieldSymbols._occi,
					"-"
				});
				oIvEopnKsh.FIELDPUT(new __Usual[]
				{
					FieldSymbols._ocat,
					cDefECat
				});
				oIvEopnKsh.FIELDPUT(new __Usual[]
				{
					FieldSymbols._opgyr,
					cDefPGYR
				});
				oIvEopnKsh.FIELDPUT(new __Usual[]
				{
					FieldSymbols._otrans,
					nFee
				});
				oIvEopnKsh.FIELDPUT(new __Usual[]
				{
					FieldSymbols._olog,
					ZipCodes.Functions.GLOcOPERATOR
				});
				oIvEopnKsh.XReplQ(Array.Empty<__Usual>());
				oIvEopnKsh.FIELDPUT(new __Usual[]
				{
					FieldSymbols._fbranch,
					ZipCodes.Functions.GLOnBRANCHNO
				});
				oIvEopnKsh.XReplDT(Array.Empty<__Usual>());
				// The client, codes, type, category, year and operator written above are the same
				// for every row; only the date and amount change per row.
				if (flag)
				{
					oIvEopnKsh.FIELDPUT(new __Usual[]
					{
						FieldSymbols._odate,
						XSharp.RT.Functions.IVarGet(__Usual.ToObject(oTPTABEXPENSE.DateSLE), "Buffer")
					});
					oIvEopnKsh.FIELDPUT(new __Usual[]
					{
						FieldSymbols._oamt,
						nTotFees
					});
					break;
				}
				// Each aFees row gives its date in column 0 and its amount in column 2; column 1
				// is not read here.
				oIvEopnKsh.FIELDPUT(new __Usual[]
				{
					FieldSymbols._odate,
					aFees[checked((int)nIndex) - 1, 0]
				});
				oIvEopnKsh.FIELDPUT(new __Usual[]
				{
					FieldSymbols._oamt,
					aFees[checked((int)nIndex) - 1, 2]
				});
			}
			return __Usual.@_NIL;
		}

		[ClipperCallingConvention(new string[] { "oControlEvent" })]
		public override __Usual ButtonClick([CompilerGenerated] params __Usual[] args)
		{
			int argCount = (args != null) ? args.Length : 0;
			__Usual oControlEvent = (argCount >= 1) ? args[0] : __Usual.@_NIL;
			Control control = (Control)__Usual.ToObject((__Usual.ToObject(oControlEvent) != null) ? XSharp.RT.Functions.IVarGet(__Usual.ToObject(oControlEvent), "Control") : default(__Usual));
			// The base handler runs before SkipEdit is checked, so it still sees every click.
			base.ButtonClick(new __Usual[]
			{
				oControlEvent
			});
			if (!(bool)SkipEdit)
			{
				if ((__Symbol)control.NameSym == FieldSymbols._f3hcbx)
				{
					// Checking F3 clears four code fields and disables them along with
					// VotrCodeSLE, which is disabled but not cleared, then fills the global type
					// and code fields.
					if (__Usual.__InexactEquals(((CheckBox)oDCF3HCBX).Checked, true))
					{
						((Control)oDCFECTypeCMB).Value = XSharp.Core.Functions.Space(0u);
						oDCFECTypeCMB.Disable(Array.Empty<__Usual>());
						oDCContCodeSLE.Buffer = XSharp.Core.Functions.Space(0u);
						oDCDisbCodeSLE.Buffer = XSharp.Core.Functions.Space(0u);
						oDCWorkCodeSLE.Buffer = XSharp.Core.Functions.Space(0u);
						oDCListCodeSLE.Buffer = XSharp.Core.Functions.Space(0u);
						oDCContCodeSLE.Disable(Array.Empty<__Usual>());
						oDCDisbCodeSLE.Disable(Array.Empty<__Usual>());
						oDCWorkCodeSLE.Disable(Array.Empty<__Usual>());
						oDCListCodeSLE.Disable(Array.Empty<__Usual>());
						oDCVotrCodeSLE.Disable(Array.Empty<__Usual>());
						oDCGlobalTypeSLE.Buffer = "List";
						oDCGlobalCodeSLE.Buffer = "F3";
					}
					else
					{
						// Unchecking only re-enables the controls; the cleared buffers and the
						// global fields keep their values.
						oDCFECTypeCMB.Enable(Array.Empty<__Usual>());
						oDCContCodeSLE.Enable(Array.Empty<__Usual>());
						oDCDisbCodeSLE.Enable(Array.Empty<__Usual>());
						oDCWorkCodeSLE.Enable(Array.Empty<__Usual>());
						oDCListCodeSLE.Enable(Array.Empty<__Usual>());
						oDCVotrCodeSLE.Enable(Array.Empty<__Usual>());
					}
				}
				else if ((__Symbol)control.NameSym == FieldSymbols._foldercbx)
				{
					if (__Usual.__InexactEquals(((CheckBox)oDCFolderCBX).Checked, true))
					{
						oCCPBFolder.Show(Array.Empty<__Usual>());
					}
					else
					{
						oCCPBFolder.Hide(Array.Empty<__Usual>());
					}
				}
			}
			return __Usual.@_NIL;
		}

		[ClipperCallingConvention(new string[] { "nClientNo", "cPGYR", "dDate", "nAmount" })]
		public virtual __Usual CatFigure([CompilerGenerated] params __Usual[] args)
		{
			int argCount = (args != null) ? args.Length : 0;
			__Usual nClientNo = (argCount >= 1) ? args[0] : __Usual.@_NIL;
			__Usual cPGYR = (argCount >= 2) ? args[1] : __Usual.@_NIL;
			__Usual dDate = (argCount >= 3) ? args[2] : __Usual.@_NIL;
			__Usual nAmount = (argCount >= 4) ? args[3] : __Usual.@_NIL;
			string cRetVal = "";
			// The default category cDefCat is returned unchanged unless the committee type is a
			// substring of "FUMG" and ContribRBG is "PC".
			cRetVal = cDefCat;
			__Float nRunTot = (__Float)nAmount;
			__Date dBeg = ZipCodes.Functions.XCycleStart((__Date)dDate);
			if (XSharp.Core.Functions.Instr(ZipCodes.Functions.GLOcCMTETYPE, "FUMG") && __Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oTPTABPARAMS.ContribRBG), "Value"), "PC"))
			{
				cRetVal = "11A";
				// An amount over 200 alone is enough for 11AI, so the history is not read.
				if (nAmount > (__Usual)200)
				{
					cRetVal = "11AI";
				}
				else if ((bool)oIvRopnKsh.Seek(new __Usual[]
				{
					XSharp.RT.Functions.Str2((__Float)nClientNo, 7u),
					false,
					false
				}))
				{
					// Records are read in key order for as long as _oano still equals the client
					// number.
					while (__Usual.__InexactEquals(nClientNo, oIvRopnKsh.FIELDGET(new __Usual[]
					{
						FieldSymbols._oano
					})) && !(bool)oIvRopnKsh.EoF)
					{
						// Only records of this branch dated from the cycle start up to dDate,
						// whose type is not OT, can count.
						if (__Usual.__InexactNotEquals(oIvRopnKsh.FIELDGET(new __Usual[]
						{
							FieldSymbols._otype
						}), "OT") && __Usual.__InexactEquals(oIvRopnKsh.FIELDGET(new __Usual[]
						{
							FieldSymbols._fbranch
						}), ZipCodes.Functions.GLOnBRANCHNO) && (__Date)oIvRopnKsh.FIELDGET(new __Usual[]
						{
							FieldSymbols._odate
						}) >= dBeg && oIvRopnKsh.FIELDGET(new __Usual[]
						{
							FieldSymbols._odate
						}) <= dDate)
						{
							// The chain drops excluded child/type combinations, category "14   "
							// and any category that is not a substring of the listed codes; only
							// survivors add to the total.
							bool flag = true;
							if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(new __Usual[]
							{
								FieldSymbols._ochild
							}), "P") && XSharp.Core.Functions.Instr((string)oIvRopnKsh.FIELDGET(new __Usual[]
							{
								FieldSymbols._ochtype
							}), "PS/RA"))
							{
								flag = false;
							}
							else if (XSharp.Core.Functions.Instr((string)oIvRopnKsh.FIELDGET(new __Usual[]
							{
								FieldSymbols._otype
							}), "/M /PL"))
							{
								flag = false;
							}
							else if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(new __Usual[]
							{
								FieldSymbols._ocat
							}), "14   "))
							{
								flag = false;
							}
							else if (!XSharp.Core.Functions.Instr((string)oIvRopnKsh.FIELDGET(new __Usual[]
							{
								FieldSymbols._ocat
							}), "11A  11AI  11B  11C  11D  12   13   13A  13B  14   15   16   17   18   19A  19B  20A  20B  20C  21   "))
							{
								flag = false;
							}
							if (flag)
							{
								nRunTot = (__Float)((__Usual)nRunTot + oIvRopnKsh.FIELDGET(new __Usual[]
								{
									FieldSymbols._oamt
								}));
							}
						}
						oIvRopnKsh.Skip(new __Usual[]
						{
							1
						});
					}
					// The total starts at nAmount, so, for example, a 150 contribution plus 60 of
					// earlier qualifying records gives 210, which is over 200, giving 11AI.
					if (nRunTot > (__Float)200)
					{
						cRetVal = "11AI";
					}
				}
			}
			return cRetVal;
		}

		[ClipperCallingConvention(new string[] { "aTemArr" })]
		public virtual __Usual CatFigure3([CompilerGenerated] params __Usual[] args)
		{
			int argCount = (args != null) ? args.Length : 0;
			__Usual aTemArr = (argCount >= 1) ? args[0] : __Usual.@_NIL;
			string cRetVal = "";
			string cCat = "";
			cCat = (string)((IIndexer)aTemArr)[0];
			// The result is the category from its third character on, upper-cased; for example
			// "ab11a" becomes "11A".
			cRetVal = XSharp.Core.Functions.Upper(XSharp.Core.Functions.SubStr2(cCat, 3u));
			// Unlike CatFigure, this branch runs when the committee type is not a substring of
			// "FUMG".
			if (!XSharp.Core.Functions.Instr(ZipCodes.Functions.GLOcCMTETYPE, "FUMG") && __Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oTPTABPARAMS.ContribRBG), "Value"), "PC"))
			{
				if (XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcBRNSTATE, "VA"))
				{
					if (XSharp.RT.Functions.__StringEquals(cCat, "SB"))
					{
						cRetVal = "D";
					}
					else if (XSharp.RT.Functions.Val((string)((IIndexer)aTemArr)[WindowCommands.Functions.A_AMOUNT - 1]) > (__Usual)100)
					{
						cRetVal = "A";
					}
					else
					{
						cRetVal = "UN";
					}
				}
			}
			// A "11A1" result, including one produced by the substring above, is turned into
			// "11AI".
			if (XSharp.RT.Functions.__StringEquals(cRetVal, "11A1"))
			{
				cRetVal = "11AI";
			}
			return cRetVal;
		}
	}
