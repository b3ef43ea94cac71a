/*
 * Opens and closes the shared data files that the program keeps in global fields, and records
 * whether every open succeeded. OpenAllGlobalFiles creates a new XUseFile for each file. On the
 * files that opened, it sets an index order or a branch flag; for those that did not, it records
 * the file name. CloseAllGlobalFiles closes the same files. A mode argument of 2 adds the two
 * system files, and 1 reopens the number file afterwards. Both methods return true regardless, so
 * callers read AllFilesOpen and UnOpenedFile for the outcome.
 */
using XSharp;
using XSharp.Internal;
using static ZipCodes.Functions;

public class XGlobalFiles : XBaseClass
{
	/// <summary>
	/// Passed as the last argument to every XUseFile created in this class, so all files open with
	/// the same mode value.
	/// </summary>
	private const int SharedMode = 7;

	/// <summary>
	/// True from the start; each failed open in OpenAllGlobalFiles clears it.
	/// </summary>
	protected bool lAllFilesOpen = true;
	/// <summary>
	/// Data file name of the most recent failed open; each later failure overwrites it, so if ZIP
	/// and SOC both fail it ends as the SOC name. Null until some open fails.
	/// </summary>
	protected string cUnOpenedFile;

	/// <summary>
	/// Reports false if any open in OpenAllGlobalFiles failed since construction, because that
	/// method clears the flag but never sets it.
	/// </summary>
	public virtual __Usual AllFilesOpen
	{
		get { return lAllFilesOpen; }
	}

	public virtual __Usual UnOpenedFile
	{
		get { return cUnOpenedFile; }
	}

	/// <summary>
	/// The attribute names the single optional parameter, which the body reads from args[0].
	/// </summary>
	[ClipperCallingConvention(new string[] { "nParAct" })]
	public virtual __Usual CloseAllGlobalFiles(params __Usual[] args)
	{
		// An empty or null argument list gives NIL, which Default turns into 0, a mode that
		// matches neither 1 nor 2.
		__Usual nParAct = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		XSharp.RT.Functions.Default(ref nParAct, 0);
		// The number file is closed in every mode, before the mode checks.
		if (GLOoIVNUMBER != null)
		{
			GLOoIVNUMBER.Close();
		}
		// Mode 2 also closes the two system files and sets their fields to null, matching mode 2
		// of OpenAllGlobalFiles, which creates them.
		if (__Usual.__InexactEquals(nParAct, 2))
		{
			if (GLOoIVSETSYS != null)
			{
				GLOoIVSETSYS.Close();
				GLOoIVSETSYS = null;
			}
			if (GLOoIVSYSTEM != null)
			{
				GLOoIVSYSTEM.Close();
				GLOoIVSYSTEM = null;
			}
		}
		else if (__Usual.__InexactEquals(nParAct, 1))
		{
			// Mode 1 replaces the just-closed number file with a new XUseFile. It passes false as
			// the third argument, where OpenAllGlobalFiles passes true.
			GLOoIVNUMBER = new XUseFile("IVNUMBER", " ", false, false, SharedMode);
		}
		// Some fields are set to null after closing, while others keep their closed object, so a
		// later null test on them gives different results.
		if (GLOoIVBRANCH != null)
		{
			GLOoIVBRANCH.Close();
			GLOoIVBRANCH = null;
		}
		if (GLOoIVCOUNTY != null)
		{
			GLOoIVCOUNTY.Close();
			GLOoIVCOUNTY = null;
		}
		if (ZipCodeFile != null)
		{
			ZipCodeFile.Close();
		}
		if (GLOoIVOPERID != null)
		{
			GLOoIVOPERID.Close();
		}
		if (GLOoIVCODES0 != null)
		{
			GLOoIVCODES0.Close();
		}
		if (GLOoIVMASTER != null)
		{
			GLOoIVMASTER.Close();
			GLOoIVMASTER = null;
		}
		if (GLOoIVMASTR2 != null)
		{
			GLOoIVMASTR2.Close();
			GLOoIVMASTR2 = null;
		}
		if (GLOoIVMASSUP != null)
		{
			GLOoIVMASSUP.Close();
			GLOoIVMASSUP = null;
		}
		if (GLOoIVGLACCT != null)
		{
			GLOoIVGLACCT.Close();
		}
		if (CommitteeCodeFile != null)
		{
			CommitteeCodeFile.Close();
		}
		if (PgyrFile != null)
		{
			PgyrFile.Close();
		}
		if (GLOoIVLOCKSH != null)
		{
			GLOoIVLOCKSH.Close();
		}
		if (PacKshFile != null)
		{
			PacKshFile.Close();
			PacKshFile = null;
		}
		if (OpenTransactionsFile != null)
		{
			OpenTransactionsFile.Close();
		}
		if (WorkOpenFile != null)
		{
			WorkOpenFile.Close();
		}
		if (VoucherOpenFile != null)
		{
			VoucherOpenFile.Close();
		}
		if (GeneralOpenFile != null)
		{
			GeneralOpenFile.Close();
		}
		if (GLOoIVBATCH != null)
		{
			GLOoIVBATCH.Close();
		}
		if (GLOoIVSOCIAL != null)
		{
			GLOoIVSOCIAL.Close();
		}
		if (LetterWorkFile != null)
		{
			LetterWorkFile.Close();
		}
		// Returns true whatever was open or closed.
		return true;
	}

	[ClipperCallingConvention(new string[] { "nParact" })]
	public virtual __Usual OpenAllGlobalFiles(params __Usual[] args)
	{
		__Usual nParact = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		XSharp.RT.Functions.Default(ref nParact, 0);
		// Mode 2 opens the system files first; in other modes an existing number file is closed
		// here before it is replaced below.
		if (__Usual.__InexactEquals(nParact, 2))
		{
			GLOoIVSYSTEM = new XIvSystem(GLOcDATAPATH, true);
			if (!(bool)GLOoIVSYSTEM.Used)
			{
				lAllFilesOpen = false;
				cUnOpenedFile = (string)GLOoIVSYSTEM.DatFileName;
			}
			GLOoIVSETSYS = new XUseFile("IVSETSYS", " ", true, false, SharedMode);
			if (!(bool)GLOoIVSETSYS.Used)
			{
				lAllFilesOpen = false;
				cUnOpenedFile = (string)GLOoIVSETSYS.DatFileName;
			}
		}
		else if (GLOoIVNUMBER != null)
		{
			GLOoIVNUMBER.Close();
		}

		// The number file is created again in every mode.
		GLOoIVNUMBER = new XUseFile("IVNUMBER", " ", true, false, SharedMode);
		if (!(bool)GLOoIVNUMBER.Used)
		{
			lAllFilesOpen = false;
			cUnOpenedFile = (string)GLOoIVNUMBER.DatFileName;
		}
		GLOoIVBRANCH = new XUseFile("IVBRANCH", " ", true, false, SharedMode);
		if (!(bool)GLOoIVBRANCH.Used)
		{
			lAllFilesOpen = false;
			cUnOpenedFile = (string)GLOoIVBRANCH.DatFileName;
		}
		// From here each file passes a name as its second argument, where IVNUMBER and IVBRANCH
		// pass a single space.
		GLOoIVCOUNTY = new XUseFile("COUNTY", "COUNTY", true, false, SharedMode);
		if (!(bool)GLOoIVCOUNTY.Used)
		{
			lAllFilesOpen = false;
			cUnOpenedFile = (string)GLOoIVCOUNTY.DatFileName;
		}
		ZipCodeFile = new XUseFile("ZIP", "ZIP", true, false, SharedMode);
		if (!(bool)ZipCodeFile.Used)
		{
			lAllFilesOpen = false;
			cUnOpenedFile = (string)ZipCodeFile.DatFileName;
		}
		GLOoIVOPERID = new XUseFile("IVOPERID", "IVOPERID", true, false, SharedMode);
		if (!(bool)GLOoIVOPERID.Used)
		{
			lAllFilesOpen = false;
			cUnOpenedFile = (string)GLOoIVOPERID.DatFileName;
		}
		GLOoIVCODES0 = new XUseFile("COM", "COM", true, false, SharedMode);
		if (!(bool)GLOoIVCODES0.Used)
		{
			lAllFilesOpen = false;
			cUnOpenedFile = (string)GLOoIVCODES0.DatFileName;
		}
		GLOoIVMASTER = new XUseFile("MASTER", "MASTER", true, false, SharedMode);
		if (!(bool)GLOoIVMASTER.Used)
		{
			lAllFilesOpen = false;
			cUnOpenedFile = (string)GLOoIVMASTER.DatFileName;
		}
		else
		{
			// Orders are set only on the success branch; a file that failed to open is left as
			// constructed.
			GLOoIVMASTER.SetOrder("FILE");
		}
		GLOoIVMASTR2 = new XUseFile("MASTR2", "MASTR2", true, false, SharedMode);
		if (!(bool)GLOoIVMASTR2.Used)
		{
			lAllFilesOpen = false;
			cUnOpenedFile = (string)GLOoIVMASTR2.DatFileName;
		}
		else
		{
			GLOoIVMASTR2.SetOrder("FILE");
		}
		GLOoIVMASSUP = new XUseFile("MASSUP", "MASSUP", true, false, SharedMode);
		if (!(bool)GLOoIVMASSUP.Used)
		{
			lAllFilesOpen = false;
			cUnOpenedFile = (string)GLOoIVMASSUP.DatFileName;
		}
		else
		{
			GLOoIVMASSUP.SetOrder("FILE");
		}
		GLOoIVGLACCT = new XUseFile("GLA", "GLA", true, false, SharedMode);
		if (!(bool)GLOoIVGLACCT.Used)
		{
			lAllFilesOpen = false;
			cUnOpenedFile = (string)GLOoIVGLACCT.DatFileName;
		}
		else
		{
			// BranchOnly is set on the GLA file only when it opened.
			GLOoIVGLACCT.BranchOnly = true;
		}
		GLOoIVLOCKSH = new XUseFile("LOC", "LOC", true, false, SharedMode);
		if (!(bool)GLOoIVLOCKSH.Used)
		{
			lAllFilesOpen = false;
			cUnOpenedFile = (string)GLOoIVLOCKSH.DatFileName;
			// GLOlLOCATION is true only when LOC opened and holds at least one record; a failed
			// open or an empty file both leave it false.
			GLOlLOCATION = false;
		}
		else
		{
			GLOlLOCATION = GLOoIVLOCKSH.RecCount > 0;
		}
		PacKshFile = new XUseFile("PCT", "PCT", true, false, SharedMode);
		if (!(bool)PacKshFile.Used)
		{
			lAllFilesOpen = false;
			cUnOpenedFile = (string)PacKshFile.DatFileName;
		}
		CommitteeCodeFile = new XUseFile("CPG", "CPG", true, false, SharedMode);
		if (!(bool)CommitteeCodeFile.Used)
		{
			lAllFilesOpen = false;
			cUnOpenedFile = (string)CommitteeCodeFile.DatFileName;
		}
		else
		{
			CommitteeCodeFile.BranchOnly = true;
		}
		// Opens the same CPG file as CommitteeCodeFile, but as a separate object that does not get
		// BranchOnly.
		PgyrFile = new XUseFile("CPG", "CPG", true, false, SharedMode);
		if (!(bool)PgyrFile.Used)
		{
			lAllFilesOpen = false;
			cUnOpenedFile = (string)PgyrFile.DatFileName;
		}
		OpenTransactionsFile = new XUseFile("ROPN", "ROPN", true, false, SharedMode);
		if (!(bool)OpenTransactionsFile.Used)
		{
			lAllFilesOpen = false;
			cUnOpenedFile = (string)OpenTransactionsFile.DatFileName;
		}
		else
		{
			OpenTransactionsFile.SetOrder("FILE");
		}
		VoucherOpenFile = new XUseFile("VOPN", "VOPN", true, false, SharedMode);
		if (!(bool)VoucherOpenFile.Used)
		{
			lAllFilesOpen = false;
			cUnOpenedFile = (string)VoucherOpenFile.DatFileName;
		}
		else
		{
			VoucherOpenFile.SetOrder("FILE");
		}
		WorkOpenFile = new XUseFile("WOPN", "WOPN", true, false, SharedMode);
		if (!(bool)WorkOpenFile.Used)
		{
			lAllFilesOpen = false;
			cUnOpenedFile = (string)WorkOpenFile.DatFileName;
		}
		else
		{
			WorkOpenFile.SetOrder("FILE");
		}
		GeneralOpenFile = new XUseFile("GOPN", "GOPN", true, false, SharedMode);
		if (!(bool)GeneralOpenFile.Used)
		{
			lAllFilesOpen = false;
			cUnOpenedFile = (string)GeneralOpenFile.DatFileName;
		}
		else
		{
			GeneralOpenFile.SetOrder("FILE");
		}
		GLOoIVBATCH = new XUseFile("BATCH", "BATCH", true, false, SharedMode);
		if (!(bool)GLOoIVBATCH.Used)
		{
			lAllFilesOpen = false;
			cUnOpenedFile = (string)GLOoIVBATCH.DatFileName;
		}
		else
		{
			// The batch file is given the BATCH order rather than FILE.
			GLOoIVBATCH.SetOrder("BATCH");
		}
		GLOoIVSOCIAL = new XUseFile("SOC", "SOC", true, false, SharedMode);
		if (!(bool)GLOoIVSOCIAL.Used)
		{
			lAllFilesOpen = false;
			cUnOpenedFile = (string)GLOoIVSOCIAL.DatFileName;
		}
		else
		{
			GLOoIVSOCIAL.SetOrder("FILE");
		}
		// Always true; failures show only through AllFilesOpen and UnOpenedFile.
		return true;
	}
}
