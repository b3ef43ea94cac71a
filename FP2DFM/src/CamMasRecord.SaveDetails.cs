/*
 * Copies what the user entered on three tab pages (oTPTABMAS1, 2 and 3) into database records:
 * phone and email fields on oIvMaster, social entries in oIvSocial, supplementary and candidate
 * data in oIvMasSup, and five user-defined fields on oIvMaster. Each Save method reads control
 * properties by name through the IVarGet helpers and writes them with FIELDPUT. The methods that
 * write to oIvMaster take no lock on it and do not commit it. SaveSuppInfo stores
 * oTPTABMAS1.EmailOE, which SavePhones may blank, so calling SavePhones first changes what
 * SaveSuppInfo saves.
 */
using System;
using System.Linq;
using XSharp;
using VO;

using static XSharp.RT.Functions;

using ZipCodes;

/// <summary>
/// Partial Class CamMasRecord
/// </summary>
public partial class CamMasRecord : CamRecordMain
{
	/// <summary>
	/// Unwraps the usual to a plain object before calling the runtime IVarGet, which reads the
	/// named property of the control at run time.
	/// </summary>
	private static XSharp.__Usual IVarGet(XSharp.__Usual oControl, string cIVar)
	{
		return XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oControl), cIVar);
	}

	/// <summary>
	/// Overload for controls held as plain objects, so they pass straight through without wrapping.
	/// </summary>
	private static XSharp.__Usual IVarGet(object oControl, string cIVar)
	{
		return XSharp.RT.Functions.IVarGet(oControl, cIVar);
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual SavePhones(params XSharp.__Usual[] args)
	{
		/* Email: */
		if ((bool)IVarGet(oTPTABMAS1.NoEmailCBX, "Checked") == false)
		{
			// EmailOE is emptied whenever NoEmailCBX is not checked; Space(0) yields an empty
			// string.
			oTPTABMAS1.EmailOE = XSharp.Core.Functions.Space(0);
		}

		/* Phoned: */
		if ((bool)IVarGet(oTPTABMAS1.NoCallsCBX, "Checked") == true)
		{
			// A checked NoCallsCBX blanks all twelve phone-related fields: three descriptions,
			// three numbers, cell, fax, carrier and three extensions.
			oIvMaster.FIELDPUT(SymbolTable._ft1desc, XSharp.Core.Functions.Space(0));
			oIvMaster.FIELDPUT(SymbolTable._ft2desc, XSharp.Core.Functions.Space(0));
			oIvMaster.FIELDPUT(SymbolTable._ft3desc, XSharp.Core.Functions.Space(0));
			oIvMaster.FIELDPUT(SymbolTable._ft1, XSharp.Core.Functions.Space(0));
			oIvMaster.FIELDPUT(SymbolTable._ft2, XSharp.Core.Functions.Space(0));
			oIvMaster.FIELDPUT(SymbolTable._ft3, XSharp.Core.Functions.Space(0));
			oIvMaster.FIELDPUT(SymbolTable._fcell, XSharp.Core.Functions.Space(0));
			oIvMaster.FIELDPUT(SymbolTable._ffax, XSharp.Core.Functions.Space(0));
			oIvMaster.FIELDPUT(SymbolTable._fcarrier, XSharp.Core.Functions.Space(0));
			oIvMaster.FIELDPUT(SymbolTable._ft1ext, XSharp.Core.Functions.Space(0));
			oIvMaster.FIELDPUT(SymbolTable._ft2ext, XSharp.Core.Functions.Space(0));
			oIvMaster.FIELDPUT(SymbolTable._ft3ext, XSharp.Core.Functions.Space(0));
		}
		else
		{
			// Numbers pass through XFixPhone before storage, while the carrier below is stored as
			// typed.
			oIvMaster.FIELDPUT(SymbolTable._ft1, ZipCodes.Functions.XFixPhone((string)IVarGet(oTPTABMAS1.Phone1SLE, "Buffer")));
			oIvMaster.FIELDPUT(SymbolTable._ft2, ZipCodes.Functions.XFixPhone((string)IVarGet(oTPTABMAS1.Phone2SLE, "Buffer")));
			oIvMaster.FIELDPUT(SymbolTable._ft3, ZipCodes.Functions.XFixPhone((string)IVarGet(oTPTABMAS1.Phone3SLE, "Buffer")));
			oIvMaster.FIELDPUT(SymbolTable._fcell, ZipCodes.Functions.XFixPhone((string)IVarGet(oTPTABMAS1.CellSLE, "Buffer")));
			oIvMaster.FIELDPUT(SymbolTable._ffax, ZipCodes.Functions.XFixPhone((string)IVarGet(oTPTABMAS1.FaxSLE, "Buffer")));
			oIvMaster.FIELDPUT(SymbolTable._fcarrier, IVarGet(oTPTABMAS2.CarrierSLE, "Buffer"));
			// A description and extension are kept only when their number is non-empty. If Phone2
			// is blank, _ft2desc and _ft2ext are cleared, so an old label does not remain.
			if (!Empty(IVarGet(oTPTABMAS1.Phone1SLE, "Buffer")))
			{
				oIvMaster.FIELDPUT(SymbolTable._ft1desc, IVarGet(oTPTABMAS1.Ph1DescSLE, "Buffer"));
				oIvMaster.FIELDPUT(SymbolTable._ft1ext, IVarGet(oTPTABMAS1.Ph1ExtSLE, "Buffer"));
			}
			else
			{
				oIvMaster.FIELDPUT(SymbolTable._ft1desc, XSharp.Core.Functions.Space(0));
				oIvMaster.FIELDPUT(SymbolTable._ft1ext, XSharp.Core.Functions.Space(0));
			}
			if (!Empty(IVarGet(oTPTABMAS1.Phone2SLE, "Buffer")))
			{
				oIvMaster.FIELDPUT(SymbolTable._ft2desc, IVarGet(oTPTABMAS1.Ph2DescSLE, "Buffer"));
				oIvMaster.FIELDPUT(SymbolTable._ft2ext, IVarGet(oTPTABMAS1.Ph2ExtSLE, "Buffer"));
			}
			else
			{
				oIvMaster.FIELDPUT(SymbolTable._ft2desc, XSharp.Core.Functions.Space(0));
				oIvMaster.FIELDPUT(SymbolTable._ft2ext, XSharp.Core.Functions.Space(0));
			}
			if (!Empty(IVarGet(oTPTABMAS1.Phone3SLE, "Buffer")))
			{
				oIvMaster.FIELDPUT(SymbolTable._ft3desc, IVarGet(oTPTABMAS1.Ph3DescSLE, "Buffer"));
				oIvMaster.FIELDPUT(SymbolTable._ft3ext, IVarGet(oTPTABMAS1.Ph3ExtSLE, "Buffer"));
			}
			else
			{
				oIvMaster.FIELDPUT(SymbolTable._ft3desc, XSharp.Core.Functions.Space(0));
				oIvMaster.FIELDPUT(SymbolTable._ft3ext, XSharp.Core.Functions.Space(0));
			}
		}
		// Email is written on both branches above, cleaned by XFixEmail.
		oIvMaster.FIELDPUT(SymbolTable._femail, ZipCodes.Functions.XFixEmail((string)IVarGet(oTPTABMAS1.EMail1SLE, "Buffer")));

		return true;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual SaveSocial(params XSharp.__Usual[] args)
	{
		// Nothing below sets lRet, so the method returns false on every path.
		bool lRet = false;
		XSharp.__Array aLast, aType;
		uint i;

		aLast = new XSharp.__Array();
		aType = new XSharp.__Array();

		// Only filled rows are added, so gaps close up. If only Social2 and Social4 hold text,
		// aLast and aType each get two items, and they are saved to the client's first two
		// records.
		if (!Empty(IVarGet(oTPTABMAS2.Social1SLE, "CurrentText")))
		{
			AAdd(aLast, XSharp.Core.Functions.AllTrim((string)IVarGet(oTPTABMAS2.Social1SLE, "CurrentText")));
			AAdd(aType, IVarGet(oTPTABMAS2.SocialType1SLE, "Value"));
		}

		if (!Empty(IVarGet(oTPTABMAS2.Social2SLE, "CurrentText")))
		{
			AAdd(aLast, XSharp.Core.Functions.AllTrim((string)IVarGet(oTPTABMAS2.Social2SLE, "CurrentText")));
			AAdd(aType, IVarGet(oTPTABMAS2.SocialType2SLE, "Value"));
		}
		if (!Empty(IVarGet(oTPTABMAS2.Social3SLE, "CurrentText")))
		{
			AAdd(aLast, XSharp.Core.Functions.AllTrim((string)IVarGet(oTPTABMAS2.Social3SLE, "CurrentText")));
			AAdd(aType, IVarGet(oTPTABMAS2.SocialType3SLE, "Value"));
		}
		if (!Empty(IVarGet(oTPTABMAS2.Social4SLE, "CurrentText")))
		{
			AAdd(aLast, XSharp.Core.Functions.AllTrim((string)IVarGet(oTPTABMAS2.Social4SLE, "CurrentText")));
			AAdd(aType, IVarGet(oTPTABMAS2.SocialType4SLE, "Value"));
		}

		i = ALen(aLast);

		// The file is left alone only when nothing was loaded and nothing was entered. A positive
		// nSocialLoaded with zero entries still runs, so the old rows get deleted by the second
		// loop.
		if (nSocialLoaded > 0 || i > 0)
		{
			// Seeking in FILE order puts the cursor on the client's first record, so the client's
			// existing rows follow one another and are reused in order.
			oIvSocial.SetOrder("FILE");
			oIvSocial.Seek(nClientNo, false, false);

			i = 0;
			while (i < ALen(aLast))
			{
				// Past the end, or past the client's block, a new record is appended and tagged
				// with the client number. Otherwise the existing row is locked and overwritten.
				if ((bool)oIvSocial.EoF || oIvSocial.FIELDGET(SymbolTable._fano) != nClientNo)
				{
					oIvSocial.LockAppend();
					oIvSocial.XReplQ();
					oIvSocial.FIELDPUT(SymbolTable._fano, nClientNo);
				}
				else
				{
					oIvSocial.RecLock();
				}
				// i is raised before indexing, so i - 1 is the current zero-based element: with i
				// = 0 it becomes 1 and reads element 0.
				i++;
				oIvSocial.FIELDPUT(SymbolTable._ftip, aType[(int)i - 1]);
				oIvSocial.FIELDPUT(SymbolTable._fdesc, aLast[(int)i - 1]);
				oIvSocial.XReplDT();
				oIvSocial.RecUnLock();
				oIvSocial.Skip(1);
			}

			// Any of the client's rows left after the new entries are deleted. With three stored
			// and one entered, two rows are removed.
			while (!(bool)oIvSocial.EoF && oIvSocial.FIELDGET(SymbolTable._fano) == nClientNo)
			{
				oIvSocial.XDelete();
				oIvSocial.XReplDT();
				oIvSocial.Skip(1);
			}
		}

		return lRet;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual SaveSuppInfo(params XSharp.__Usual[] args)
	{
		ushort i;
		string cFedState = "";
		string cChapter = "";
		string cDue = "";
		string cJur = "";
		string cDist = "";
		string cLName = "";
		string cFECName = "";
		bool lSave = true;
		string cOpp = "";

		lSave = true;

		// The federal box wins over the state box. If neither is checked, lSave is false and no
		// candidate string is built.
		if ((bool)IVarGet(oTPTABMAS3.FedCBX, "Checked") == true)
		{
			cFedState = "F";
		}
		else if ((bool)IVarGet(oTPTABMAS3.StateCBX, "Checked") == true)
		{
			cFedState = "N";
		}
		else
		{
			lSave = false;
		}

		if (!lSave)
		{
			cLName = XSharp.Core.Functions.Space(0);
		}
		else
		{
			// The candidate string is fixed-width: ID (12) and state (2), then chapter (3),
			// district (3), jurisdiction (3), F/N flag (1), O/S flag (1) and the name from
			// XFECName with width argument 25.
			cLName = PadR(IVarGet(oTPTABMAS3.CandIDSLE, "Buffer"), 12, " ") + PadR(IVarGet(oTPTABMAS3.CandStSLE, "Buffer"), 2, " ");
			// ArrayIdx is one-based, and 0 means no selection. A selection takes the first column
			// of that RefArray row, padded to 3.
			i = (ushort)IVarGet(oTPTABMAS3.OfficeSLE, "ArrayIdx");
			if (i > 0)
			{
				cChapter = PadR(((XSharp.__Array)IVarGet(oTPTABMAS3.OfficeSLE, "RefArray"))[i - 1, 0], 3, " ");
			}
			else  // federal candidate: chapter taken from the candidate ID
			{
				cChapter = XSharp.Core.Functions.Space(3);
				// Instr checks whether the ID's first character occurs in "HSP". For an ID
				// starting "S0A", the chapter becomes "S0A".
				if ((bool)IVarGet(oTPTABMAS3.FedCBX, "Checked") == true && XSharp.Core.Functions.Instr(XSharp.Core.Functions.SubStr3(cLName, 1, 1), "HSP"))
				{
					cChapter = PadR(XSharp.Core.Functions.SubStr3(cLName, 1, 3), 3, " ");
				}
			}
			i = (ushort)IVarGet(oTPTABMAS3.JurisSLE, "ArrayIdx");
			if (i > 0)
			{
				cDue = PadR(((XSharp.__Array)IVarGet(oTPTABMAS3.JurisSLE, "RefArray"))[i - 1, 0], 3, " ");
			}
			else
			{
				// With no jurisdiction chosen, "OTH" fills the three characters.
				cDue = "OTH";
			}
			if ((bool)IVarGet(oTPTABMAS3.OpposeCBX, "Checked") == true)
			{
				cOpp = "O";
			}
			else
			{
				cOpp = "S";
			}
			cDist = PadR(IVarGet(oTPTABMAS3.DistrictSLE, "Buffer"), 3, " ");

			cFECName = ZipCodes.Functions.XFECName((string)IVarGet(oTPTABMAS1.PrefixSLE, "Buffer"), (string)IVarGet(oTPTABMAS1.FNameSLE, "Buffer"), (string)IVarGet(oTPTABMAS1.MNameSLE, "Buffer"), (string)IVarGet(oTPTABMAS1.LNameSLE, "Buffer"), (string)IVarGet(oTPTABMAS1.SuffixSLE, "Buffer"), 25);
			cLName = cLName + cChapter + cDist + cDue + cFedState + cOpp + cFECName;
		}

		// A supplementary record is needed if candidate data exists or if any of the warning,
		// website or email text is non-empty. Joining the three texts gives one Empty test.
		if (lSave || !Empty(IVarGet(oTPTABMAS2.OpWarnSLE, "Buffer") + IVarGet(oTPTABMAS2.WebsiteSLE, "Buffer") + oTPTABMAS1.EmailOE))
		{
			// The lookup uses nTemAccNo, not nClientNo. A new record gets the account number, _fq
			// copied from the master and the master's timestamp.
			if (!(bool)oIvMasSup.Seek(nTemAccNo, false, false))
			{
				oIvMasSup.LockAppend();
				oIvMasSup.FIELDPUT(SymbolTable._fano, nTemAccNo);
				oIvMasSup.FIELDPUT(SymbolTable._fq, oIvMaster.FIELDGET(SymbolTable._fq));
				oIvMasSup.FIELDPUT(SymbolTable._fdt, oIvMaster.TimeStamp);
			}
			else
			{
				oIvMasSup.RecLock();
			}
		}
		else
		{
			// With nothing to keep, an existing record is deleted, its timestamp updated and
			// committed, and the method returns early.
			if ((bool)oIvMasSup.Seek(nTemAccNo, false, false))
			{
				oIvMasSup.RecLock();
				oIvMasSup.Delete();
				oIvMasSup.FIELDPUT(SymbolTable._fdt, oIvMaster.TimeStamp);
				oIvMasSup.RecUnLockCommit();
			}
			return true;
		}
		// Both branches above leave a positioned record, appended or locked, and RecUnLockCommit
		// below releases it after these writes.
		oIvMasSup.FIELDPUT(SymbolTable._fwebsite, IVarGet(oTPTABMAS2.WebsiteSLE, "Buffer"));
		oIvMasSup.FIELDPUT(SymbolTable._femailoe, oTPTABMAS1.EmailOE);
		oIvMasSup.FIELDPUT(SymbolTable._fopwarn, IVarGet(oTPTABMAS2.OpWarnSLE, "Buffer"));
		// When no box is checked but other text exists, cLName is empty, so stored candidate info
		// is cleared.
		oIvMasSup.FIELDPUT(SymbolTable._fcandinfo, cLName);
		oIvMasSup.RecUnLockCommit();

		return true;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual SaveUdefControl(params XSharp.__Usual[] args)
	{
		byte i;

		//***************************************************
		// Save UDefs
		// Load into appropriate user-defined fields
		//***************************************************
		for (i = 1; i <= 5; i++)
		{
			// aPudef gives each of the five slots a type: C, D or N. A slot of any other type is
			// left unchanged.
			if (XSharp.__Usual.__InexactEquals(aPudef[i - 1], "C"))
			{
				// For a character slot, when the second column of its GLOaPUDEF row occurs within
				// "YX", the value comes from the Code control instead of the free-text control.
				if (XSharp.Core.Functions.Instr((string)ZipCodes.Functions.GLOaPUDEF[i - 1, 1], "YX"))
				{
					if (i == 1)
					{
						oIvMaster.FIELDPUT(SymbolTable._fudef1, IVarGet(oTPTABMAS2.Code1SLE, "Buffer"));
					}
					else if (i == 2)
					{
						oIvMaster.FIELDPUT(SymbolTable._fudef2, IVarGet(oTPTABMAS2.Code2SLE, "Buffer"));
					}
					else if (i == 3)
					{
						oIvMaster.FIELDPUT(SymbolTable._fudef3, IVarGet(oTPTABMAS2.Code3SLE, "Buffer"));
					}
					else if (i == 4)
					{
						oIvMaster.FIELDPUT(SymbolTable._fudef4, IVarGet(oTPTABMAS2.Code4SLE, "Buffer"));
					}
					else if (i == 5)
					{
						oIvMaster.FIELDPUT(SymbolTable._fudef5, IVarGet(oTPTABMAS2.Code5SLE, "Buffer"));
					}
				}
				else
				{
					if (i == 1)
					{
						oIvMaster.FIELDPUT(SymbolTable._fudef1, IVarGet(oTPTABMAS2.UDef1CSLE, "Buffer"));
					}
					else if (i == 2)
					{
						oIvMaster.FIELDPUT(SymbolTable._fudef2, IVarGet(oTPTABMAS2.UDef2CSLE, "Buffer"));
					}
					else if (i == 3)
					{
						oIvMaster.FIELDPUT(SymbolTable._fudef3, IVarGet(oTPTABMAS2.UDef3CSLE, "Buffer"));
					}
					else if (i == 4)
					{
						oIvMaster.FIELDPUT(SymbolTable._fudef4, IVarGet(oTPTABMAS2.UDef4CSLE, "Buffer"));
					}
					else if (i == 5)
					{
						oIvMaster.FIELDPUT(SymbolTable._fudef5, IVarGet(oTPTABMAS2.UDef5CSLE, "Buffer"));
					}
				}

			}
			else if (XSharp.__Usual.__InexactEquals(aPudef[i - 1], "D"))
			{
				// Date slots read the matching D control.
				if (i == 1)
				{
					oIvMaster.FIELDPUT(SymbolTable._fudef1, IVarGet(oTPTABMAS2.UDef1DSLE, "Buffer"));
				}
				else if (i == 2)
				{
					oIvMaster.FIELDPUT(SymbolTable._fudef2, IVarGet(oTPTABMAS2.UDef2DSLE, "Buffer"));
				}
				else if (i == 3)
				{
					oIvMaster.FIELDPUT(SymbolTable._fudef3, IVarGet(oTPTABMAS2.UDef3DSLE, "Buffer"));
				}
				else if (i == 4)
				{
					oIvMaster.FIELDPUT(SymbolTable._fudef4, IVarGet(oTPTABMAS2.UDef4DSLE, "Buffer"));
				}
				else if (i == 5)
				{
					oIvMaster.FIELDPUT(SymbolTable._fudef5, IVarGet(oTPTABMAS2.UDef5DSLE, "Buffer"));
				}

			}
			else if (XSharp.__Usual.__InexactEquals(aPudef[i - 1], "N"))
			{
				// Numeric slots read the matching N control.
				if (i == 1)
				{
					oIvMaster.FIELDPUT(SymbolTable._fudef1, IVarGet(oTPTABMAS2.UDef1NSLE, "Buffer"));
				}
				else if (i == 2)
				{
					oIvMaster.FIELDPUT(SymbolTable._fudef2, IVarGet(oTPTABMAS2.UDef2NSLE, "Buffer"));
				}
				else if (i == 3)
				{
					oIvMaster.FIELDPUT(SymbolTable._fudef3, IVarGet(oTPTABMAS2.UDef3NSLE, "Buffer"));
				}
				else if (i == 4)
				{
					oIvMaster.FIELDPUT(SymbolTable._fudef4, IVarGet(oTPTABMAS2.UDef4NSLE, "Buffer"));
				}
				else if (i == 5)
				{
					oIvMaster.FIELDPUT(SymbolTable._fudef5, IVarGet(oTPTABMAS2.UDef5NSLE, "Buffer"));
				}
			}
		}

		// Returns true on every path.
		return true;
	}
}
