/*
 * Clears out leftover files from the data folder, the program folder and the user profile. It also
 * folds a separate street table into the master table and then deletes it. XRemoveOldFiles erases
 * each listed file it finds, collects display names, can show them in a message box, and returns
 * how many entries it recorded. XRemoveStreetFile copies address fields from each STREET record
 * into the MASTER record with the same number, reports progress through the window passed in, then
 * closes both tables and deletes the street files and the master index.
 */
using System;
using XSharp;
using VO;
using static XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

namespace ZipCodes
{
	public static partial class Functions
	{
		public static uint XRemoveOldFiles(bool lMessage)
		{
			uint nRet;
			__Array aoErase;
			string loStr;

			// aoErase starts empty and gets one name per item removed; its length is the return
			// value, so a run that finds nothing returns 0.
			aoErase = new __Array(new __Usual[0]);
			loStr = "";
			// Each .KSH data file is erased together with the .CDX of the same base name, but only
			// the .KSH name is recorded, so the list has one entry per table.
			if (File(GLOcDATAPATH + "IVLIMIT1.KSH"))
			{
				FErase(GLOcDATAPATH + "IVLIMIT1.KSH");
				FErase(GLOcDATAPATH + "IVLIMIT1.CDX");
				RT.AAdd(aoErase, "IVLIMIT1.KSH");
			}
			if (File(GLOcPROGPATH + "7ZA.EXE"))
			{
				FErase(GLOcPROGPATH + "7ZA.EXE");
				RT.AAdd(aoErase, "7ZA.EXE");
			}
			// VOFTP.INI is kept as FPUSER.INI when the rename succeeds and erased only if FRename
			// reports failure; either way its full profile path, not a bare name, is recorded.
			if (File(GetEnv("USERPROFILE") + "\\VOFTP.INI"))
			{
				if (!FRename(GetEnv("USERPROFILE") + "\\VOFTP.INI", GetEnv("USERPROFILE") + "\\FPUSER.INI"))
				{
					FErase(GetEnv("USERPROFILE") + "\\VOFTP.INI");
				}
				RT.AAdd(aoErase, GetEnv("USERPROFILE") + "\\VOFTP.INI");
			}
			if (File(GLOcDATAPATH + "APCH.KSH"))
			{
				FErase(GLOcDATAPATH + "APCH.KSH");
				FErase(GLOcDATAPATH + "APCH.CDX");
				RT.AAdd(aoErase, "APCH.KSH");
			}
			if (File(GLOcDATAPATH + "VA.KSH"))
			{
				FErase(GLOcDATAPATH + "VA.KSH");
				FErase(GLOcDATAPATH + "VA.CDX");
				RT.AAdd(aoErase, "VA.KSH");
			}
			if (File(GLOcDATAPATH + "RPV.KSH"))
			{
				FErase(GLOcDATAPATH + "RPV.KSH");
				FErase(GLOcDATAPATH + "RPV.CDX");
				RT.AAdd(aoErase, "RPV.KSH");
			}
			if (File(GLOcDATAPATH + "STREET.KSH"))
			{
				FErase(GLOcDATAPATH + "STREET.KSH");
				FErase(GLOcDATAPATH + "STREET.CDX");
				RT.AAdd(aoErase, "STREET.KSH");
			}
			if (File(GLOcPROGPATH + "SPELLMAESTRO.DLL"))
			{
				FErase(GLOcPROGPATH + "SPELLMAESTRO.DLL");
				RT.AAdd(aoErase, "SPELLMAESTRO.DLL");
			}
			if (File(GLOcPROGPATH + "AMERICAN.ADM"))
			{
				FErase(GLOcPROGPATH + "AMERICAN.ADM");
				RT.AAdd(aoErase, "AMERICAN.ADM");
			}
			if (File(GLOcPROGPATH + "FECHECK6.DLL"))
			{
				FErase(GLOcPROGPATH + "FECHECK6.DLL");
				RT.AAdd(aoErase, "FECHECK6.DLL");
			}
			if (File(GLOcPROGPATH + "FECNAME6.DTA"))
			{
				FErase(GLOcPROGPATH + "FECNAME6.DTA");
				RT.AAdd(aoErase, "FECNAME6.DTA");
			}
			if (File(GLOcPROGPATH + "FECNAME6.IDX"))
			{
				FErase(GLOcPROGPATH + "FECNAME6.IDX");
				RT.AAdd(aoErase, "FECNAME6.IDX");
			}
			if (File(GLOcDATAPATH + "INV.KSH"))
			{
				FErase(GLOcDATAPATH + "INV.KSH");
				FErase(GLOcDATAPATH + "INV.CDX");
				RT.AAdd(aoErase, "INV.KSH");
			}
			// The "FPHELP.*" pattern goes unchanged to File and FErase and is recorded as a single
			// entry.
			if (File(GLOcPROGPATH + "FPHELP.*"))
			{
				FErase(GLOcPROGPATH + "FPHELP.*");
				RT.AAdd(aoErase, "FPHELP.*");
			}
			if (File(GLOcPROGPATH + "BBRW20.DLL"))
			{
				FErase(GLOcPROGPATH + "BBRW20.DLL");
				RT.AAdd(aoErase, "BBRW20.DLL");
			}
			if (File(GLOcPROGPATH + "BSERV20.DLL"))
			{
				FErase(GLOcPROGPATH + "BSERV20.DLL");
				RT.AAdd(aoErase, "BSERV20.DLL");
			}
			if (File(GLOcDATAPATH + "MAS.KSH"))
			{
				FErase(GLOcDATAPATH + "MAS.KSH");
				FErase(GLOcDATAPATH + "MAS.CDX");
				RT.AAdd(aoErase, "MAS.KSH");
			}
			if (File(GLOcDATAPATH + "PAC.KSH"))
			{
				FErase(GLOcDATAPATH + "PAC.KSH");
				FErase(GLOcDATAPATH + "PAC.CDX");
				RT.AAdd(aoErase, "PAC.KSH");
			}
			if (File(GLOcDATAPATH + "VEN.KSH"))
			{
				FErase(GLOcDATAPATH + "VEN.KSH");
				FErase(GLOcDATAPATH + "VEN.CDX");
				RT.AAdd(aoErase, "VEN.KSH");
			}
			if (File(GLOcDATAPATH + "WDR.KSH"))
			{
				FErase(GLOcDATAPATH + "WDR.KSH");
				FErase(GLOcDATAPATH + "WDR.CDX");
				RT.AAdd(aoErase, "WDR.KSH");
			}
			if (File(GLOcDATAPATH + "CLIENT.KSH"))
			{
				FErase(GLOcDATAPATH + "CLIENT.KSH");
				FErase(GLOcDATAPATH + "CLIENT.CDX");
				RT.AAdd(aoErase, "CLIENT.KSH");
			}
			if (File(GLOcDATAPATH + "TEL.KSH"))
			{
				FErase(GLOcDATAPATH + "TEL.KSH");
				FErase(GLOcDATAPATH + "TEL.CDX");
				RT.AAdd(aoErase, "TEL.KSH");
			}
			if (File(GLOcDATAPATH + "OCC.KSH"))
			{
				FErase(GLOcDATAPATH + "OCC.KSH");
				FErase(GLOcDATAPATH + "OCC.CDX");
				RT.AAdd(aoErase, "OCC.KSH");
			}
			// nRet counts recorded entries, not erased files; finding IVLIMIT1.KSH and 7ZA.EXE
			// gives 2 although three files were erased.
			nRet = RT.ALen(aoErase);
			// The count is returned whether or not a message is shown; the message needs at least
			// one entry and lMessage set.
			if ((nRet != 0) && lMessage)
			{
				// The loop runs from 1 to nRet and subtracts 1 when indexing; two entries join as
				// "IVLIMIT1.KSH, 7ZA.EXE".
				for (uint loop = 1; loop <= nRet; loop++)
				{
					if (loop > 1)
					{
						loStr += ", ";
					}
					loStr += (string)aoErase[(int)loop - 1];
				}
				if (nRet == 1)
				{
					loStr = "The following file was deleted: " + loStr + ".";
				}
				else
				{
					loStr = "The following files were deleted: " + loStr + ".";
				}
				MsgBox(loStr, "Old Files Removed");
			}
			return nRet;
		}

		// Transfer street file to Master and remove
		public static bool XRemoveStreetFile(FileStructWin oStruWin)
		{
			XUseFile oSTREET;
			XUseFile oMASTER;
			string nhousenos;
			string ncHSuffix;
			string ncStrDir;
			string ncStreet;
			string ncStrType;
			string ncStrPost;
			string ncApt;
			uint loCounter = 0;
			uint Fano;
			if (!File(GLOcDATAPATH + "STREET.KSH")) // no STREET file
			{
				return true;
			}
			XCdxfile("MASTER", 5);
			// STREET is opened with NIL and read in sequence from GoTop, while MASTER is opened
			// with "MASTER" as its second argument for the Seek below.
			oSTREET = new XUseFile("STREET", __Usual._NIL, false, false, 7);
			oMASTER = new XUseFile("MASTER", "MASTER", false, false, 7);
			oStruWin.Caption = "Replacing Street File";
			oStruWin.DisplayMessage(1, "STREET.KSH");
			oStruWin.DisplayMessage(2, "Moving street file data to master file");
			// The bar range is 1 to STREET's record count, so the Advance(1) after each record
			// moves it one step.
			RT.IVarPut(__Usual.ToObject(oStruWin.IndexBar), "Range32", new Range(1, oSTREET.RecCount));
			RT.IVarPut(__Usual.ToObject(oStruWin.FxRecords), "Buffer", RT.Str2((__Float)oSTREET.RecCount, 7u));
			oStruWin.Show();
			oSTREET.GoTop();
			while (!(bool)oSTREET.EoF)
			{
				RT.DoEvents();
				Fano = (uint)oSTREET.FIELDGET(PersonFields._fano);
				// The house number is trimmed and left-padded with spaces to six characters, e.g.
				// "12 " becomes "    12"; the other six fields are copied unchanged.
				nhousenos = RT.PadL(AllTrim((string)oSTREET.FIELDGET(PersonFields._fhousenum)), 6, " ");
				ncHSuffix = (string)oSTREET.FIELDGET(PersonFields._fhsuffix);
				ncStrDir = (string)oSTREET.FIELDGET(PersonFields._fstrdir);
				ncStreet = (string)oSTREET.FIELDGET(PersonFields._fstreet);
				ncStrType = (string)oSTREET.FIELDGET(PersonFields._fstrtype);
				ncStrPost = (string)oSTREET.FIELDGET(PersonFields._fstrpost);
				ncApt = (string)oSTREET.FIELDGET(PersonFields._fapt);
				// A STREET record with no MASTER match for its Fano is skipped silently but still
				// counted as processed.
				if (oMASTER.Seek(Fano, false, false))
				{
					oMASTER.FIELDPUT(PersonFields._fhousenum, nhousenos);
					oMASTER.FIELDPUT(PersonFields._fhsuffix, ncHSuffix);
					oMASTER.FIELDPUT(PersonFields._fstrdir, ncStrDir);
					oMASTER.FIELDPUT(PersonFields._fstreet, ncStreet);
					oMASTER.FIELDPUT(PersonFields._fstrtype, ncStrType);
					oMASTER.FIELDPUT(PersonFields._fstrpost, ncStrPost);
					oMASTER.FIELDPUT(PersonFields._fapt, ncApt);
				}
				oSTREET.Skip(1);
				RT.IVarPut(__Usual.ToObject(oStruWin.FxProcessed), "Buffer", RT.Str2(++loCounter, 7u));
				oStruWin.Advance(1);
			}

			oStruWin.DisplayMessage(1, "Closing and removing files");
			// Both tables are closed before their files are erased; true is returned on every
			// path.
			oSTREET.Close();
			oMASTER.Close();
			FErase(GLOcDATAPATH + "STREET.KSH");
			FErase(GLOcDATAPATH + "STREET.CDX");
			FErase(GLOcDATAPATH + "MAS.CDX");
			return true;
		}
	}
}
