/*
 * Builds an electronic statement-of-candidacy filing and lays out a matching printed page, reading
 * every value from controls on the parent window's Tab2Name, Tab2Comm and Tab2Affil tab pages.
 * PrinterExpose creates the output file and writes a header record. It then calls FECF2 to write
 * the candidate record and one record per affiliated committee, then FECTitle and FECTitleBot for
 * the printed layout, and finally closes the file. Control values are read through a late-bound
 * chain: TabControl, then ControlVar, then ControlBuffer. The shared file handle pHandle is opened
 * and closed only in PrinterExpose, so FECF2 works only when called between those two steps.
 */
using System;
using XSharp;
using XSharp.Internal;
using XSharp.RDD;
using static XSharp.RT.Functions;
using static AlvaFen.Functions;
using Core = XSharp.Core;

#pragma warning disable IDE1006
#pragma warning disable IDE0110
    #pragma warning disable IDE0040
    public class FECForm2Print : FECPrintBase
    {
        /// <summary>
        /// Set by Initvalues from its fourth argument.
        /// </summary>
        protected XUseFile oNotePad;

        /// <summary>
        /// Reads the tab page named tabName from oParentWD, then the control named controlName from
        /// that page, both by instance-variable lookup resolved only at run time, so a misspelt
        /// name compiles but fails when it is reached.
        /// </summary>
        private __Usual TabControl(string tabName, string controlName)
        {
            return IVarGet(__Usual.ToObject(IVarGet(oParentWD, tabName)), controlName);
        }

        /// <summary>
        /// Goes one level deeper than TabControl and reads a property of the control, such as
        /// Checked, VALUE or Buffer.
        /// </summary>
        private __Usual ControlVar(string tabName, string controlName, string varName)
        {
            return IVarGet(__Usual.ToObject(TabControl(tabName, controlName)), varName);
        }

        /// <summary>
        /// Returns the control's Buffer text as it stands; each caller decides whether to RTrim it,
        /// Trim it, pass it through FECStr or use it raw.
        /// </summary>
        private string ControlBuffer(string tabName, string controlName)
        {
            return (string)ControlVar(tabName, controlName, "Buffer");
        }

        /// <summary>
        /// Returns the data server behind the grid browser on Tab2Affil; FECF2 calls this afresh
        /// for every GoTop, Eof, FieldGet and Skip instead of holding on to the server.
        /// </summary>
        private __Usual AffilServer()
        {
            return IVarGet(__Usual.ToObject(TabControl("Tab2Affil", "bGridBrowser")), "Server");
        }


        [XSharp.Internal.ClipperCallingConvention(new string[] { "cFECFileName" })]
        public virtual unsafe __Usual FECF2(params __Usual[] x)
        {
            XSharp.__Usual cFECFileName = (x?.Length >= 1) ? x[0] : XSharp.__Usual._NIL;
            // Writes to pHandle, so PrinterExpose must already have created the file. The first
            // field is the record type: F2N when AmendedCBX is unchecked and F2A otherwise. Every
            // field is followed by the 0x1C separator character.
            Core.Functions.FWrite((IntPtr)pHandle, (__Usual.__InexactEquals(ControlVar("Tab2Name","AmendedCBX","Checked"), false) ? "F2N" : "F2A") + "\u001C");
            Core.Functions.FWrite((IntPtr)pHandle, FECStr(ControlBuffer("Tab2Name","CandIDSLE")) + "\u001C");
            Core.Functions.FWrite((IntPtr)pHandle, Core.Functions.RTrim(ControlBuffer("Tab2Name","CandLNameSLE")) + "\u001C");
            Core.Functions.FWrite((IntPtr)pHandle, Core.Functions.RTrim(ControlBuffer("Tab2Name","CandFNameSLE")) + "\u001C");
            Core.Functions.FWrite((IntPtr)pHandle, Core.Functions.RTrim(ControlBuffer("Tab2Name","CandMNameSLE")) + "\u001C");
            Core.Functions.FWrite((IntPtr)pHandle, Core.Functions.RTrim(ControlBuffer("Tab2Name","CandPrefixSLE")) + "\u001C");
            Core.Functions.FWrite((IntPtr)pHandle, Core.Functions.RTrim(ControlBuffer("Tab2Name","CandSuffixSLE")) + "\u001C");
            // Five empty fields in a row, written as five bare separators.
            Core.Functions.FWrite((IntPtr)pHandle, Core.Functions.Replicate("\u001C",(uint)(5)));
            // The address-change field is X when AddrChangeCBX is checked and empty otherwise.
            Core.Functions.FWrite((IntPtr)pHandle, __Usual.__InexactEquals(ControlVar("Tab2Name","AddrChangeCBX","Checked"), true) ? "X\u001C" : "\u001C");
            Core.Functions.FWrite((IntPtr)pHandle, FECStr(ControlBuffer("Tab2Name","CandAddr1SLE")) + "\u001C");
            Core.Functions.FWrite((IntPtr)pHandle, FECStr(ControlBuffer("Tab2Name","CandAddr2SLE")) + "\u001C");
            Core.Functions.FWrite((IntPtr)pHandle, FECStr(ControlBuffer("Tab2Name","CandCitySLE")) + "\u001C");
            Core.Functions.FWrite((IntPtr)pHandle, FECStr(ControlBuffer("Tab2Name","CandStateSLE")) + "\u001C");
            // Joins characters 1 to 5 and 7 to 10 of the ZIP buffer, dropping position 6, so
            // "12345-6789" becomes "123456789". RTrim then removes trailing blanks, so a buffer
            // holding only five digits yields just those five.
            Core.Functions.FWrite((IntPtr)pHandle, Core.Functions.RTrim(Core.Functions.SubStr3(ControlBuffer("Tab2Name","CandZipSLE"),(uint)(1),(uint)(5)) + Core.Functions.SubStr3(ControlBuffer("Tab2Name","CandZipSLE"),(uint)(7),(uint)(4))) + "\u001C");
            // Party is read from the control's VALUE property rather than its Buffer.
            Core.Functions.FWrite((IntPtr)pHandle, (string)(ControlVar("Tab2Name","PartySLE","VALUE") + (__Usual)"\u001C"));
            // Only the first character of the office text is written.
            Core.Functions.FWrite((IntPtr)pHandle, Core.Functions.SubStr3(ControlBuffer("Tab2Name","OfficeSLE"),(uint)(1),(uint)(1)) + "\u001C");
            Core.Functions.FWrite((IntPtr)pHandle, FECStr(ControlBuffer("Tab2Name","StateSLE")) + "\u001C");
            // :District
            if (Val(ControlBuffer("Tab2Name","DistrictSLE")) > 0)
            {
                Core.Functions.FWrite((IntPtr)pHandle, PadL(Core.Functions.LTrim(Str2((__Float)Val(ControlBuffer("Tab2Name","DistrictSLE")),2)),2,"0") + "\u001C");
            }
            else
            {
                Core.Functions.FWrite((IntPtr)pHandle, "\u001C");
            }

            // The committee fields come from the Tab2Comm page, first the principal committee and
            // then the second committee.
            Core.Functions.FWrite((IntPtr)pHandle, FECStr(ControlBuffer("Tab2Comm","YearSLE")) + "\u001C");
            Core.Functions.FWrite((IntPtr)pHandle, FECStr(ControlBuffer("Tab2Comm","IDSLE")) + "\u001C");
            Core.Functions.FWrite((IntPtr)pHandle, FECStr(ControlBuffer("Tab2Comm","CmteSLE")) + "\u001C");
            Core.Functions.FWrite((IntPtr)pHandle, FECStr(ControlBuffer("Tab2Comm","StreetSLE")) + "\u001C");
            // An empty field stands in the position of a second street line, which this form has
            // no control for.
            Core.Functions.FWrite((IntPtr)pHandle, "\u001C");
            Core.Functions.FWrite((IntPtr)pHandle, FECStr(ControlBuffer("Tab2Comm","CitySLE")) + "\u001C");
            Core.Functions.FWrite((IntPtr)pHandle, FECStr(ControlBuffer("Tab2Comm","StateSLE")) + "\u001C");
            // Same 1–5 and 7–10 join as the candidate ZIP, but with no RTrim, so blanks from an
            // empty plus-four part stay in the field.
            Core.Functions.FWrite((IntPtr)pHandle, Core.Functions.SubStr3(ControlBuffer("Tab2Comm","ZipSLE"),(uint)(1),(uint)(5)) + Core.Functions.SubStr3(ControlBuffer("Tab2Comm","ZipSLE"),(uint)(7),(uint)(4)) + "\u001C");
            Core.Functions.FWrite((IntPtr)pHandle, FECStr(ControlBuffer("Tab2Comm","ID2SLE")) + "\u001C");
            Core.Functions.FWrite((IntPtr)pHandle, FECStr(ControlBuffer("Tab2Comm","Cmte2SLE")) + "\u001C");
            Core.Functions.FWrite((IntPtr)pHandle, FECStr(ControlBuffer("Tab2Comm","Street2SLE")) + "\u001C");
            Core.Functions.FWrite((IntPtr)pHandle, "\u001C");
            Core.Functions.FWrite((IntPtr)pHandle, FECStr(ControlBuffer("Tab2Comm","City2SLE")) + "\u001C");
            Core.Functions.FWrite((IntPtr)pHandle, FECStr(ControlBuffer("Tab2Comm","State2SLE")) + "\u001C");
            Core.Functions.FWrite((IntPtr)pHandle, Core.Functions.SubStr3(ControlBuffer("Tab2Comm","Zip2SLE"),(uint)(1),(uint)(5)) + Core.Functions.SubStr3(ControlBuffer("Tab2Comm","Zip2SLE"),(uint)(7),(uint)(4)) + "\u001C");
            // The candidate's name fields are repeated here, and the main record ends with today's
            // date in DToS form (YYYYMMDD) followed by CRLF instead of a separator.
            Core.Functions.FWrite((IntPtr)pHandle, Core.Functions.RTrim(ControlBuffer("Tab2Name","CandLNameSLE")) + "\u001C");
            Core.Functions.FWrite((IntPtr)pHandle, Core.Functions.RTrim(ControlBuffer("Tab2Name","CandFNameSLE")) + "\u001C");
            Core.Functions.FWrite((IntPtr)pHandle, Core.Functions.RTrim(ControlBuffer("Tab2Name","CandMNameSLE")) + "\u001C");
            Core.Functions.FWrite((IntPtr)pHandle, Core.Functions.RTrim(ControlBuffer("Tab2Name","CandPrefixSLE")) + "\u001C");
            Core.Functions.FWrite((IntPtr)pHandle, Core.Functions.RTrim(ControlBuffer("Tab2Name","CandSuffixSLE")) + "\u001C");
            Core.Functions.FWrite((IntPtr)pHandle, DToS(Today()) + "\r\n");
            // Walks every row of the affiliate server from the top. Skip(1) runs at the end of
            // each pass, whether or not a record was written, so the loop always advances until
            // Eof.
            __InternalSend(AffilServer(),"GoTop");
            while (!(bool)IVarGet(__Usual.ToObject(AffilServer()),"Eof"))
            {
                // Only rows whose bano field is greater than zero produce an F2S record; other
                // rows are passed over.
                if (__InternalSend(AffilServer(),"FIELDGET",(__Usual)FormSymbols._bano) > 0)
                {
                    Core.Functions.FWrite((IntPtr)pHandle, "F2S\u001C");
                    Core.Functions.FWrite((IntPtr)pHandle, FECStr(ControlBuffer("Tab2Name","CandIDSLE")) + "\u001C");
                    // FecDataArr turns the row's bano value into an array; element 3 and then
                    // element 0 are written as the next two fields.
                    __Array cnt = (__Array)FecDataArr(__InternalSend(AffilServer(),"FIELDGET",(__Usual)FormSymbols._bano));
                    Core.Functions.FWrite((IntPtr)pHandle, (string)(cnt[3] + (__Usual)"\u001C"));
                    Core.Functions.FWrite((IntPtr)pHandle, (string)(cnt[0] + (__Usual)"\u001C"));
                    // The address fields come from the ZipCodes globals C_ADDR1 through C_ZIP,
                    // read right after the FecDataArr call, not from the array.
                    Core.Functions.FWrite((IntPtr)pHandle, ZipCodes.Functions.C_ADDR1 + "\u001C");
                    Core.Functions.FWrite((IntPtr)pHandle, ZipCodes.Functions.C_ADDR2 + "\u001C");
                    Core.Functions.FWrite((IntPtr)pHandle, ZipCodes.Functions.C_CITY + "\u001C");
                    Core.Functions.FWrite((IntPtr)pHandle, ZipCodes.Functions.C_STATE + "\u001C");
                    // The ZIP is the last field, so it ends the F2S record with CRLF.
                    Core.Functions.FWrite((IntPtr)pHandle, ZipCodes.Functions.C_ZIP + "\r\n");
                }

                __InternalSend(AffilServer(),"Skip",1);
            }

            return XSharp.__Usual._NIL;
        }


        [XSharp.Internal.ClipperCallingConvention(new string[] { "cFECFileName" })]
        public virtual __Usual FECTitle(params __Usual[] x)
        {
            XSharp.__Usual cFECFileName = (x?.Length >= 1) ? x[0] : XSharp.__Usual._NIL;
            nLineNo = 2;
            nPageNo = 1;
            FcSay(nLineNo,48,"STATEMENT OF CANDIDACY",XSharp.__Usual._NIL,3,true,false,3);
            AddLine(1);
            FcSay(nLineNo,48,"(FEC FORM 2)",XSharp.__Usual._NIL,3,true,false,2);
            AddLine(2);
            FcSay(nLineNo,nBegCol,"1.  Name of Candidate:",XSharp.__Usual._NIL,1,true,false,2);
            // XMakeName builds one display name from the prefix, first, middle, last and suffix
            // buffers.
            FcSay(nLineNo,25,ZipCodes.Functions.XMakeName(ControlBuffer("Tab2Name","CandPrefixSLE"),ControlBuffer("Tab2Name","CandFNameSLE"),ControlBuffer("Tab2Name","CandMNameSLE"),ControlBuffer("Tab2Name","CandLNameSLE"),ControlBuffer("Tab2Name","CandSuffixSLE"),(byte)(0),(byte)(1)),XSharp.__Usual._NIL,1,false,false,2);
            AddLine(1);
            FcSay(nLineNo,25,ControlBuffer("Tab2Name","CandAddr1SLE"),XSharp.__Usual._NIL,1,false,false,2);
            AddLine(1);
            // The second address line is drawn, and the line advanced, only when it is non-empty,
            // so the city line moves up when it is blank.
            if (!Empty(ControlBuffer("Tab2Name","CandAddr2SLE")))
            {
                FcSay(nLineNo,25,ControlBuffer("Tab2Name","CandAddr2SLE"),XSharp.__Usual._NIL,1,false,false,2);
                AddLine(1);
            }

            // City and state are right-trimmed and joined to the raw ZIP with two spaces between
            // each part.
            FcSay(nLineNo,25,Core.Functions.RTrim(ControlBuffer("Tab2Name","CandCitySLE")) + "  " + Core.Functions.RTrim(ControlBuffer("Tab2Name","CandStateSLE")) + "  " + ControlBuffer("Tab2Name","CandZipSLE"),XSharp.__Usual._NIL,1,false,false,2);
            AddLine(2);
            FcSay(nLineNo,nBegCol,"2.  Identification Number:",XSharp.__Usual._NIL,1,true,false,2);
            FcSay(nLineNo,25,ControlBuffer("Tab2Name","CandIDSLE"),XSharp.__Usual._NIL,1,false,false,2);
            AddLine(1);
            FcSay(nLineNo,nBegCol,"3.  Party Affiliation:",XSharp.__Usual._NIL,1,true,false,2);
            FcSay(nLineNo,25,ControlBuffer("Tab2Name","PartySLE"),XSharp.__Usual._NIL,1,false,false,2);
            AddLine(1);
            FcSay(nLineNo,nBegCol,"4.  Office Sought:",XSharp.__Usual._NIL,1,true,false,2);
            FcSay(nLineNo,25,Core.Functions.RTrim(ControlBuffer("Tab2Name","OfficeSLE")),XSharp.__Usual._NIL,1,false,false,2);
            AddLine(1);
            FcSay(nLineNo,nBegCol,"5.  State and District:",XSharp.__Usual._NIL,1,true,false,2);
            // State and district are printed as raw buffers with three spaces between them, unlike
            // the zero-padded district in the export file.
            FcSay(nLineNo,25,ControlBuffer("Tab2Name","StateSLE") + Core.Functions.Space(3) + ControlBuffer("Tab2Name","DistrictSLE"),XSharp.__Usual._NIL,1,false,false,2);
            AddLine(2);
            // A Midline between two AddLine calls separates the candidate section from the
            // committee section; the same pattern recurs below.
            Midline(1);
            AddLine(1);
            FcSay(nLineNo,48,"DESIGNATION OF PRINCIPAL CAMPAIGN COMMITTEE",XSharp.__Usual._NIL,3,true,false,2);
            AddLine(2);
            FcSay(nLineNo,nBegCol,"6.  Election year:",XSharp.__Usual._NIL,1,true,false,2);
            FcSay(nLineNo,25,ControlBuffer("Tab2Comm","YearSLE"),XSharp.__Usual._NIL,1,false,false,2);
            AddLine(2);
            // Indented four columns past nBegCol so the label sits under the item 6 text rather
            // than beside a number.
            FcSay(nLineNo,nBegCol + 4,"Committee:",XSharp.__Usual._NIL,1,true,false,2);
            FcSay(nLineNo,25,ControlBuffer("Tab2Comm","CmteSLE"),XSharp.__Usual._NIL,1,false,false,2);
            AddLine(1);
            FcSay(nLineNo,25,ControlBuffer("Tab2Comm","StreetSLE"),XSharp.__Usual._NIL,1,false,false,2);
            AddLine(1);
            FcSay(nLineNo,25,Core.Functions.RTrim(ControlBuffer("Tab2Comm","CitySLE")) + "  " + Core.Functions.RTrim(ControlBuffer("Tab2Comm","StateSLE")) + "  " + ControlBuffer("Tab2Comm","ZipSLE"),XSharp.__Usual._NIL,1,false,false,2);
            AddLine(2);
            Midline(1);
            AddLine(1);
            FcSay(nLineNo,48,"DESIGNATION OF OTHER AUTHORIZED COMMITTEES",XSharp.__Usual._NIL,3,true,false,2);
            AddLine(1);
            FcSay(nLineNo,48,"(Including Joint Fundraising Representatives)",XSharp.__Usual._NIL,3,false,false,
                2);
            AddLine(2);
            FcSay(nLineNo,nBegCol,"7.  Committee:",XSharp.__Usual._NIL,1,true,false,2);
            FcSay(nLineNo,25,ControlBuffer("Tab2Comm","Cmte2SLE"),XSharp.__Usual._NIL,1,false,false,2);
            AddLine(1);
            FcSay(nLineNo,25,ControlBuffer("Tab2Comm","Street2SLE"),XSharp.__Usual._NIL,1,false,false,2);
            AddLine(1);
            FcSay(nLineNo,25,Core.Functions.RTrim(ControlBuffer("Tab2Comm","City2SLE")) + "  " + Core.Functions.RTrim(ControlBuffer("Tab2Comm","State2SLE")) + "  " + ControlBuffer("Tab2Comm","Zip2SLE"),XSharp.__Usual._NIL,1,false,false,2);
            AddLine(2);
            Midline(1);
            AddLine(1);
            FcSay(nLineNo,nBegCol,"I certify that I have examined this Statement and to the best of my knowledge and belief it is true, correct and complete.",XSharp.__Usual._NIL,1,false,false,2);
            AddLine(2);
            FcSay(nLineNo,23,"(signed)",XSharp.__Usual._NIL,2,true,false,2);
            // The signature line is first name, last name and suffix, each right-trimmed, then two
            // spaces and today's date in DToC form, which follows the current date settings.
            FcSay(nLineNo,25,Core.Functions.RTrim(ControlBuffer("Tab2Name","CandFNameSLE")) + " " + Core.Functions.RTrim(ControlBuffer("Tab2Name","CandLNameSLE")) + " " + Core.Functions.RTrim(ControlBuffer("Tab2Name","CandSuffixSLE")) + Core.Functions.Space(2) + DToC(Today()),XSharp.__Usual._NIL,1,false,false,2);
            AddLine(3);
            return XSharp.__Usual._NIL;
        }


        /// <summary>
        /// Stores six objects passed by position. The third goes into SupplementFile, and the
        /// fourth needs this. because the local of the same name shadows the field. Each value is
        /// cast to its field's type, so an argument of another type throws InvalidCastException.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "oMaster", "oMastr2", "oMasSup", "oNotePad", "oFxHelp", "oPrintBar" })]
        public virtual __Usual Initvalues(params __Usual[] x)
        {
            XSharp.__Usual oMaster = (x?.Length >= 1) ? x[0] : XSharp.__Usual._NIL;
            XSharp.__Usual oMastr2 = (x?.Length >= 2) ? x[1] : XSharp.__Usual._NIL;
            XSharp.__Usual oMasSup = (x?.Length >= 3) ? x[2] : XSharp.__Usual._NIL;
            XSharp.__Usual oNotePad = (x?.Length >= 4) ? x[3] : XSharp.__Usual._NIL;
            XSharp.__Usual oFxHelp = (x?.Length >= 5) ? x[4] : XSharp.__Usual._NIL;
            XSharp.__Usual oPrintBar = (x?.Length >= 6) ? x[5] : XSharp.__Usual._NIL;
            this.oMaster = (XUseFile)__Usual.ToObject(oMaster);
            this.oMastr2 = (XUseFile)__Usual.ToObject(oMastr2);
            this.SupplementFile = (XUseFile)__Usual.ToObject(oMasSup);
            this.oNotePad = (XUseFile)__Usual.ToObject(oNotePad);
            this.oFxHelp = (XFixedText)__Usual.ToObject(oFxHelp);
            this.oPrintBar = (XProgressBar)__Usual.ToObject(oPrintBar);
            return XSharp.__Usual._NIL;
        }


        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public override unsafe __Usual PrinterExpose(params __Usual[] x)
        {
            string cFECFileName = "";
            // The file name is the path, then "F2", then characters 5 to 8 of DToS(Today()), which
            // are the month and day digits of YYYYMMDD, then ".FEC".
            cFECFileName = ZipCodes.Functions.GLOcDCLPPATH + "F2" + Core.Functions.SubStr3(DToS(Today()),(uint)(5),(uint)(4)) + ".FEC";
            // Any file of that name is erased first, so a second run on the same day replaces the
            // earlier output instead of appending to it.
            Core.Functions.FErase(cFECFileName);
            // The handle is kept in pHandle, which FECF2 writes through until FClose below.
            pHandle = (void*)Core.Functions.FCreate(cFECFileName,(uint)(0));
            // The header record holds the program name, then the version followed by " R" and the
            // left-trimmed build number.
            Core.Functions.FWrite((IntPtr)pHandle, "" + ZipCodes.Functions.GLOcPROGNAME + "\u001C" + ZipCodes.Functions.GLOcVERSION + " R" + Core.Functions.LTrim(Str2((__Float)ZipCodes.Functions.GLOnBUILDNUM,4)) + "\u001C");
            Core.Functions.FWrite((IntPtr)pHandle, Core.Functions.Trim(ControlBuffer("Tab2Name","OriginalSLE")) + "\u001C");
            // The amendment sequence is formatted as a number up to three digits wide with no
            // decimals and left-trimmed, and CRLF ends the header line.
            Core.Functions.FWrite((IntPtr)pHandle, Core.Functions.LTrim(ZipCodes.Functions.NtoC((__Float)ControlVar("Tab2Name","AmendSeqSLE","Buffer"),(byte)(3),(byte)(0))) + "\u001C\r\n");
            // Publishes the file name on the parent window as FECFileName.
            IVarPut(oParentWD,"FECFileName",cFECFileName);
            ReCalc(0x60);

            ((VO.TextControl)oFxHelp).CurrentText = "GENERATING OUTPUT FILE " + cFECFileName;
            // The order is required: FECF2 must run while the file is open, and FClose runs only
            // after FECF2, FECTitle and FECTitleBot have finished.
            FECF2(cFECFileName);
            FECTitle(cFECFileName);
            FECTitleBot(cFECFileName);
            Core.Functions.FClose((IntPtr)pHandle);
            ((VO.TextControl)oFxHelp).CurrentText = "The contents of this report have been exported to " + cFECFileName + ".  This is the file that is printed, validated and uploaded to the FEC.";
            // Returns the lSomethingPrinted flag as a usual.
            return (XSharp.__Usual)lSomethingPrinted;
        }

        /// <summary>
        /// All arguments go unchanged to the FECPrintBase constructor.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo" })]
        public FECForm2Print(params __Usual[] x) : base(x)
        { }
    }
    #pragma warning restore IDE0040
#pragma warning restore IDE1006
#pragma warning restore IDE0110
