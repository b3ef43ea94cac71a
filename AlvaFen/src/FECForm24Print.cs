/*
 * Produces an FEC Form 24 independent expenditure notice, both as an electronic filing and as a
 * printed report. PrinterExpose creates the output file and writes its header record. It then
 * scans refundsFile between dDate1 and dDate2, passes each matching category 24 entry to
 * FECItemize, calls FECTitle and closes the file. FECTitle prints the committee and treasurer
 * details, calls FecF24 to append the form record through the shared pHandle, and then lists every
 * DeclarationFile row with a total. InitValues must run before PrinterExpose, because it sets the
 * date range, the display controls and the committee ID.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
#pragma warning disable 1591

public class FECForm24Print : FECPrintBase
{
/// <summary>
/// Writes one record to the file open in pHandle. Fields are separated by 0x1C, the ASCII file
/// separator, and the record ends with CRLF. It starts with F24A when the amended box is checked
/// and F24N otherwise, then gives the committee ID, report type, original date as YYYYMMDD,
/// committee name and address, treasurer name parts and today's date. pHandle must still be open,
/// which holds when FECTitle calls it from PrinterExpose.
/// </summary>
[ClipperCallingConvention(new string[] { })]
public virtual unsafe __Usual FecF24(params __Usual[] args)
{
	FWrite((IntPtr)this.pHandle,((bool)IVarGet(__Usual.ToObject(IVarGet(oParentWD,"AmendedCBX")),"Checked") ? "F24A" : "F24N") + "\x001c");
	FWrite((IntPtr)this.pHandle,this.cCommID + "\x001c");
	FWrite((IntPtr)this.pHandle,(string)(IVarGet(__Usual.ToObject(IVarGet(oParentWD,"RptTypeRBG")),"VALUE") + "\x001c"));
	FWrite((IntPtr)this.pHandle,DToS((__Date)IVarGet(__Usual.ToObject(IVarGet(oParentWD,"OriginalDateSLE")),"Buffer")) + "\x001c");
	FWrite((IntPtr)this.pHandle,ZipCodes.Functions.CommaStr((string)((DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._f20brn)) + "\x001c");
	// The doubled separator leaves an empty field after the street.
	FWrite((IntPtr)this.pHandle,ZipCodes.Functions.CommaStr((string)((DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._f20street)) + "\x001c\x001c");
	FWrite((IntPtr)this.pHandle,ZipCodes.Functions.CommaStr((string)((DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._f20city)) + "\x001c");
	FWrite((IntPtr)this.pHandle,(string)(((DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._f20st) + "\x001c"));
	// Hyphens are removed before trimming, so a zip of 12345-6789 is written as 123456789.
	FWrite((IntPtr)this.pHandle,AllTrim((string)ZipCodes.Functions.XStrTran(((DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._f20zip),"-",Space(0))) + "\x001c");
	__Array aTmp;
	// The treasurer name comes from _ftreas, falling back to _fatreas when that field is empty.
	// FECTitle makes the same choice, so the file and the printout name the same person.
	if (!Empty(((DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._ftreas)))
	{
		aTmp=ZipCodes.Functions.XFEC2AName((string)((DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._ftreas));
	}
	else
	{
		aTmp=ZipCodes.Functions.XFEC2AName((string)((DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._fatreas));
	}
	__Array aFEC2A=aTmp;
	// The parts returned by XFEC2AName are written in index order 3, 1, 2, 0, 4.
	FWrite((IntPtr)this.pHandle,(string)(aFEC2A[3] + "\x001c"));
	FWrite((IntPtr)this.pHandle,(string)(aFEC2A[1] + "\x001c"));
	FWrite((IntPtr)this.pHandle,(string)(aFEC2A[2] + "\x001c"));
	FWrite((IntPtr)this.pHandle,(string)(aFEC2A[0] + "\x001c"));
	FWrite((IntPtr)this.pHandle,(string)(aFEC2A[4] + "\x001c"));
	FWrite((IntPtr)this.pHandle,DToS(Today()) + "\r\n");
	return __Usual._NIL;
}

/// <summary>
/// Prints the header block, the item listing and the total. On the way it writes the F24 record to
/// the open file through FecF24, and it passes cFECFileName on to FECTitleBot at the end.
/// </summary>
[ClipperCallingConvention(new string[] { "cFECFileName" })]
public virtual __Usual FECTitle(params __Usual[] args)
{
	__Usual cFECFileName=(args.Length>0 ? args[ 1-1]: __Usual._NIL);
	string c=null;
	__Array aFEC2A=null;
	double nC=0;
	nC = 0;
	this.PageHeader();
	this.FcSay(this.nLineNo,5,"Committee Name:",__Usual._NIL,1,true,false,34);
	this.FcSay(this.nLineNo,20,((DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._f20brn),__Usual._NIL,1,false,false,34);
	this.AddLine(1);
	this.FcSay(this.nLineNo,20,((DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._f20street),__Usual._NIL,1,false,false,34);
	this.AddLine(1);
	// The city is right-trimmed before state and zip are joined to it with two spaces each.
	this.FcSay(this.nLineNo,20,RTrim((string)((DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._f20city)) + "  " + ((DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._f20st) + "  " + ((DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._f20zip),__Usual._NIL,1,false,false,34);
	this.AddLine(2);
	this.FcSay(this.nLineNo,5,"Committee ID:",__Usual._NIL,1,true,false,34);
	this.FcSay(this.nLineNo,20,this.cCommID,__Usual._NIL,1,false,false,34);
	this.AddLine(2);
	this.FcSay(this.nLineNo,5,"Date of Original Report or Most Recent Amendment:",__Usual._NIL,1,true,false,34);
	this.FcSay(this.nLineNo,48,ZipCodes.Functions.XDateSpell((__Date)IVarGet(__Usual.ToObject(IVarGet(oParentWD,"OriginalDateSLE")),"Buffer"),true,false),__Usual._NIL,1,false,false,34);
	this.AddLine(2);
	__Array aTmp;
	if (!Empty(((DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._ftreas)))
	{
		aTmp=ZipCodes.Functions.XFEC2AName((string)((DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._ftreas));
	}
	else
	{
		aTmp=ZipCodes.Functions.XFEC2AName((string)((DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._fatreas));
	}
	aFEC2A=aTmp;
	this.FcSay(this.nLineNo,5,"Treasurer Name:",__Usual._NIL,1,true,false,34);
	this.FcSay(this.nLineNo,20,ZipCodes.Functions.XMakeName((string)aFEC2A[0],(string)aFEC2A[1],(string)aFEC2A[2],(string)aFEC2A[3],(string)aFEC2A[4],0,1),__Usual._NIL,1,false,false,34);
	// The F24 record goes into the file here, after the header record and whatever FECItemize
	// wrote, so the file must not yet be closed.
	this.FecF24();
	this.AddLine(1);
	this.DrawLineUnder(this.nLineNo,this.nBegCol,this.nLineNo,this.nEndCol,0.5);
	this.AddLine(1);
	this.FcSay(this.nLineNo,this.nBegCol,"Date",__Usual._NIL,1,true,false,32);
	this.FcSay(this.nLineNo,19,"Amount",__Usual._NIL,2,true,false,32);
	this.FcSay(this.nLineNo,22,"Payee",__Usual._NIL,1,true,false,32);
	this.FcSay(this.nLineNo,54,"Candidate",__Usual._NIL,1,true,false,32);
	this.FcSay(this.nLineNo,80,"ID, State, Dist",__Usual._NIL,1,true,false,32);
	this.FcSay(this.nLineNo,this.nEndCol,"S/O",__Usual._NIL,2,true,false,32);
	this.DrawLineUnder(this.nLineNo,this.nBegCol,this.nLineNo,this.nEndCol,0.5);
	((DataServer)this.DeclarationFile).GoTop();
	nC = 0;
	while (!(bool)((DataServer)this.DeclarationFile).EoF)
	{
		this.AddLine(1);
		this.FECSchE();
		this.FcSay(this.nLineNo,this.nBegCol,DToC((__Date)((DataServer)this.DeclarationFile).FIELDGET(FormSymbols._itemdate)),__Usual._NIL,1,false,false,34);
		this.FnSay(this.nLineNo,19,((DataServer)this.DeclarationFile).FIELDGET(FormSymbols._amount),"9,999,999.99",2,false,false,34);
		this.FcSay(this.nLineNo,22,((DataServer)this.DeclarationFile).FIELDGET(FormSymbols._name),__Usual._NIL,1,false,false,34);
		// candinfo is read by fixed position: ID from 1 to 12, single characters at 15 and 25, 16
		// to 17, 18 to 20, and the name from 26 to 55. A row with empty candinfo prints only date,
		// amount and payee.
		c = (string)(((DataServer)this.DeclarationFile).FIELDGET(FormSymbols._candinfo));
		if (!Empty(c))
		{
			aFEC2A=ZipCodes.Functions.XFEC2AName(AllTrim(SubStr3(c,26,30)));
			this.FcSay(this.nLineNo,54,ZipCodes.Functions.XMakeName((string)aFEC2A[0],(string)aFEC2A[1],(string)aFEC2A[2],(string)aFEC2A[3],(string)aFEC2A[4],0,1),__Usual._NIL,1,false,false,34);
			this.FcSay(this.nLineNo,80,AllTrim(SubStr3(c,1,12)),__Usual._NIL,1,false,false,34);
			this.FcSay(this.nLineNo,88,SubStr3(c,15,1),__Usual._NIL,1,false,false,34);
			this.FcSay(this.nLineNo,90,SubStr3(c,16,2),__Usual._NIL,1,false,false,34);
			// A short value is left-padded with zeros to two characters, so 5 prints as 05.
			this.FcSay(this.nLineNo,93,PadL(AllTrim(SubStr3(c,18,3)),2,"0"),__Usual._NIL,1,false,false,34);
			// Only a literal O prints O; any other character, blank included, prints S.
			this.FcSay(this.nLineNo,this.nEndCol,(SubStr3(c,25,1)=="O" ? "O" : "S"),__Usual._NIL,2,false,false,34);
		}
		// The amount is added even when candinfo is empty, so the total covers every row.
		nC = nC + (double)((DataServer)this.DeclarationFile).FIELDGET(FormSymbols._amount);
		((DataServer)this.DeclarationFile).Skip(1);
	}
	this.DrawLineUnder(this.nLineNo,this.nBegCol,this.nLineNo,this.nEndCol,0.5);
	this.AddLine(1);
	this.FnSay(this.nLineNo,19,nC,"9,999,999.99",2,true,false,34);
	this.FcSay(this.nLineNo,22,"Total",__Usual._NIL,1,true,false,34);
	this.DrawLineUnder(this.nLineNo,this.nBegCol,this.nLineNo,this.nEndCol,0.5);
	this.FECTitleBot(cFECFileName);
	return __Usual._NIL;
}

/// <summary>
/// Stores the positional arguments, and any missing ones are cast from NIL. It also reads the
/// committee ID from the branch record, upper-cased and trimmed, and fixes the form code and title.
/// </summary>
[ClipperCallingConvention(new string[] { "dDate1","dDate2","oFxRcpt","oFxDisb","oFxHelp","oPrintBar" })]
public virtual __Usual InitValues(params __Usual[] args)
{
	this.dDate1 = (__Date)(args.Length>0 ? args[ 1-1]: __Usual._NIL);
	this.dDate2 = (__Date)(args.Length>1 ? args[ 2-1]: __Usual._NIL);
	this.oFxRcpt = (XFixedText)__Usual.ToObject(args.Length>2 ? args[ 3-1]: __Usual._NIL);
	this.oFxDisb = (XFixedText)__Usual.ToObject(args.Length>3 ? args[ 4-1]: __Usual._NIL);
	this.oFxHelp = (XFixedText)__Usual.ToObject(args.Length>4 ? args[ 5-1]: __Usual._NIL);
	this.oPrintBar = (XProgressBar)__Usual.ToObject(args.Length>5 ? args[ 6-1]: __Usual._NIL);
	this.cCommID = Upper(Trim((string)((DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._f20cid)));
	this.cForm = "F24";
	this.cTitle = "FEC Form 24: 24/48 Hour Notice of Independent Expenditure";
	return __Usual._NIL;
}

/// <summary>
/// Builds the whole filing: output file, header record, itemized entries, then the F24 record and
/// the printed report through FECTitle.
/// </summary>
[ClipperCallingConvention(new string[] { })]
public override unsafe __Usual PrinterExpose(params __Usual[] args)
{
	string cPath=null;
	double nExpYTD=0;
	this.ReCalc(96);
	// The file name uses the month and day of the original date. DToS gives YYYYMMDD, so 20240315
	// yields F24I0315.FEC, and any existing file of that name is erased first.
	cPath = ZipCodes.Functions.GLOcDCLPPATH + "F24I" + SubStr3(DToS((__Date)IVarGet(__Usual.ToObject(IVarGet(oParentWD,"OriginalDateSLE")),"Buffer")),5,4) + ".FEC";
	FErase(cPath);
	this.pHandle = (void*)FCreate(cPath,0);
	// The header record holds the program name, then the version with R and the build number, each
	// followed by a separator.
	FWrite((IntPtr)this.pHandle,"" + ZipCodes.Functions.GLOcPROGNAME + "\x001c" + ZipCodes.Functions.GLOcVERSION + " R" + LTrim(Str2((__Float)ZipCodes.Functions.GLOnBUILDNUM,4)) + "\x001c");
	// For an amendment the header also carries OriginalFEC and AmendSeq, and no separator follows
	// AmendSeq.
	if ((bool)IVarGet(__Usual.ToObject(IVarGet(oParentWD,"AmendedCBX")),"Checked"))
	{
		FWrite((IntPtr)this.pHandle,(string)(IVarGet(oParentWD,"OriginalFEC") + "\x001c"));
		FWrite((IntPtr)this.pHandle,(string)IVarGet(oParentWD,"AmendSeq"));
	}
	FWrite((IntPtr)this.pHandle,"\r\n");
	// The parent window gets the output path.
	IVarPut(oParentWD,"FECFileName",cPath);
	((DbServer)this.refundsFile).SetOrder("DATE");
	((DataServer)this.refundsFile).Seek(DToS(this.dDate1),true,false);
	while ((__Date)((DataServer)this.refundsFile).FIELDGET(FormSymbols._odate) <= this.dDate2 && !(bool)((DataServer)this.refundsFile).EoF)
	{
		// Only category "24  " records belonging to the current branch are itemized, each with its
		// year-to-date figure from ExpYTD.
		if (__Usual.__InexactEquals(((DataServer)this.refundsFile).FIELDGET(FormSymbols._ocat),"24  ") && __Usual.__InexactEquals(((DataServer)this.refundsFile).FIELDGET(FormSymbols._fbranch),ZipCodes.Functions.GLOnBRANCHNO))
		{
			nExpYTD = (double)this.ExpYTD("D",this.refundsFile);
			this.FECItemize(this.refundsFile,"D",((DataServer)this.refundsFile).FIELDGET(FormSymbols._oamt),0,nExpYTD);
		}
		((DataServer)this.refundsFile).Skip(1);
	}
	this.oFxHelp.CurrentText = "GENERATING OUTPUT FILE " + cPath;
	// FECTitle still writes to the file, so it runs before FClose.
	this.FECTitle(cPath);
	FClose((IntPtr)this.pHandle);
	// The result is lSomethingPrinted, which nothing in this method sets.
	return this.lSomethingPrinted;
}

/// <summary>
/// All arguments go straight to FECPrintBase, and InitValues is a separate call.
/// </summary>
[ClipperCallingConvention(new string[] { "oWindow","cJobName","sOutDevice","nReportNo" })]
public FECForm24Print(params __Usual[] args) : base(args)
{
}
}
#pragma warning restore 1591
