/*
 * Produces the output of a finished file search from the option tabs' settings, branching on the
 * one-letter output code in cOutPut. It can first cut the working file down to a sample and
 * reindex the temp files. It then sorts the file and can write a map file. Finally it either shows
 * a browse grid, writes a merge or USPS file, runs special output, or builds a print window for
 * labels, walk lists or reports. The print windows are configured through late-bound IVarPut and
 * Send calls, printed, destroyed and, for on-screen output, shown in a DisplayReportWindow.
 */
using System;
using System.Collections.Generic;
using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;

public partial class FileSearch : XDataWindow
{
	/// <summary>
	/// Returns false when lAbortSearch is set after sampling, sorting and mapping, and true
	/// otherwise, including when the printer object is not valid.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual SOutput(params __Usual[] x)
	{
		// Report number 200 is used for the print window and for XGetReportPtfFile when the report
		// is displayed, so the two stay in step.
		nReportNo = 200;
		// Sampling runs before sorting, so only the sampled records are sorted and output.
		if (IVarGet(__Usual.ToObject(oTPTABSEARCH.SampleCBX), "Checked") == true)
		{
			int nSampleSize;
			bool lMs, lZ;
			nSampleSize = (int)IVarGet(__Usual.ToObject(oTPTABSEARCH.SampleSizeSLE), "Buffer");
			// Instr tests whether cOutPut occurs within "MS", so both "M" and "S" select the
			// letter work file.
			lMs = Instr(cOutPut, "MS");
			if (lMs)
			{
				// Letter work and postal files are sampled on FILENUM, the search file on SANO.
				XCreateSample(GLOoIVLETWRK, FormFieldSymbols._filenum, nSampleSize, oDCFxProgress);
			}
			else
			{
				lZ = cOutPut == "Z";
				if (lZ)
				{
					XCreateSample(uspsFile, FormFieldSymbols._filenum, nSampleSize, oDCFxProgress);
				}
				else
				{
					XCreateSample(oIvSeaxxx, FormFieldSymbols._sano, nSampleSize, oDCFxProgress);
				}
			}

			// The temp indexes are rebuilt after sampling, before the sort below uses them.
			this.ReindexTemps(false);
		}

		if (!Empty(cOutPut))
		{
			oDCFxProgress.Buffer = "Sorting";

			bool lMs, lZ;
			lMs = Instr(cOutPut, "MS");
			if (lMs)
			{
				// The order name comes from cSIndex through XLetOrdName for the letter work file
				// and through XSeaOrdname for the postal and search files.
				this.TemFileSort(GLOoIVLETWRK, XLetOrdName(cSIndex));
			}
			else
			{
				lZ = cOutPut == "Z";
				if (lZ)
				{
					this.TemFileSort(uspsFile, XSeaOrdname(cSIndex));
				}
				else
				{
					this.TemFileSort(oIvSeaxxx, XSeaOrdname(cSIndex));
				}
			}

			if (IVarGet(__Usual.ToObject(oTPTABOUTPUT.MapFileCBX), "Checked") == true)
			{
				oCCPBCancelAbort.Caption = "Generating Map File";
				XUseFile oUse;
				// The map source is the letter work file for "M" and "S", the postal file for "Z",
				// and the search file for every other output.
				if (Instr(cOutPut, "MS"))
					oUse = GLOoIVLETWRK;
				else if (cOutPut == "Z")
					oUse = uspsFile;
				else
					oUse = oIvSeaxxx;
				// XMapfile reads the letter work file's FILENUM only for "M", so "S" is passed as "M".
				XMapfile(cOutPut == "S" ? "M" : cOutPut, oUse,
					(string)IVarGet(__Usual.ToObject(oTPTABOUTPUT.MapFileSLE), "Buffer"),
					(string)IVarGet(__Usual.ToObject(oTPTABSEARCH.AddressCMB), "Value"), true, oDCPrintBar);
			}
		}

		// The abort flag is checked only after sampling, sorting and mapping have run, so a stop
		// request skips every output branch.
		if (lAbortSearch)
		{
			return false;
		}
		else
		{
			if (cOutPut != "N")
			{
				oCCPBCancelAbort.Caption = "Stop Report";
			}
			bool lLabels = false;
			if (cOutPut == "B")
			{
				oDCFxProgress.Buffer = "Generating Report";
				// Files under 4000 records go into the in-memory grid; at 4000 or more the
				// database-backed grid over browseFile is used. For example, 3999 records give
				// BuildGrid and 4000 give BuildDbGrid.
				if (oIvSeaxxx.RecCount < 4000)
				{
					this.BuildGrid();
					this.ShowBrowser();
				}
				else
				{
					this.BuildDbGrid();
					this.ShowDbBrowser(browseFile);
				}

			}
			else if (cOutPut == "L")
			{
				oDCFxProgress.Buffer = "Generating Labels";
				lStartPrn = true;
				// Output goes to the display unless Print Only is checked, in which case it is
				// sent to the printer.
				this.sOutDevice = (IVarGet(__Usual.ToObject(oTPTABOUTPUT.PrintOnlyCBX), "Checked") != true) ? FormFieldSymbols._display : FormFieldSymbols._print;
				this.oPrintWindow = new LabelPrint(this, "File Search", sOutDevice, nReportNo, 1, 1);
				// lLabels holds the print window's IsValid result and decides, further down,
				// whether printing runs at all.
				lLabels = (bool)Send(this.oPrintWindow, "IsValid");

			}
			else if (cOutPut == "S")
			{
				oDCFxProgress.Buffer = "Generating Special Output: " + IVarGet(__Usual.ToObject(oTPTABOUTPUT.SpecialOutputCMB), "Buffer");
				this.SpecialOutput();

			}
			else if (cOutPut == "G")
			{
				this.BuildGroupGrid();
				this.ShowBrowser("GROUP");
			}
			else if (Instr(cOutPut, "MZ"))
			{
				if (cOutPut == "M")
				{
					oDCFxProgress.Buffer = "Generating Merge File";
					string cFileType;
					cFileType = (string)IVarGet(__Usual.ToObject(oTPTABOUTPUT.FileTypeSLE), "Value");
					// Only file type "C" takes suffixes: with notes and history both on it becomes
					// "CNH", with history alone "CH".
					if (cFileType == "C")
					{
						if (oTPTABOUTPUT.AppendNotes == true)
						{
							cFileType += "N";
						}

						if (IVarGet(__Usual.ToObject(oTPTABOUTPUT.HistoryCBX), "Checked") == true)
						{
							cFileType += "H";
						}

					}

					XMergeOut("M", cFileType, GLOoIVLETWRK, (string)IVarGet(__Usual.ToObject(oTPTABOUTPUT.FileNameSLE), "Buffer"), true, oDCPrintBar);
				}
				else
				{
					oDCFxProgress.Buffer = "Generating USPS Output";
					XMergeOut("Z", (string)IVarGet(__Usual.ToObject(oTPTABOUTPUT.FileTypeSLE), "Value"), uspsFile,
						(string)IVarGet(__Usual.ToObject(oTPTABOUTPUT.FileNameSLE), "Buffer"), true, oDCPrintBar);
				}

			}
			else if (cOutPut == "W")
			{
				// Alter GLOoIVOPERID for Walkcounter
				GLOoIVOPERID.GoTo(GLOnUSERRECN);
				string cField;
				// The first three characters of the operator's params field are kept, then the
				// font code and the max-election count as a two-character field (5 becomes " 5")
				// are inserted, then the rest from position 7 is appended.
				cField = SubStr3((string)GLOoIVOPERID.FIELDGET(FormFieldSymbols._f43params), 1, 3);
				cField = (string)((__Usual)cField + IVarGet(__Usual.ToObject(oTPTABOUTPUT.FontCMB), "Value") + Str2((__Float)IVarGet(__Usual.ToObject(oTPTABOUTPUT.MaxElectSLE), "Buffer"), 2));
				cField += SubStr2((string)GLOoIVOPERID.FIELDGET(FormFieldSymbols._f43params), 7);
				// The operator record is locked before the write and committed and unlocked right
				// after, so the change is saved before the walk list is built.
				GLOoIVOPERID.RecLock();
				GLOoIVOPERID.FIELDPUT(FormFieldSymbols._f43params, cField);
				GLOoIVOPERID.RecUnLockCommit();
				oDCFxProgress.Buffer = "Generating Walk List";
				lStartPrn = true;
				this.sOutDevice = (IVarGet(__Usual.ToObject(oTPTABOUTPUT.PrintOnlyCBX), "Checked") != true) ? FormFieldSymbols._display : FormFieldSymbols._print;
				this.WalkListAssigns();

				//utility var set to some basic print values
				int nElectCodeLen;
				// Turning on phone numbers or voter IDs lowers the election-column threshold from
				// 17 to 13.
				if ((bool)IVarGet(__Usual.ToObject(oTPTABOUTPUT.PhoneNumbersCBX), "Checked") || (bool)IVarGet(__Usual.ToObject(oTPTABOUTPUT.VoterIDCBX), "Checked"))
				{
					nElectCodeLen = 13;
				}
				else
				{
					nElectCodeLen = 17;
				}
				// Orientation 2 is chosen when nElectLen reaches the threshold. For example, 15
				// elections give 2 with phone numbers on (15 >= 13) and 1 with both boxes off (15
				// < 17).
				this.nPrintOrientation = (nElectLen >= nElectCodeLen) ? 2 : 1;
				this.oPrintWindow = new WalkListPrint(this, "WalkList", sOutDevice, nReportNo, nPrintOrientation);
				IVarPut(oPrintWindow, "ElectLen", nElectLen);
				IVarPut(oPrintWindow, "ElectCodes", aElectCode);
				// ElectMax is capped at the number of elections available; a max of 20 with 12
				// elections gives 12.
				IVarPut(oPrintWindow, "ElectMax", Min((__Usual)nElectLen, IVarGet(__Usual.ToObject(oTPTABOUTPUT.MaxElectSLE), "Buffer")));
				IVarPut(oPrintWindow, "PhoneNumbers", IVarGet(__Usual.ToObject(oTPTABOUTPUT.PhoneNumbersCBX), "Checked"));
				lLabels = (bool)Send(this.oPrintWindow, "IsValid");
			}
			else if (cOutPut == "P")
			{
				oDCFxProgress.Buffer = "Generating Report";
				lStartPrn = true;
				this.sOutDevice = (IVarGet(__Usual.ToObject(oTPTABOUTPUT.PrintOnlyCBX), "Checked") != true) ? FormFieldSymbols._display : FormFieldSymbols._print;
				// The fourth argument is 2 when vote history is checked and 1 otherwise.
				this.oPrintWindow = new SearchPrint(this, "File Search", this.sOutDevice, nReportNo, (IVarGet(__Usual.ToObject(oTPTABOUTPUT.VoteWHistCBX), "Checked") != true) ? 1 : 2, (cOutPut == "B"));
				lLabels = (bool)Send(this.oPrintWindow, "IsValid");
			}

			// Instr tests whether cOutPut occurs within "PWL", so this block runs for the print
			// outputs "P", "W" and "L".
			if (Instr(cOutPut, "PWL"))
			{
				if (lLabels)
				{
					if (cOutPut == "L")
					{
						// Labels read the search file only, and their layout is set from the label
						// size, spacing and offset fields.
						Send(oPrintWindow, "InitValues", oIvSeaxxx, "S", oDCFxProgress, oDCPrintBar);
						IVarPut(oPrintWindow, "LHeight", IVarGet(__Usual.ToObject(oTPTABOUTPUT.LHeightSLE), "Buffer"));
						IVarPut(oPrintWindow, "LWidth", IVarGet(__Usual.ToObject(oTPTABOUTPUT.LWidthSLE), "Buffer"));
						IVarPut(oPrintWindow, "LSpaces", IVarGet(__Usual.ToObject(oTPTABOUTPUT.LSpacesSLE), "Buffer"));
						IVarPut(oPrintWindow, "LLines", IVarGet(__Usual.ToObject(oTPTABOUTPUT.LLinesSLE), "Buffer"));
						IVarPut(oPrintWindow, "LAcross", IVarGet(__Usual.ToObject(oTPTABOUTPUT.LAcrossSLE), "Buffer"));
						IVarPut(oPrintWindow, "LOffset", IVarGet(__Usual.ToObject(oTPTABOUTPUT.LLOffsetSLE), "Buffer"));
						IVarPut(oPrintWindow, "TOffset", IVarGet(__Usual.ToObject(oTPTABOUTPUT.LTOffsetSLE), "Buffer"));
						IVarPut(oPrintWindow, "LRows", IVarGet(__Usual.ToObject(oTPTABOUTPUT.LRowsSLE), "Buffer"));
					}
					else if (cOutPut == "W")
					{
						// Walk lists also receive the master file, the search index and the
						// district fields from the main tab.
						Send(oPrintWindow, "InitValues", oIvSeaxxx, "S", oIvMaster, oDCFxProgress, oDCPrintBar);
						IVarPut(oPrintWindow, "VoteWHist", IVarGet(__Usual.ToObject(oTPTABOUTPUT.VoteWHistCBX), "Checked"));
						IVarPut(oPrintWindow, "StreetBreak", IVarGet(__Usual.ToObject(oTPTABOUTPUT.StreetBreakCBX), "Checked"));
						IVarPut(oPrintWindow, "VoterID", IVarGet(__Usual.ToObject(oTPTABOUTPUT.VoterIDCBX), "Checked"));
						IVarPut(oPrintWindow, "LongForm", IVarGet(__Usual.ToObject(oTPTABOUTPUT.LongFormCBX), "Checked"));
						IVarPut(oPrintWindow, "SurveyForm", IVarGet(__Usual.ToObject(oTPTABOUTPUT.SurveyFormCBX), "Checked"));
						IVarPut(oPrintWindow, "MunTwp", IVarGet(__Usual.ToObject(oTPTABMAIN2.MunTwp1SLE), "Buffer"));
						IVarPut(oPrintWindow, "Ward", IVarGet(__Usual.ToObject(oTPTABMAIN2.Ward1SLE), "Buffer"));
						IVarPut(oPrintWindow, "Precinct", IVarGet(__Usual.ToObject(oTPTABMAIN2.Precinct1SLE), "Buffer"));
						IVarPut(oPrintWindow, "SIndex", cSIndex);
						IVarPut(oPrintWindow, "FontNum", (IVarGet(__Usual.ToObject(oTPTABOUTPUT.FontCMB), "Value") != "A") ? 21 : 32);
						IVarPut(oPrintWindow, "NameStyle", Val((string)IVarGet(__Usual.ToObject(oTPTABSEARCH.NStyleCMB), "VALUE")));
					}
					else
					{
						// Reports receive the parameter file, key string, first value and index,
						// then InitSrchValues sets up the search-specific values.
						Send(oPrintWindow, "InitValues", oIvSeaxxx, oIvParxxx, "S",
							cKeyStr, cFirst, cSIndex, oDCFxProgress,
							oDCPrintBar);
						Send(oPrintWindow, "InitSrchValues");
					}

					// The print window is destroyed right after printing; the displayed report is
					// read back from the report file named by nReportNo rather than from the
					// window.
					Send(oPrintWindow, "StartPrinting", true);
					Send(oPrintWindow, "Destroy");

					// LastPage comes from nLastPage, which the viewer uses as the report's page
					// count.
					if (this.sOutDevice == FormFieldSymbols._display)
					{
						this.oDisplayReportWindow = new DisplayReportWindow(this.Owner);
						IVarPut(oDisplayReportWindow, "RepFileName", XGetReportPtfFile(nReportNo));
						IVarPut(oDisplayReportWindow, "Orientation", nPrintOrientation);
						IVarPut(oDisplayReportWindow, "LastPage", nLastPage);
						Send(oDisplayReportWindow, "Show");
					}

				}
				else
				{
					// An invalid print window skips printing and reports the failure under this
					// window's caption.
					XNotValidPrinterObject((string)this.Caption);
				}

				// lStartPrn is cleared on both the valid and invalid paths, so it is only true
				// while a print window is being set up and run.
				lStartPrn = false;
			}
			return true;
		}
	}
}
