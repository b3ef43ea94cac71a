/*
 * Imports a voter file into the master voter table, reading either rows of an open table or lines
 * of a comma-separated file, as lIsCSV selects. Each row is normalized (county id, address merge,
 * precinct code, a one-character-per-election history string) and then matched to a master record.
 * The match is by county id under the SSN order, or else through ChangeAdd; fast mode skips
 * matching and appends every row. Unknown precinct codes are split from the precinct name and
 * added to PctFile, so later rows with the same code find them. New masters get consecutive file
 * numbers above the highest stored one, and a mailing address that differs goes to a second table
 * keyed by that number.
 */
using System;
using VO;
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using VODP = WindowCommands.Functions;

public partial class VoterFileImport : MergeImport
{
/// <summary>
/// Returns false without importing when the master table can't be opened, and true otherwise,
/// whether the run finished or was aborted. Uses oIvMaster, oIvMastr2, PctFile and either
/// VODP.oIMPORT or VODP.pIMPORT, and takes nRecords as the row count shown on the progress bar.
/// </summary>
[XSharp.Internal.ClipperCallingConvention(new string[] { })]
public virtual unsafe __Usual OHSoSImport(params __Usual[] x)
{
	string cbuffer = "";
	string vrawfield = "";
	uint nfano;
	uint nlinelen = 0;
	bool lfastknowvotersimport;
	Codeblock pblquery;
	uint ncount;
	uint nadded;
	uint uifano;
	int nrecno;
	string vSS = "";
	string vCounty = "";
	string vPfx = "";
	string vFmuntwp = "";
	string vFward = "";
	string vFpct = "";
	int vCong;
	int vSenate;
	int vHouse;
	string vFN = "";
	string vMN = "";
	string vLN = "";
	string vSN = "";
	string vSex = "";
	string vBD = "";
	string vAddr1 = "";
	string vAddr2 = "";
	string vCity = "";
	string vState = "";
	string vZip = "";
	string vZip4 = "";
	string vMaddr1 = "";
	string vMaddr2 = "";
	string vMcity = "";
	string vMstate = "";
	string vMzip = "";
	string vPA = "";
	__Date vSD;
	__Date vCurrentDate;
	string vRtnCodes = "";
	__Array vx;
	__Array apct;
	string vPn = "";

    // Each non-fast row seeks the master by county id under the SSN order, so when that order is
    // missing the table is closed, XCdxfile is called for MASTER and the table is reopened.
    if (oIvMaster.XOrderNo("SSN") == 0)
    {
        oIvMaster.Close();
        ZipCodes.Functions.XCdxfile("MASTER", 7);
        oIvMaster = new XUseFile("MASTER", "MASTER", false, false, 7);
    }

    if (!oIvMaster.Used)
    {
        return false;
    }

    // In fast mode nrecno is forced to 0 for every row, so every row is appended as a new voter
    // and existing records are never looked up.
    lfastknowvotersimport = (bool)oDCFastCBX.Checked;
    vCurrentDate = ZipCodes.Functions.XDateToday();
    // One timestamp is taken for the whole run and written to the Fdt field of every record
    // touched, so all rows from one import carry the same stamp.
    VODP.cDATETIME = DToS(ZipCodes.Functions.XDateToday()) + Time24();
    lCllC = (bool)oDCCapsCBX.Checked;
    OHSoSInit();
    // New voters get the next file number after the highest one stored. The FILE order is used so
    // GoBottom lands on that highest number; then SSN, the order each row's seek by id runs on. An
    // empty master starts at zero, so the first voter added gets 1.
    if (oIvMaster.RecCount > 0)
    {
        oIvMaster.SetOrder("FILE");
        oIvMaster.GoBottom();
        uifano = (uint)oIvMaster.FIELDGET(FieldSymbols._fano);
    }
    else
    {
        uifano = 0;
    }
    oIvMaster.SetOrder("SSN");

    if (!lIsCSV)
    {
        // The loop condition for table input is the import table's end-of-file flag, which the
        // Skip(1) at the end of each row's read moves toward.
        pblquery = new CodeBlock3(new ResultFactory<__Usual>(args => !VODP.oIMPORT.EoF), " { || !oIMPORT:EOF }");
        VODP.oIMPORT.GoTop();
        // A first row holding column titles instead of a voter is skipped; the LASTN case also
        // takes one off nRecords so the progress range matches the data rows.
        if (((string)VODP.oIMPORT.FIELDGET(FieldSymbols._lastn)).StartsWith("LASTN", StringComparison.Ordinal))
        {
            VODP.oIMPORT.Skip(1);
            nRecords -= 1;
        }

        if (((string)VODP.oIMPORT.FIELDGET(FieldSymbols._lastn)).StartsWith("LAST_NAME", StringComparison.Ordinal))
        {
            VODP.oIMPORT.Skip(1);
        }
    }
    else
    {
        // Each line read is capped at 4096 characters.
        nlinelen = 4096;
        pblquery = new CodeBlock3(new ResultFactory<__Usual>(args => !FEof((IntPtr)VODP.pIMPORT)), " { || !FEof( pIMPORT ) }");
        XSharp.Core.Functions.FSeek(VODP.pIMPORT, 0);
        // Reads and discards the first line, the header row, so the loop's first read gets the
        // first voter line.
        cbuffer = FReadLine2((IntPtr)VODP.pIMPORT, nlinelen);
    }

    ncount = nadded = nChanged = 0;
    // Three slots filled by SepPct with the municipality/township, ward and precinct parts when a
    // precinct code isn't already in PctFile.
    apct = new __Array(new __Usual[] { Space(0), Space(0), Space(0) });
    oDCPrintBar.UnitSize = 1;
    oDCPrintBar.Range32 = new __Usual(new VO.Range( 1 , nRecords ));
    oDCPrintBar.Position = 1;
    HelpText.Buffer = "Processing " + Transform((__Float)(nRecords), "9,999,999") + " records in " + RTrim((string)oDCFileNameSLE.Buffer);
    lStartPrn = true;
    lAbortPrint = false;
    // DoEvents keeps the window responsive and lets the user set lAbortPrint, which ends the loop
    // before the next row is read.
    while ((bool)(Eval(pblquery)))
    {
        DoEvents();
        if (lAbortPrint)
        {
            break;
        }

        if (lIsCSV)
        {
            cbuffer = FReadLine2((IntPtr)VODP.pIMPORT, nlinelen);
            // The A_ column constants count from 1, hence the minus one on every index into the
            // split line.
            vx = ZipCodes.Functions.XComma2Array(cbuffer, false, 0);
            vLN = (string)vx[VODP.A_LASTN - 1];
            vFN = (string)vx[VODP.A_FIRSTN - 1];
            vMN = (string)vx[VODP.A_MIDDLEN - 1];
            vSN = (string)vx[VODP.A_SUFFIXN - 1];
            // Address lines are trimmed and double spaces collapsed to one, so the comparison with
            // the mailing address isn't thrown off by spacing.
            vAddr1 = AllTrim((string)vx[VODP.A_ADDRESS1 - 1]).Replace((string)(Space(2)), (string)(Space(1)));
            vAddr2 = AllTrim((string)vx[VODP.A_ADDRESS2 - 1]).Replace((string)(Space(2)), (string)(Space(1)));
            vCity = (string)vx[VODP.A_RCITY - 1];
            vState = (string)vx[VODP.A_RSTATE - 1];
            vZip = (string)vx[VODP.A_ZIP5 - 1];
            vZip4 = (string)vx[VODP.A_ZIP4 - 1];
            vCounty = (string)vx[VODP.A_RCOUNTY - 1];
            if (!Empty(vZip4))
            {
                vZip += "-" + vZip4;
            }

            vMaddr1 = AllTrim((string)vx[VODP.A_MAILADDR1 - 1]).Replace((string)(Space(2)), (string)(Space(1)));
            if (vAddr1 != vMaddr1)
            {
                vMaddr2 = AllTrim((string)vx[VODP.A_MAILADDR2 - 1]).Replace((string)(Space(2)), (string)(Space(1)));
                vMcity = AllTrim((string)vx[VODP.A_MAILCITY - 1]);
                vMstate = AllTrim((string)vx[VODP.A_MAILSTATE - 1]);
                vMzip = AllTrim((string)vx[VODP.A_MAILZIP - 1]);
                // vZip4 is reused here for the mailing ZIP+4, after the residential one has
                // already been joined onto vZip.
                vZip4 = (string)vx[VODP.A_MAILZIP4 - 1];
                if (!Empty(vZip4))
                {
                    vMzip += "-" + vZip4;
                }

            }
            else
            {
                vMzip = vMstate = vMcity = vMaddr2 = vMaddr1 = Space(0);
            }

            vPfx = (string)vx[VODP.A_ST_PRCODE - 1];
            vPn = (string)vx[VODP.A_PRECNAME - 1];
            // Dashes are removed so SToD gets the digits-only form; the birth date gets the same
            // treatment but is kept as a string.
            vSD = SToD(((string)vx[VODP.A_REGDATE - 1]).Replace("-",""));
            vPA = Upper(SubStr3((string)vx[VODP.A_PARTYAFFIL - 1], 1, 1));
            vSS = AllTrim((string)vx[VODP.A_CNTYIDNUM - 1]);
            vBD = ((string)vx[VODP.A_BIRTHDATE - 1]).Replace("-","");
            vCong = (int)Val((string)vx[VODP.A_DISTUSCONG - 1]);
            vSenate = (int)Val((string)vx[VODP.A_DISTSENATE - 1]);
            vHouse = (int)Val((string)vx[VODP.A_DISTHOUSE - 1]);
            // Builds one character per election column in a fixed order, 24 in all. PadR to width
            // 1 turns an empty column into a space, so every position keeps its place in the
            // string.
            vRtnCodes = "";
            vRtnCodes += PadR(vx[VODP.A_P240319 - 1], 1, " ");
            vRtnCodes += PadR(vx[VODP.A_G231107 - 1], 1, " ");
            vRtnCodes += PadR(vx[VODP.A_S230808 - 1], 1, " ");
            vRtnCodes += PadR(vx[VODP.A_G221108 - 1], 1, " ");
            vRtnCodes += PadR(vx[VODP.A_P220802 - 1], 1, " ");
            vRtnCodes += PadR(vx[VODP.A_P220503 - 1], 1, " ");
            vRtnCodes += PadR(vx[VODP.A_G211102 - 1], 1, " ");
            vRtnCodes += PadR(vx[VODP.A_G201103 - 1], 1, " ");
            vRtnCodes += PadR(vx[VODP.A_P200317 - 1], 1, " ");
            vRtnCodes += PadR(vx[VODP.A_G191105 - 1], 1, " ");
            vRtnCodes += PadR(vx[VODP.A_P190507 - 1], 1, " ");
            vRtnCodes += PadR(vx[VODP.A_G181106 - 1], 1, " ");
            vRtnCodes += PadR(vx[VODP.A_P180508 - 1], 1, " ");
            vRtnCodes += PadR(vx[VODP.A_G171107 - 1], 1, " ");
            vRtnCodes += PadR(vx[VODP.A_P170502 - 1], 1, " ");
            vRtnCodes += PadR(vx[VODP.A_G161108 - 1], 1, " ");
            vRtnCodes += PadR(vx[VODP.A_P160315 - 1], 1, " ");
            vRtnCodes += PadR(vx[VODP.A_G151103 - 1], 1, " ");
            vRtnCodes += PadR(vx[VODP.A_P150505 - 1], 1, " ");
            vRtnCodes += PadR(vx[VODP.A_G141104 - 1], 1, " ");
            vRtnCodes += PadR(vx[VODP.A_P140506 - 1], 1, " ");
            vRtnCodes += PadR(vx[VODP.A_G131105 - 1], 1, " ");
            vRtnCodes += PadR(vx[VODP.A_P130507 - 1], 1, " ");
            vRtnCodes += PadR(vx[VODP.A_G121106 - 1], 1, " ");
            vRtnCodes = Upper(vRtnCodes);
        }
        else
        {
            vLN = (string)VODP.oIMPORT.FIELDGET(FieldSymbols._lastn);
            vFN = (string)VODP.oIMPORT.FIELDGET(FieldSymbols._firstn);
            vMN = (string)VODP.oIMPORT.FIELDGET(FieldSymbols._middlen);
            vSN = (string)VODP.oIMPORT.FIELDGET(FieldSymbols._suffixn);
            vAddr1 = AllTrim((string)VODP.oIMPORT.FIELDGET(FieldSymbols._raddr1)).Replace((string)(Space(2)), (string)(Space(1)));
            vAddr2 = AllTrim((string)VODP.oIMPORT.FIELDGET(FieldSymbols._raddr2)).Replace((string)(Space(2)), (string)(Space(1)));
            vCity = (string)VODP.oIMPORT.FIELDGET(FieldSymbols._rcity);
            vState = (string)VODP.oIMPORT.FIELDGET(FieldSymbols._rstate);
            vZip = (string)VODP.oIMPORT.FIELDGET(FieldSymbols._rzip);
            vZip4 = (string)VODP.oIMPORT.FIELDGET(FieldSymbols._rzip4);
            vCounty = (string)VODP.oIMPORT.FIELDGET(FieldSymbols._county);
            if (!Empty(vZip4))
            {
                vZip += "-" + vZip4;
            }

            vMaddr1 = AllTrim((string)VODP.oIMPORT.FIELDGET(FieldSymbols._maddr1)).Replace((string)(Space(2)), (string)(Space(1)));
            if (vAddr1 != vMaddr1)
            {
                vMaddr2 = AllTrim((string)VODP.oIMPORT.FIELDGET(FieldSymbols._maddr2)).Replace((string)(Space(2)), (string)(Space(1)));
                vMcity = AllTrim((string)VODP.oIMPORT.FIELDGET(FieldSymbols._mcity));
                vMstate = AllTrim((string)VODP.oIMPORT.FIELDGET(FieldSymbols._mstate));
                vMzip = AllTrim((string)VODP.oIMPORT.FIELDGET(FieldSymbols._mzip));
                vZip4 = (string)VODP.oIMPORT.FIELDGET(FieldSymbols._mzip4);
                if (!Empty(vZip4))
                {
                    vMzip += "-" + vZip4;
                }

            }
            else
            {
                vMzip = vMstate = vMcity = vMaddr2 = vMaddr1 = Space(0);
            }

            vPfx = (string)VODP.oIMPORT.FIELDGET(FieldSymbols._st_prcode);
            vPn = (string)VODP.oIMPORT.FIELDGET(FieldSymbols._precname);
            vSD = SToD(((string)VODP.oIMPORT.FIELDGET(FieldSymbols._regdate)).Replace("-",""));
            vPA = Upper(SubStr3((string)VODP.oIMPORT.FIELDGET(FieldSymbols._partyaffil), 1, 1));
            vSS = AllTrim((string)VODP.oIMPORT.FIELDGET(FieldSymbols._cntyidnum));
            vBD = ((string)VODP.oIMPORT.FIELDGET(FieldSymbols._birthdate)).Replace("-","");
            vCong = (int)Val((string)VODP.oIMPORT.FIELDGET(FieldSymbols._distuscong));
            vSenate = (int)Val((string)VODP.oIMPORT.FIELDGET(FieldSymbols._distsenate));
            vHouse = (int)Val((string)VODP.oIMPORT.FIELDGET(FieldSymbols._disthouse));
            vRtnCodes = "";
            // From a table each election field contributes its first character, in the same column
            // order as the CSV branch.
            vRtnCodes += SubStr3((string)VODP.oIMPORT.FIELDGET(FieldSymbols._p240319), 1, 1);
            vRtnCodes += SubStr3((string)VODP.oIMPORT.FIELDGET(FieldSymbols._g231107), 1, 1);
            vRtnCodes += SubStr3((string)VODP.oIMPORT.FIELDGET(FieldSymbols._s230808), 1, 1);
            vRtnCodes += SubStr3((string)VODP.oIMPORT.FIELDGET(FieldSymbols._g221108), 1, 1);
            vRtnCodes += SubStr3((string)VODP.oIMPORT.FIELDGET(FieldSymbols._p220802), 1, 1);
            vRtnCodes += SubStr3((string)VODP.oIMPORT.FIELDGET(FieldSymbols._p220503), 1, 1);
            vRtnCodes += SubStr3((string)VODP.oIMPORT.FIELDGET(FieldSymbols._g211102), 1, 1);
            vRtnCodes += SubStr3((string)VODP.oIMPORT.FIELDGET(FieldSymbols._g201103), 1, 1);
            vRtnCodes += SubStr3((string)VODP.oIMPORT.FIELDGET(FieldSymbols._p200317), 1, 1);
            vRtnCodes += SubStr3((string)VODP.oIMPORT.FIELDGET(FieldSymbols._g191105), 1, 1);
            vRtnCodes += SubStr3((string)VODP.oIMPORT.FIELDGET(FieldSymbols._p190507), 1, 1);
            vRtnCodes += SubStr3((string)VODP.oIMPORT.FIELDGET(FieldSymbols._g181106), 1, 1);
            vRtnCodes += SubStr3((string)VODP.oIMPORT.FIELDGET(FieldSymbols._p180508), 1, 1);
            vRtnCodes += SubStr3((string)VODP.oIMPORT.FIELDGET(FieldSymbols._g171107), 1, 1);
            vRtnCodes += SubStr3((string)VODP.oIMPORT.FIELDGET(FieldSymbols._p170502), 1, 1);
            vRtnCodes += SubStr3((string)VODP.oIMPORT.FIELDGET(FieldSymbols._g161108), 1, 1);
            vRtnCodes += SubStr3((string)VODP.oIMPORT.FIELDGET(FieldSymbols._p160315), 1, 1);
            vRtnCodes += SubStr3((string)VODP.oIMPORT.FIELDGET(FieldSymbols._g151103), 1, 1);
            vRtnCodes += SubStr3((string)VODP.oIMPORT.FIELDGET(FieldSymbols._p150505), 1, 1);
            vRtnCodes += SubStr3((string)VODP.oIMPORT.FIELDGET(FieldSymbols._g141104), 1, 1);
            vRtnCodes += SubStr3((string)VODP.oIMPORT.FIELDGET(FieldSymbols._p140506), 1, 1);
            vRtnCodes += SubStr3((string)VODP.oIMPORT.FIELDGET(FieldSymbols._g131105), 1, 1);
            vRtnCodes += SubStr3((string)VODP.oIMPORT.FIELDGET(FieldSymbols._p130507), 1, 1);
            vRtnCodes += SubStr3((string)VODP.oIMPORT.FIELDGET(FieldSymbols._g121106), 1, 1);
            vRtnCodes = Upper(vRtnCodes);
            // Advancing here, right after the fields are read, moves the import table to the next
            // row before this row is written.
            VODP.oIMPORT.Skip(1);

        }

        // County ids longer than 11 characters are shortened: a leading OH00 is dropped, otherwise
        // only the last 11 characters are kept. For example, OH00 followed by 11 digits becomes
        // those 11 digits.
        if (SLen(vSS) > 11)
        {
            if(SubStr3(vSS,1,4) == "OH00")
                vSS = SubStr2(vSS,5);
            else
                vSS = Right((string)vSS, 11);
        }

        if (!Empty(vAddr2))
        {
            if (SLen((string)(vAddr1 + vAddr2)) < 34)
            {
                vAddr1 += Space(1) + vAddr2;
                vAddr2 = Space(0);
            }

        }

        // A five-character code with no dash gets one after its first two characters, so "AB123"
        // becomes "AB-123", the form looked up in PctFile.
        if ((SLen(vPfx) == 5) && (!Instr("-", vPfx)))
        {
            vPfx = SubStr3(vPfx, 1, 2) + "-" + SubStr2(vPfx, 3);
        }

        if (PctFile.Seek(vPfx, false, false))
        {
            vFmuntwp = (string)PctFile.FIELDGET(FieldSymbols._fmuntwp);
            vFward = (string)PctFile.FIELDGET(FieldSymbols._fward);
            vFpct = (string)PctFile.FIELDGET(FieldSymbols._fpct);
        }
        else
        {
            // Without a stored precinct, the name is stripped of the word PRECINCT and split by
            // SepPct. The parts are appended to PctFile under this code, so later rows with the
            // same code take the seek branch.
            vPn = AllTrim(vPn.Replace("PRECINCT", ""));
            // Clears the three slots so a part SepPct leaves unset doesn't carry over from the
            // previous row.
            AFill(apct, Space(0), __Usual._NIL, __Usual._NIL);
            ZipCodes.Functions.SepPct(vPn, apct, vCounty);
            vFmuntwp = (string)apct[0];
            vFward = (string)apct[1];
            vFpct = (string)apct[2];
            PctFile.NoLockAppend();
            PctFile.FIELDPUT(FieldSymbols._prec_code, vPfx);
            PctFile.FIELDPUT(FieldSymbols._fcounty, vCounty);
            PctFile.FIELDPUT(FieldSymbols._fcntyname, ZipCodes.Functions.SayCounty(vCounty, "OH", 0));
            PctFile.FIELDPUT(FieldSymbols._fmuntwp, vFmuntwp);
            PctFile.FIELDPUT(FieldSymbols._fward, vFward);
            PctFile.FIELDPUT(FieldSymbols._fpct, vFpct);
            PctFile.FIELDPUT(FieldSymbols._flocation, vPn);
            PctFile.XReplQ();
            PctFile.XReplDT();
        }

        // Any sex value other than M, F or a space is stored as a single space.
        if (!Instr(vSex, "MF "))
        {
            vSex = Space(1);
        }

        if (lfastknowvotersimport)
        {
            nrecno = 0;
        }
        else
        {
            if (oIvMaster.Seek( vSS, false, false) )
            {
                nrecno = (int)oIvMaster.RecNo;
            }
            else
            {
                // When no record has this county id, ChangeAdd decides whether the voter matches
                // an existing record; a returned 0 means a new record is appended below.
                nrecno = ZipCodes.Functions.ChangeAdd(oIvMaster, "1", vFN, vMN, vLN, vSN, vAddr1, vCity, vState, vZip, vSS, vPn, false, "NAME");
                // The SSN order is set again so the next row's seek by id runs on that order.
                oIvMaster.SetOrder("SSN");
            }
        }

        if (lCllC)
        {
            // Lower-casing is applied before any write, so new and updated records both get the
            // converted names and addresses.
            LowCaseFields(ref VODP.cPrefix, ref vFN, ref vMN, ref vLN, ref vSN, ref vAddr1, ref vAddr2, ref vCity, ref vMaddr1, ref vMaddr2, ref vMcity);
        }

        if (nrecno == 0)
        {
            oIvMaster.NoLockAppend();
            // File numbers go up by one per appended voter from the highest one found at start;
            // with a highest stored number of 120, the next two voters get 121 and 122.
            uifano += 1;
            oIvMaster.FIELDPUT(FieldSymbols._fano, uifano);
            oIvMaster.FIELDPUT(FieldSymbols._fedate, vCurrentDate);
            nfano = uifano;
            nadded += 1;
            oDCFxAdded.Buffer = Transform((__Float)nadded, "9,999,999");
        }
        else
        {
            // An existing voter keeps its file number, which keys its mailing record in the second
            // table.
            nfano = (uint)oIvMaster.FIELDGET(FieldSymbols._fano);
            nChanged += 1;
            oDCFxUpdate.Buffer = Transform((__Float)nChanged, "9,999,999");
        }

        // Name, birth date and residential address are written only for new records; existing
        // records keep theirs, and only the fields below are refreshed.
        if (nrecno == 0)
        {
            oIvMaster.FIELDPUT(FieldSymbols._fkey, "1");
            oIvMaster.FIELDPUT(FieldSymbols._flookup, ZipCodes.Functions.XMakeName(Space(0), vFN, vMN, vLN, vSN, 50, 5));
            oIvMaster.FIELDPUT(FieldSymbols._ffirst, vFN);
            oIvMaster.FIELDPUT(FieldSymbols._fmiddle, vMN);
            oIvMaster.FIELDPUT(FieldSymbols._flast, vLN);
            oIvMaster.FIELDPUT(FieldSymbols._fsuff, vSN);
            oIvMaster.FIELDPUT(FieldSymbols._fdob, vBD);
            oIvMaster.FIELDPUT(FieldSymbols._fsex, vSex);
            oIvMaster.FIELDPUT(FieldSymbols._faddr1, vAddr1);
            oIvMaster.FIELDPUT(FieldSymbols._faddr2, vAddr2);
            oIvMaster.FIELDPUT(FieldSymbols._fcity, vCity);
            oIvMaster.FIELDPUT(FieldSymbols._fstate, vState);
            oIvMaster.FIELDPUT(FieldSymbols._fzip, vZip);
            oIvMaster.FIELDPUT(FieldSymbols._fahw, "H");
            oIvMaster.XReplQ();
        }

        // These fields are written for both new and matched records, so a re-import refreshes
        // party, districts, precinct parts and election history.
        oIvMaster.FIELDPUT(FieldSymbols._fparty, vPA);
        oIvMaster.FIELDPUT(FieldSymbols._fregdate, vSD);
        oIvMaster.FIELDPUT(FieldSymbols._fcounty, vCounty);
        oIvMaster.FIELDPUT(FieldSymbols._fssn, vSS);
        oIvMaster.FIELDPUT(FieldSymbols._fsex, vSex);
        oIvMaster.FIELDPUT(FieldSymbols._fpctcode, vPfx);
        oIvMaster.FIELDPUT(FieldSymbols._fcong, vCong);
        oIvMaster.FIELDPUT(FieldSymbols._fsenate, vSenate);
        oIvMaster.FIELDPUT(FieldSymbols._fhouse, vHouse);
        oIvMaster.FIELDPUT(FieldSymbols._fupdate, Today());
        oIvMaster.FIELDPUT(FieldSymbols._fmuntwp, vFmuntwp);
        oIvMaster.FIELDPUT(FieldSymbols._fward, vFward);
        oIvMaster.FIELDPUT(FieldSymbols._fpct, vFpct);
        oIvMaster.FIELDPUT(FieldSymbols._fvotes, vRtnCodes);
        oIvMaster.FIELDPUT(FieldSymbols._fpoll, Space(0));
        oIvMaster.FIELDPUT(FieldSymbols._flog, "OHSoS");
        oIvMaster.FIELDPUT(FieldSymbols.Fdt, VODP.cDATETIME);
        if (!Empty(vMaddr1))
        {
            oIvMaster.FIELDPUT(FieldSymbols._fehw, "M");
            // The master's _fq value is copied into a mailing record only when one is created for
            // this file number; an existing mailing record keeps its own.
            vrawfield = (string)oIvMaster.FIELDGET(FieldSymbols._fq);
            if (!oIvMastr2.Seek(nfano, false, false))
            {
                oIvMastr2.NoLockAppend();
                oIvMastr2.FIELDPUT(FieldSymbols._fano, nfano);
                oIvMastr2.FIELDPUT(FieldSymbols._fq, vrawfield);
            }

            // An empty mailing state is filled with OH when the ZIP compares, as a string, above
            // "430" and at or below "459"; "44101", for example, gets OH.
            if (Empty(vMstate) && ((vMzip).CompareTo("430")) > 0 && ((vMzip).CompareTo("459")) <= 0)
            {
                vMstate = "OH";
            }

            oIvMastr2.FIELDPUT(FieldSymbols._faddr1, vMaddr1);
            oIvMastr2.FIELDPUT(FieldSymbols._faddr2, vMaddr2);
            oIvMastr2.FIELDPUT(FieldSymbols._fcity, vMcity);
            oIvMastr2.FIELDPUT(FieldSymbols._fstate, vMstate);
            oIvMastr2.FIELDPUT(FieldSymbols._fzip, vMzip);
            oIvMastr2.XReplDT();
        }

        ncount += 1;
        oDCFxChecked.Buffer = Transform((__Float)ncount, "9,999,999");
        oDCPrintBar.Advance(1);
    }

    lStartPrn = false;
    // Only the CSV path opened a raw file handle that has to be closed here; the import table is
    // left open.
    if (lIsCSV)
    {
        FClose((IntPtr)VODP.pIMPORT);
    }

    // Both messages report ncount, the rows processed before the loop ended.
    if (lAbortPrint)
    {
        ZipCodes.Functions.MsgBox("ABORTED.  " + Transform((__Float)ncount, "9,999,999") + " records processed.", "Ohio BoE Import");
    }
    else
    {
        ZipCodes.Functions.MsgBox("FINISHED.  " + Transform((__Float)ncount, "9,999,999") + " records processed.", "Ohio BoE Import");
    }

    return true;
}
}
