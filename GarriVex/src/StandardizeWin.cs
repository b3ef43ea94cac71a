/*
 * Two dialog windows that work on street addresses. StandardizeWin walks every record of the
 * MASTER table and then the MASTR2 table. For each record it runs the prefix, two address lines
 * and city through the ZipCodes helper fixers, writes back only the fields that change, and logs
 * each changed record as a before/after row in addrfix.csv under the temp path. Progress counters
 * and a progress bar are shown during the run, and an abort flag is checked once per record.
 * AddrSepWindow splits one typed address through XSepCity and SepAddr and shows each part in its
 * own label.
 */
using System.ComponentModel;
using System.Diagnostics;
using XSharp;
using VO;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;
using Helpers = ZipCodes.Functions;

public partial class StandardizeWin : XDialogWindow
{
	protected PushButton oCCPBStart;
	protected PushButton oCCPBCancelAbort;
	protected XProgressBar oDCPrintBar;
	protected RichEdit oDCRichEdit1;
	protected XFixedText oDCMasterCheckedFx;
	protected XFixedText oDCMasterFixedFx;
	protected XFixedText oDCFxMasterFixed;
	protected XFixedText oDCFxMasterChecked;
	protected XFixedText oDCMasterFx;
	protected XFixedText Master2FixedCountLabel;
	protected XFixedText oDCFxMastr2Checked;
	protected XFixedText oDCMastr2Fx;
	protected XFixedText oDCMastr2CheckedFx;
	protected XFixedText Master2FixedLabel;

	/// <summary>
	/// Argument 0 shows the progress bar and counter labels and disables Start while a run is in
	/// progress. Any other value hides them and enables Start, and that includes the NIL used when
	/// no argument is passed. PBStart calls it with 0 and XPreShow calls it with 1.
	/// </summary>
	public virtual __Usual EnableDisableControls(params __Usual[] x)
	{
		__Usual nParAct = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;

		if (nParAct == 0)
		{
			oDCPrintBar.Show();
			oDCMasterCheckedFx.Show();
			oDCMasterFixedFx.Show();
			oDCFxMasterFixed.Show();
			oDCFxMasterChecked.Show();
			oDCMasterFx.Show();
			Master2FixedCountLabel.Show();
			oDCFxMastr2Checked.Show();
			oDCMastr2Fx.Show();
			oDCMastr2CheckedFx.Show();
			Master2FixedLabel.Show();
			oCCPBStart.Disable();
		}
		else
		{
			oDCPrintBar.Hide();
			oDCMasterCheckedFx.Hide();
			oDCMasterFixedFx.Hide();
			oDCFxMasterFixed.Hide();
			oDCFxMasterChecked.Hide();
			oDCMasterFx.Hide();
			Master2FixedCountLabel.Hide();
			oDCFxMastr2Checked.Hide();
			oDCMastr2Fx.Hide();
			oDCMastr2CheckedFx.Hide();
			Master2FixedLabel.Hide();
			oCCPBStart.Enable();
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// The CSV columns are FANO, then an R/F pair each for prefix, address 1, address 2 and city,
	/// which gives nine fields. An unchanged field writes empty separators, so every row keeps nine
	/// columns. For example, record 123 with only its city changed is written as 123,,,,,,,Old,New.
	/// </summary>
	public virtual __Usual PBStart(params __Usual[] x)
	{
		string cFPref = "";
		string cAddr1 = "";
		string cAddr2 = "";
		string cCity = "";
		string cLFix = "";
		string cAddrFix = "";
		string cAddr2Fix = "";
		string cCity2 = "";
		string cFixFile = "";
		int nChecked = 0;
		int nFix = 0;
		int nChecked2 = 0;
		int nFix2 = 0;
		System.IntPtr hCSV;
		XUseFile oMASTER;
		XUseFile oMASTR2;

		// Shows the progress widgets and disables Start for the whole run.
		this.EnableDisableControls(0);

		cFixFile = Helpers.GLOcTEMPPATH + "addrfix.csv";
		// The file is created fresh on every run, and the header row is written first.
		hCSV = Core.FCreate(cFixFile);
		Core.FWrite(hCSV, "FANO,RPref,FPref,RAddr1,FAddr1,RAddr2,FAddr2,RCity,FCity\r\n");

		oMASTER = new XUseFile("MASTER", "MASTER", true, false, 7);		// Prepare Master Table
		oMASTR2 = new XUseFile("MASTR2", "MASTR2", true, false, 7);

		// The bar is sized to this table's record count, so each record advances it by one.
		oDCPrintBar.InitShow(oMASTER.RecCount);
		nChecked = 0;
		nFix = 0;
		oMASTER.GoTop();
		while (!(bool)oMASTER.EoF)
		{
			// Pending window messages are processed on every record so the display keeps updating.
			// The abort flag is tested right after, so a stop is seen before the next record is
			// read.
			RT.DoEvents();

			if (lAbortWindow)
			{
				break;
			}
			// Transform's picture string formats the counter with thousands separators, up to
			// seven digits.
			oDCFxMasterChecked.Buffer = RT.Transform(++nChecked, "9,999,999");
			// Values are trimmed before they are fixed and compared. A field that differs from its
			// fix only by outer spaces is left as it is.
			cFPref = Core.AllTrim((string)oMASTER.FIELDGET("FPREF"));
			cAddr1 = Core.AllTrim((string)oMASTER.FIELDGET("FADDR1"));
			cAddr2 = Core.AllTrim((string)oMASTER.FIELDGET("FADDR2"));
			cCity = Core.AllTrim((string)oMASTER.FIELDGET("FCITY"));
			cLFix = Helpers.XFixPrefix(cFPref);
			cAddrFix = Helpers.XFixAddr(cAddr1);
			cAddr2Fix = Helpers.XFixAddr(cAddr2);
			cCity2 = Helpers.XFixCity(cCity);

			// A record is locked and logged only when at least one of the four fixed values
			// differs from its trimmed original.
			if (cFPref != cLFix || cAddr1 != cAddrFix || cAddr2 != cAddr2Fix || cCity != cCity2)
			{
				oMASTER.RecLock();
				if (cFPref != cLFix)
				{
					oMASTER.FIELDPUT("FPREF", cLFix);
					// Str2 pads FANO to seven characters and LTrim removes the leading padding.
					// Each branch ends with a comma so the next pair lines up in the row.
					Core.FWrite(hCSV, Core.LTrim(RT.Str2((__Float)oMASTER.FIELDGET("FANO"), 7)) + "," + Helpers.CommaStr(cFPref) + "," + Helpers.CommaStr(cLFix) + ",");
				}
				else
				{
					Core.FWrite(hCSV, Core.LTrim(RT.Str2((__Float)oMASTER.FIELDGET("FANO"), 7)) + ",,,");
				}
				if (cAddr1 != cAddrFix)
				{
					oMASTER.FIELDPUT("FADDR1", cAddrFix);
					Core.FWrite(hCSV, Helpers.CommaStr(cAddr1) + "," + Helpers.CommaStr(cAddrFix) + ",");
				}
				else
				{
					Core.FWrite(hCSV, ",,");
				}
				if (cAddr2 != cAddr2Fix)
				{
					oMASTER.FIELDPUT("FADDR2", cAddr2Fix);
					Core.FWrite(hCSV, Helpers.CommaStr(cAddr2) + "," + Helpers.CommaStr(cAddr2Fix) + ",");
				}
				else
				{
					Core.FWrite(hCSV, ",,");
				}
				if (cCity != cCity2)
				{
					oMASTER.FIELDPUT("FCITY", cCity2);
					// The city pair is the last column, so no trailing comma follows it. The
					// unchanged case writes one comma, which gives the same two empty fields.
					Core.FWrite(hCSV, Helpers.CommaStr(cCity) + "," + Helpers.CommaStr(cCity2));
				}
				else
				{
					Core.FWrite(hCSV, ",");
				}
				Core.FWrite(hCSV, "\r\n");

				// XReplDT runs after every FIELDPUT and before RecUnLock, so it happens while the
				// record is still locked.
				oMASTER.XReplDT();
				oMASTER.RecUnLock();
				oDCFxMasterFixed.Buffer = RT.Transform(++nFix, "9,999,999");
			}
			oDCPrintBar.Advance(1);

			oMASTER.Skip(1);
		}
		// An abort during MASTER skips MASTR2 entirely, and its counters stay at zero.
		if (!lAbortWindow)
		{
			oDCPrintBar.InitShow(oMASTR2.RecCount);
			nChecked2 = 0;
			nFix2 = 0;
			while (!(bool)oMASTR2.EoF)
			{
				RT.DoEvents();
				if (lAbortWindow)
				{
					break;
				}

				oDCFxMastr2Checked.Buffer = RT.Transform(++nChecked2, "9,999,999");

				cFPref = Core.AllTrim((string)oMASTR2.FIELDGET("FPREF"));
				cAddr1 = Core.AllTrim((string)oMASTR2.FIELDGET("FADDR1"));
				cAddr2 = Core.AllTrim((string)oMASTR2.FIELDGET("FADDR2"));
				cCity = Core.AllTrim((string)oMASTR2.FIELDGET("FCITY"));
				cLFix = Helpers.XFixPrefix(cFPref);
				cAddrFix = Helpers.XFixAddr(cAddr1);
				cAddr2Fix = Helpers.XFixAddr(cAddr2);
				cCity2 = Helpers.XFixCity(cCity);

				if (cFPref != cLFix || cAddr1 != cAddrFix || cAddr2 != cAddr2Fix || cCity != cCity2)
				{
					// Same per-field rule and nine-column row layout as in the MASTER loop above.
					oMASTR2.RecLock();
					if (cFPref != cLFix)
					{
						oMASTR2.FIELDPUT("FPREF", cLFix);
						Core.FWrite(hCSV, Core.LTrim(RT.Str2((__Float)oMASTR2.FIELDGET("FANO"), 7)) + "," + Helpers.CommaStr(cFPref) + "," + Helpers.CommaStr(cLFix) + ",");
					}
					else
					{
						Core.FWrite(hCSV, Core.LTrim(RT.Str2((__Float)oMASTR2.FIELDGET("FANO"), 7)) + ",,,");
					}

					if (cAddr1 != cAddrFix)
					{
						oMASTR2.FIELDPUT("FADDR1", cAddrFix);
						Core.FWrite(hCSV, Helpers.CommaStr(cAddr1) + "," + Helpers.CommaStr(cAddrFix) + ",");
					}
					else
					{
						Core.FWrite(hCSV, ",,");
					}

					if (cAddr2 != cAddr2Fix)
					{
						oMASTR2.FIELDPUT("FADDR2", cAddr2Fix);
						Core.FWrite(hCSV, Helpers.CommaStr(cAddr2) + "," + Helpers.CommaStr(cAddr2Fix) + ",");
					}
					else
					{
						Core.FWrite(hCSV, ",,");
					}

					if (cCity != cCity2)
					{
						oMASTR2.FIELDPUT("FCITY", cCity2);
						Core.FWrite(hCSV, Helpers.CommaStr(cCity) + "," + Helpers.CommaStr(cCity2));
					}
					else
					{
						Core.FWrite(hCSV, ",");
					}
					Core.FWrite(hCSV, "\r\n");

					oMASTR2.XReplDT();
					oMASTR2.RecUnLock();

					Master2FixedCountLabel.Buffer = RT.Transform(++nFix2, "9,999,999");
				}

				oDCPrintBar.Advance(1);

				oMASTR2.Skip(1);
			}
		}

		// Both tables and the CSV handle are closed whether the run finished or was aborted.
		oMASTER.Close();
		oMASTR2.Close();
		Core.FClose(hCSV);
		oCCPBStart.Enable();

		if (!lAbortWindow)
		{
			// The offer to open the log appears only on a completed run that changed at least one
			// record in either table.
			if (Core.File(cFixFile) && (nFix + nFix2) > 0)
			{
				if (Helpers.YesNoBox("The changes have been saved in " + cFixFile + ".  Would you like to view it?", "View Changes"))
				{
					try
					{
						// The shell opens the CSV with its associated program. A Win32Exception,
						// such as when no program is associated, is ignored, so the dialog stays
						// usable.
						Process.Start(new ProcessStartInfo(Core.AllTrim(cFixFile)) { UseShellExecute = true, Verb = "Open" });
					}
					catch (Win32Exception)
					{
					}
				}
			}
		}

		return __Usual._NIL;
	}

	/// <summary>
	/// Loads the RTF description into the rich edit and hides the progress widgets before the first
	/// run. Returning true lets the window be shown.
	/// </summary>
	public override __Usual XPreShow(params __Usual[] x)
	{
		string cmsg = "";

		cmsg = @"{\rtf1\ansi\ansicpg1252\deff0\deflang1033{\fonttbl{\f0\fnil\fcharset0 Arial;}}";
		cmsg += @"{\colortbl ;\red255\green0\blue0;}";
		cmsg += @"{\*\generator Msftedit 5.41.21.2510;}\viewkind4\uc1\pard\sa200\sl276\slmult1\fs20 This program reformats addresses to the \ldblquote Postal  standard\rdblquote\par";
		// The \cf1 code picks the red entry from the colour table above. It highlights the
		// standardized form in each example line.
		cmsg += @"\pard\sa200\sl276\slmult1\qc\b 1234 East Main Street, Suite 200 \line\b0 becomes \cf1\b 1234 E Main St, Ste 200\cf0\b0\par";
		cmsg += @"\b P.O. Box 504  \b0 or\b  Post Office Box 504 \line\b0 becomes\cf1  \b PO Box 504\cf0\b0\par";
		cmsg += @"\pard\sa200\sl276\slmult1 Words are abbreviated and most punctuation is removed, making it easier to match duplicates.  Changes are permanent, so make sure you've backed up first.\par";
		cmsg += @"\cf0\fs22\par";
		cmsg += "}";

		oDCRichEdit1.Value = cmsg;

		this.EnableDisableControls(1);

		return true;
	}
}

public partial class AddrSepWindow : XDataWindow
{
	protected FixedText oDCAddrFx;
	protected XTextSLE oDCAddrSLE;
	protected XFixedText HelpLabel;
	protected XFixedText oDCHousenumFx;
	protected XFixedText oDCSuffFx;
	protected XFixedText DirectionLabel;
	protected XFixedText oDCStreetFx;
	protected XFixedText oDCPostDirFx;
	protected XFixedText AptLabel;
	protected XFixedText oDCCityFx;
	protected XFixedText oDCStateFx;
	protected XFixedText ZipLabel;
	protected XFixedText AptValueLabel;
	protected XFixedText oDCFxPostDir;
	protected XFixedText oDCFxSuffix;
	protected XFixedText DirectionValueLabel;
	protected XFixedText oDCFxStreet;
	protected XFixedText ZipValueLabel;
	protected XFixedText oDCFxState;
	protected XFixedText oDCFxCity;
	protected XFixedText oDCFxHousenum;
	protected XPushButton oCCPBCancel;
	protected XPushButton oCCPBStart;
	protected XFixedText oDCFxType;
	protected XFixedText oDCTypeFx;

	private XSepCity oSepCity;

	/// <summary>
	/// XPreShow must have created oSepCity first. SeparateAll splits the trimmed input, and the
	/// Address part it produces is then split by SepAddr into a seven-element array.
	/// </summary>
	public virtual __Usual PBStart(params __Usual[] x)
	{
		__Array aSplit;

		oSepCity.SeparateAll(Core.AllTrim((string)oDCAddrSLE.Buffer));
		aSplit = Helpers.SepAddr((string)oSepCity.Address, "");
		// Array elements 0 through 6 go to their labels in order. City, state and zip come
		// directly from oSepCity.
		oDCFxHousenum.Buffer = aSplit[0];
		oDCFxSuffix.Buffer = aSplit[1];
		DirectionValueLabel.Buffer = aSplit[2];
		oDCFxStreet.Buffer = aSplit[3];
		oDCFxType.Buffer = aSplit[4];
		oDCFxPostDir.Buffer = aSplit[5];
		AptValueLabel.Buffer = aSplit[6];
		oDCFxCity.Buffer = oSepCity.City;
		oDCFxState.Buffer = oSepCity.State;
		ZipValueLabel.Buffer = oSepCity.Zip;
		return __Usual._NIL;
	}

	public override __Usual PostInit(params __Usual[] x)
	{
		oDCAddrSLE.ParentFx = HelpLabel;

		return __Usual._NIL;
	}

	public override __Usual XPreShow(params __Usual[] x)
	{
		// The parser lives from here until XWindowAxit destroys it. The sample address gives the
		// user something to try, and making Start the default button lets Enter run it.
		oSepCity = new XSepCity();
		oDCAddrSLE.Buffer = "1234 Main St, Ste E 43214-3431";
		oCCPBStart.SetDefault();
		return true;
	}

	public override __Usual XWindowAxit(params __Usual[] x)
	{
		oSepCity.Destroy();
		return __Usual._NIL;
	}
}
