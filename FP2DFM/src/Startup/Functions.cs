/*
 * Copies client contact data between a master file and link, browse and notepad stores, and
 * escapes text for e-mail use. XAddLink and XUpdateLink look a client up by number in the master
 * file and return or write the same twelve values; their title, company and address come through
 * the shared C_ fields in ZipCodes.Functions, which are filled from the master or blanked.
 * XUpdateBrowse refreshes one browse row column by column from its master record. XSaveNotepad and
 * XSaveLinks both sync a run of keyed records: they overwrite existing records in order, append
 * when the run is used up and delete what is left over.
 */
using System;
using System.Linq;
using VO;
using XSharp;

namespace Startup
{
	public static class Functions
    {

		/// <summary>
		/// Menu command IDs for the link menu's Options entries; the three values are consecutive.
		/// </summary>
		public const int IDM_LinkMenu_Options_ID = 26799;
		
		public const int IDM_LinkMenu_Options_Add_as_first_contact_ID = 26800;
		
		public const int IDM_LinkMenu_Options_Add_as_second_contact_ID = 26801;
		
		/// <summary>
		/// Returns a 12-element array for one client: name, client number, greeting, title, phone 1
		/// to 3, cell, fax, e-mail, company and one-line address. It moves oMaster's record pointer
		/// and overwrites the shared C_ address fields in ZipCodes.Functions.
		/// </summary>
		public static XSharp.__Array XAddLink(uint nTemClnt, XUseFile oMaster)
		{
			string CfullName = "";
			string CGreeting = "";
			string CAddress = "";
			string Cwphone = "";
			string Chphone = "";
			string CPhone3 = "";
			string CCell = "";
			string CFax = "";
			string CEmail = "";

			// Seek with softseek and last both false, so only an exact match for the client number
			// counts as found.
			if ((bool)oMaster.Seek(new __Usual[] { nTemClnt, false, false }))
			{
				// Instr is true when the key field's value occurs inside the literal "24"; those
				// records take the company field as the name, all others the lookup field.
				if (XSharp.Core.Functions.Instr((string)oMaster.FIELDGET(SymbolTable._fkey), "24"))
				{
					CfullName = XSharp.Core.Functions.RTrim((string)oMaster.FIELDGET(SymbolTable._fcompany));
				}
				else
				{
					CfullName = XSharp.Core.Functions.RTrim((string)oMaster.FIELDGET(SymbolTable._flookup));
				}
				CGreeting = (string)oMaster.FIELDGET(SymbolTable._fgreeting);
				// XCAddr is given the master record first because XMakeAddrLine and the title and
				// company in the returned array read the shared C_ fields afterwards.
				ZipCodes.Functions.XCAddr(oMaster, "W");
				CAddress = ZipCodes.Functions.XMakeAddrLine(ZipCodes.Functions.C_ADDR1, ZipCodes.Functions.C_ADDR2, ZipCodes.Functions.C_CITY, ZipCodes.Functions.C_STATE, ZipCodes.Functions.C_ZIP, ZipCodes.Functions.C_HWM);
				Cwphone = (string)oMaster.FIELDGET(SymbolTable._ft1);
				Chphone = (string)oMaster.FIELDGET(SymbolTable._ft2);
				CPhone3 = (string)oMaster.FIELDGET(SymbolTable._ft3);
				CCell = (string)oMaster.FIELDGET(SymbolTable._fcell);
				CFax = (string)oMaster.FIELDGET(SymbolTable._ffax);
				CEmail = (string)oMaster.FIELDGET(SymbolTable._femail);
			}
			else
			{
				// The number is formatted seven wide and left-trimmed, so client 42 becomes "42 *
				// Not Found *"; CAddress keeps its empty start value on this path.
				CfullName = XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str2((XSharp.__Float)nTemClnt, 7)) + " * Not Found *";
				CEmail = Cwphone = CPhone3 = Chphone = CGreeting = CCell = CFax = XSharp.Core.Functions.Space(0);
				// Clear the creepy, creepy globals (c_n)
				ZipCodes.Functions.C_HWM = ZipCodes.Functions.C_POS = ZipCodes.Functions.C_EMPL = ZipCodes.Functions.C_ZIP = ZipCodes.Functions.C_STATE = ZipCodes.Functions.C_CITY = ZipCodes.Functions.C_ADDR2 = ZipCodes.Functions.C_ADDR1 = ZipCodes.Functions.C_COMPANY = ZipCodes.Functions.C_TITLE = XSharp.Core.Functions.Space(0);
			}
			// Callers index this array by position, so the element order must match what
			// XUpdateLink writes into its named fields.
			return new XSharp.__Array(new __Usual[] { CfullName, nTemClnt, CGreeting, ZipCodes.Functions.C_TITLE, Cwphone, Chphone, CPhone3, CCell, CFax, CEmail, ZipCodes.Functions.C_COMPANY, CAddress });
		}

        /// <summary>
        /// Writes the same values XAddLink returns into the current row of oServer, one named field
        /// each. It returns true on both branches, including when the client is missing.
        /// </summary>
        public static bool XUpdateLink(solreTor.bServer.bArrayServer oServer, uint nTemClnt, XUseFile oMaster)
        {
	        string cFullName = "";
	        string CGreeting = "";
	        string CAddress = "";
	        string Cwphone = "";
	        string Chphone = "";
	        string CPhone3 = "";
	        string CCell = "";
	        string CFax = "";
	        string CEmail = "";

            // The seek is skipped when oMaster already sits on this client, which keeps the
            // current record and its position unchanged.
            if (oMaster.FIELDGET(SymbolTable._fano) == nTemClnt || (bool)oMaster.Seek(new __Usual[] { nTemClnt, false, false }))
	        {
		        // Unlike XAddLink, the name comes from XPersonName rather than the company or
		        // lookup field, and the missing-client text carries no number.
		        cFullName = ZipCodes.Functions.XPersonName(nTemClnt, oMaster, 5);
		        CGreeting = (string)oMaster.FIELDGET(SymbolTable._fgreeting);
		        ZipCodes.Functions.XCAddr(oMaster, "W");
		        CAddress = ZipCodes.Functions.XMakeAddrLine(ZipCodes.Functions.C_ADDR1, ZipCodes.Functions.C_ADDR2, ZipCodes.Functions.C_CITY, ZipCodes.Functions.C_STATE, ZipCodes.Functions.C_ZIP, ZipCodes.Functions.C_HWM);
		        Cwphone = (string)oMaster.FIELDGET(SymbolTable._ft1);
		        Chphone = (string)oMaster.FIELDGET(SymbolTable._ft2);
		        CPhone3 = (string)oMaster.FIELDGET(SymbolTable._ft3);
		        CCell = (string)oMaster.FIELDGET(SymbolTable._fcell);
		        CFax = (string)oMaster.FIELDGET(SymbolTable._ffax);
		        CEmail = (string)oMaster.FIELDGET(SymbolTable._femail);
	        }
	        else
	        {
		        cFullName = "* Not Found *";
                CEmail = Cwphone = CPhone3 = Chphone = CGreeting = CCell = CFax = XSharp.Core.Functions.Space(0);
		        // Clear the creepy, creepy globals (c_n)
		        ZipCodes.Functions.C_HWM = ZipCodes.Functions.C_POS = ZipCodes.Functions.C_EMPL = ZipCodes.Functions.C_ZIP = ZipCodes.Functions.C_STATE = ZipCodes.Functions.C_CITY = ZipCodes.Functions.C_ADDR2 = ZipCodes.Functions.C_ADDR1 = ZipCodes.Functions.C_COMPANY = ZipCodes.Functions.C_TITLE = XSharp.Core.Functions.Space(0);
            }

	        // Title and company are read from the shared C_ fields, which the branch above has
	        // either refilled or blanked, so values from a client looked up earlier cannot carry
	        // over.
	        oServer.FIELDPUT(SymbolTable._name, cFullName);
	        oServer.FIELDPUT(SymbolTable._file, nTemClnt);
	        oServer.FIELDPUT(SymbolTable._greeting, CGreeting);
	        oServer.FIELDPUT(SymbolTable._title, ZipCodes.Functions.C_TITLE);
	        oServer.FIELDPUT(SymbolTable._phone1, Cwphone);
	        oServer.FIELDPUT(SymbolTable._phone2, Chphone);
	        oServer.FIELDPUT(SymbolTable._phone3, CPhone3);
	        oServer.FIELDPUT(SymbolTable._cell, CCell);
	        oServer.FIELDPUT(SymbolTable._fax, CFax);
	        oServer.FIELDPUT(SymbolTable._email, CEmail);
	        oServer.FIELDPUT(SymbolTable._company, ZipCodes.Functions.C_COMPANY);
	        oServer.FIELDPUT(SymbolTable._address, CAddress);
	
	        return true;
        }
        
        /// <summary>
        /// Refreshes the current oServer row from the master record named by its BANO field. It
        /// returns false, after a message box, only when that client cannot be found; otherwise it
        /// returns true.
        /// </summary>
        public static bool XUpdateBrowse(solreTor.bServer.bArrayServer oServer, XUseFile oMaster)
        {
	        string cTemp = "";
	        string cEmail2 = "";
	        XSharp.__Array cUDef;
	        uint bano = (uint)oServer.FIELDGET(SymbolTable._bano);
	        // A seek happens only when oMaster is not already on the wanted client.
	        if (oMaster.FIELDGET(SymbolTable._fano) != bano)
	        {
		        if (!(bool)oMaster.Seek(new __Usual[] { bano, false, false }))
		        {
			        ZipCodes.Functions.MsgBox("Couldn't find the Master record.  Call Tech Support.", "Seek Error");
			        return false;
		        }
	        }
            // A BPOS of "1" selects the FAHW value for BHWM and any other value selects FEHW.
            cTemp = (string)oServer.FIELDGET(SymbolTable._bpos);
	        if (XSharp.RT.Functions.__StringEquals(cTemp, "1"))
	        {
                cTemp = (string)oMaster.FIELDGET(SymbolTable._fahw);
	        }
	        else
	        {
                cTemp = (string)oMaster.FIELDGET(SymbolTable._fehw);
	        }
	        // The five user-defined master fields are collected once here and copied below by
	        // zero-based index, so cUDef[0] holds FUDEF1 and cUDef[4] holds FUDEF5.
	        cUDef = new XSharp.__Array(new __Usual[] { oMaster.FIELDGET(SymbolTable._fudef1), oMaster.FIELDGET(SymbolTable._fudef2), oMaster.FIELDGET(SymbolTable._fudef3), oMaster.FIELDGET(SymbolTable._fudef4), oMaster.FIELDGET(SymbolTable._fudef5) });
			
	        // Each column is written only when oServer has a field of that name (FieldPos above
	        // zero), so one routine serves servers with different column sets.
	        if (oServer.FieldPos("BNAME") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._bname, oMaster.FIELDGET(SymbolTable._flookup));
	        }
	        if (oServer.FieldPos("BPREF") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._bpref, oMaster.FIELDGET(SymbolTable._fpref));
	        }
	        if (oServer.FieldPos("BFIRST") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._bfirst, oMaster.FIELDGET(SymbolTable._ffirst));
	        }
	        if (oServer.FieldPos("BMIDDLE") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._bmiddle, oMaster.FIELDGET(SymbolTable._fmiddle));
	        }
	        if (oServer.FieldPos("BLAST") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._blast, oMaster.FIELDGET(SymbolTable._flast));
	        }
	        if (oServer.FieldPos("BSUFF") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._bsuff, oMaster.FIELDGET(SymbolTable._fsuff));
	        }
	        if (oServer.FieldPos("BTITLE") > 0)
	        {
                // The title is read from the ZipCodes.Functions.GLOoIVMASTR2 object, not from
                // oMaster like the columns around it.
                oServer.FIELDPUT(SymbolTable._btitle, ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._ftitle));
	        }
	        if (oServer.FieldPos("BGREETING") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._bgreeting, oMaster.FIELDGET(SymbolTable._fgreeting));
	        }
	        if (oServer.FieldPos("BADDR1") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._baddr1, oMaster.FIELDGET(SymbolTable._faddr1));
	        }
	        if (oServer.FieldPos("BADDR2") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._baddr2, oMaster.FIELDGET(SymbolTable._faddr2));
	        }
	        if (oServer.FieldPos("BCITY") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._bcity, oMaster.FIELDGET(SymbolTable._fcity));
	        }
	        if (oServer.FieldPos("BSTATE") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._bstate, oMaster.FIELDGET(SymbolTable._fstate));
	        }
	        if (oServer.FieldPos("BZIP") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._bzip, oMaster.FIELDGET(SymbolTable._fzip));
	        }
	        if (oServer.FieldPos("BEMPL") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._bempl,oMaster.FIELDGET(SymbolTable._fcompany));
	        }
	        if (oServer.FieldPos("BOCC") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._bocc, oMaster.FIELDGET(SymbolTable._foccu));
	        }
	        if (oServer.FieldPos("BPHONE1") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._bphone1,oMaster.FIELDGET(SymbolTable._ft1));
	        }
	        if (oServer.FieldPos("BPHONE2") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._bphone2,oMaster.FIELDGET(SymbolTable._ft2));
	        }
	        if (oServer.FieldPos("BPHONE3") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._bphone3,oMaster.FIELDGET(SymbolTable._ft3));
	        }
	        if (oServer.FieldPos("BCELL") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._bcell,oMaster.FIELDGET(SymbolTable._fcell));
	        }
	        if (oServer.FieldPos("BFAX") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._bfax,oMaster.FIELDGET(SymbolTable._ffax));
	        }
	        if (oServer.FieldPos("BEMAIL1") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._bemail1,oMaster.FIELDGET(SymbolTable._femail));
	        }
	        if (oServer.FieldPos("BCOUNTY") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._bcounty,oMaster.FIELDGET(SymbolTable._fcounty));
	        }
	        if (oServer.FieldPos("BMUNTWP") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._bmuntwp,oMaster.FIELDGET(SymbolTable._fmuntwp));
	        }
	        if (oServer.FieldPos("BWARD") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._bward,	oMaster.FIELDGET(SymbolTable._fward));
	        }
	        if (oServer.FieldPos("BPCT") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._bpct,	oMaster.FIELDGET(SymbolTable._fpct));
	        }
	        if (oServer.FieldPos("BHWM") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._bhwm,	cTemp);
	        }
	        if (oServer.FieldPos("BUDEF1") > 0)
	        {
		        oServer.FIELDPUT(SymbolTable._budef1,	cUDef[1-1]);
	        }
	        if (oServer.FieldPos("BUDEF2") > 0)
	        {
		        oServer.FIELDPUT(SymbolTable._budef2,	cUDef[2-1]);
	        }
	        if (oServer.FieldPos("BUDEF3") > 0)
	        {
		        oServer.FIELDPUT(SymbolTable._budef3,	cUDef[3-1]);
	        }
	        if (oServer.FieldPos("BUDEF4") > 0)
	        {
		        oServer.FIELDPUT(SymbolTable._budef4,	cUDef[4-1]);
	        }
	        if (oServer.FieldPos("BUDEF5") > 0)
	        {
		        oServer.FIELDPUT(SymbolTable._budef5,	cUDef[5-1]);
	        }
						
	        if (oServer.FieldPos("NIXIE") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._nixie,oMaster.FIELDGET(SymbolTable._fmail));
	        }

	        if (oServer.FieldPos("BEMAIL2") > 0)
	        {
                // cEmail2 is never assigned after its declaration, so this column receives the
                // empty string.
                oServer.FIELDPUT(SymbolTable._bemail2, cEmail2);
	        }

	        if (oServer.FieldPos("BGENDER") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._bgender,	oMaster.FIELDGET(SymbolTable._fsex));
	        }

	        if (oServer.FieldPos("BDOB") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._bdob,	oMaster.FIELDGET(SymbolTable._fdob));
	        }

	        if (oServer.FieldPos("BSSN") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._bssn,	oMaster.FIELDGET(SymbolTable._fssn));
	        }

	        if (oServer.FieldPos("BSPOUSE") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._bspouse, oMaster.FIELDGET(SymbolTable._fspouse));
	        }

	        if (oServer.FieldPos("BPARTY") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._bparty,	oMaster.FIELDGET(SymbolTable._fparty));
	        }

	        if (oServer.FieldPos("BCONG") > 0)
	        {
                // District numbers are stored as right-aligned text: congress and senate two wide,
                // house three wide, so 7 becomes " 7" and 12 becomes " 12".
                oServer.FIELDPUT(SymbolTable._bcong,	XSharp.RT.Functions.Str2((XSharp.__Float)oMaster.FIELDGET(SymbolTable._fcong),2));
	        }

	        if (oServer.FieldPos("BSENATE") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._bsenate,	XSharp.RT.Functions.Str2((XSharp.__Float)oMaster.FIELDGET(SymbolTable._fsenate),2));
	        }

	        if (oServer.FieldPos("BHOUSE") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._bhouse,	XSharp.RT.Functions.Str2((XSharp.__Float)oMaster.FIELDGET(SymbolTable._fhouse),3));
	        }

	        if (oServer.FieldPos("BEVENODD") > 0)
	        {
                // An empty house number is marked "E". Otherwise the first character after
                // left-trimming is checked against "24680", so "  17" gives "O" and "42B" gives
                // "E".
                if (XSharp.RT.Functions.Empty(oMaster.FIELDGET(SymbolTable._fhousenum)))
				{
                    oServer.FIELDPUT(SymbolTable._bevenodd, "E");
                }
                else
                {
	                oServer.FIELDPUT(SymbolTable._bevenodd, XSharp.Core.Functions.Instr(XSharp.Core.Functions.SubStr3(XSharp.Core.Functions.LTrim((string)oMaster.FIELDGET(SymbolTable._fhousenum)), 1, 1), "24680") ? "E" : "O");
                }
			}

	        if (oServer.FieldPos("BHOUSENUM") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._bhousenum,	oMaster.FIELDGET(SymbolTable._fhousenum));
	        }

	        if (oServer.FieldPos("BHSUFFIX") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._bhsuffix,	oMaster.FIELDGET(SymbolTable._fhsuffix));
	        }

	        if (oServer.FieldPos("BSTRDIR  ") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._bstrdir,	oMaster.FIELDGET(SymbolTable._fstrdir));
	        }

	        if (oServer.FieldPos("BSTREET") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._bstreet,	oMaster.FIELDGET(SymbolTable._fstreet));
	        }

	        if (oServer.FieldPos("BSTRTYPE") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._bstrtype,	oMaster.FIELDGET(SymbolTable._fstrtype));
	        }

	        if (oServer.FieldPos("BSTRPOST") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._bstrpost,	oMaster.FIELDGET(SymbolTable._fstrpost));
	        }

	        if (oServer.FieldPos("BAPT") > 0)
	        {
                oServer.FIELDPUT(SymbolTable._bapt,	oMaster.FIELDGET(SymbolTable._fapt));
	        }
            return true;

        }

        /// <summary>
        /// Concatenates a client's note records into the edit control, preceded by today's date and
        /// " - " on its own line. Returns true only if the stored text, once trimmed, is non-empty.
        /// </summary>
        public static bool XLoadNotepad(string cClientNo, XMultiLineEdit oNoteMLE, XUseFile oNotePad)
        {
	        string cBuffer = "";

	        cBuffer = XSharp.Core.Functions.Space(0);
	        // The FILE order must be active so that all records for "M" plus the client number sit
	        // together and the loop below can read them in sequence.
	        oNotePad.SetOrder("FILE");
	        // An empty client number skips the seek, leaving the control with only the date line.
	        if (!XSharp.RT.Functions.Empty(cClientNo) && (bool)oNotePad.Seek(new __Usual[] { "M" + cClientNo, false, false }))
	        {
		        // Reading stops at the first record whose key or client field no longer matches,
		        // or at end of file; the fields are compared with the runtime's inexact equality.
		        while (XSharp.__Usual.__InexactEquals(oNotePad.FIELDGET(SymbolTable._nkey), "M") && XSharp.__Usual.__InexactEquals(oNotePad.FIELDGET(SymbolTable._nano), cClientNo) && !(bool)oNotePad.EoF)
		        {
                    // Each record's pad text is appended with nothing in between, which matches
                    // the way XSaveNotepad splits text into blocks.
                    cBuffer = (string)(cBuffer + oNotePad.FIELDGET(SymbolTable._npad));
			        oNotePad.Skip(1);
                }
            }

	        cBuffer = XSharp.Core.Functions.AllTrim(cBuffer);
	
            bool lRet = !XSharp.RT.Functions.Empty(cBuffer);
	        
	        // The stamp line always goes in, even when no notes exist; XSaveNotepad strips it
	        // again when nothing else was typed.
	        oNoteMLE.Buffer = XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today())+" - "+'\r'+'\n'+cBuffer;

	        oNoteMLE.Selection = new __Usual(new Selection(13,13));// force sync of bufferdd
            return lRet;
        }

        /// <summary>
        /// Splits the edit control's text into 240-character records keyed by "M" plus the client
        /// number, reusing existing records in order and deleting unused ones. It then sets or
        /// clears the "*" note flag on the client's master record.
        /// </summary>
        public static void XSaveNotepad(string cClientNo, XMultiLineEdit  oNoteMLE, XUseFile  oNotePad,  XUseFile  oMaster )
		{
	        uint nStrLen;
	        uint nCurPos;
	        uint nBlockLen;
	        uint nCurBlock;
            string xTemp = "";
            string cBuffer = "";

            cBuffer = XSharp.Core.Functions.AllTrim((string)oNoteMLE.Buffer);
	        // This compares with the runtime's string equality, which under non-exact comparison
	        // can match when the buffer merely begins with today's stamp.
	        if (XSharp.RT.Functions.__StringEquals(cBuffer, XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today())+" - "))
	        {
		        // Text shorter than 16 characters is treated as the bare stamp that XLoadNotepad
		        // added, and nothing is stored.
		        if (cBuffer.Length < 16)
		        {
			        cBuffer = XSharp.Core.Functions.Space(0);
		        }
                else if (cBuffer.Length > 25)
                {
                    // With a ten-character date the stamp, " - " and CR LF take 15 characters, so
                    // position 16 is where the loaded notes start. If those 10 characters parse as
                    // a date, the new stamp is dropped and the text is kept from position 16 on.
                    if (!XSharp.RT.Functions.Empty(XSharp.RT.Functions.CToD(XSharp.Core.Functions.SubStr3(cBuffer, 16, 10))))
                    {
				        cBuffer = XSharp.Core.Functions.SubStr2(cBuffer, 16);
			        }
		        }
	        }

            // The positions below are 1-based. An empty buffer skips the write loop, and the
            // cleanup loop then deletes every note record for this client.
            nStrLen = (uint)cBuffer.Length;
	        nCurPos = 1;
	        nCurBlock = 1;
	        oNotePad.SetOrder("FILE");
	        oNotePad.Seek(new __Usual[] { "M" + cClientNo, false, false });
	        while ( nCurPos <= nStrLen) 
	        {
		        // Each block is at most 240 characters. For 500 characters the blocks start at 1,
		        // 241 and 481 with lengths 240, 240 and 20, and the loop ends when nCurPos reaches
		        // 501.
		        nBlockLen = (uint)XSharp.RT.Functions.Min(240,(nStrLen + 1) - nCurPos);
		        xTemp = (string)XSharp.RT.Functions.SubStr(cBuffer, nCurPos, nBlockLen);
		        // Once the client's existing records run out, the end of file or a record for
		        // another client starts new records, appended and numbered through
		        // Str(nCurBlock,3).
		        if ((bool)oNotePad.EoF || XSharp.__Usual.__InexactNotEquals(oNotePad.FIELDGET(SymbolTable._nkey) + oNotePad.FIELDGET(SymbolTable._nano), "M" + cClientNo))
		        {
			        oNotePad.LockAppend();
                    oNotePad.XReplQ();	
                    oNotePad.FIELDPUT(SymbolTable._nkey	 ,"M");
                    oNotePad.FIELDPUT(SymbolTable._nano	 ,cClientNo);
                    oNotePad.FIELDPUT(SymbolTable._ncnt  ,XSharp.RT.Functions.Str(nCurBlock,3));
                    oNotePad.FIELDPUT(SymbolTable._npad  ,xTemp);
                    oNotePad.XReplDT();	
		        }
                else
		        {
			        oNotePad.RecLock();
                    // An existing record is rewritten and date-stamped only when its block number
                    // or text differs, so unchanged blocks are not touched.
                    if (XSharp.__Usual.__InexactNotEquals(oNotePad.FIELDGET(SymbolTable._ncnt), XSharp.RT.Functions.Str(nCurBlock, 3)) || XSharp.__Usual.__InexactNotEquals(oNotePad.FIELDGET(SymbolTable._npad), xTemp))
			        {
                        oNotePad.FIELDPUT(SymbolTable._ncnt  ,XSharp.RT.Functions.Str(nCurBlock,3));
                        oNotePad.FIELDPUT(SymbolTable._npad  ,xTemp);
                        oNotePad.XReplDT();	
			        }
		        }
		        oNotePad.RecUnLock();
		        ++nCurBlock;
		        nCurPos = nCurPos + nBlockLen;
                oNotePad.Skip(1);
            }
	        // Any records still left for this client belong to a longer earlier text and are
	        // deleted one by one.
	        while (XSharp.__Usual.__InexactEquals(oNotePad.FIELDGET(SymbolTable._nkey) + oNotePad.FIELDGET(SymbolTable._nano), "M" + cClientNo) && !(bool)oNotePad.EoF)
	        {
                oNotePad.XDelete();
                oNotePad.XReplDT();	
                oNotePad.Skip(1);
            }
                

	        oMaster.SetOrder("FILE");
	        // The master is sought by the numeric value of cClientNo, while the note records use
	        // the string form.
	        if ((bool)oMaster.Seek(new __Usual[] { XSharp.RT.Functions.Val(cClientNo), false, false }))
	        {
                oMaster.RecLock(XSharp.__Usual._NIL, "Notepad Save");
                // The flag goes from blank to "*" when text was saved and from "*" to blank when
                // it was not; any other value in the field is left alone.
                if (!XSharp.RT.Functions.Empty(cBuffer) && XSharp.__Usual.__InexactEquals(oMaster.FIELDGET(SymbolTable._fnote), XSharp.Core.Functions.Space(1)))
		        {
                    oMaster.FIELDPUT(SymbolTable._fnote, "*");
                    oMaster.XReplDT();
		        }
                else if (XSharp.RT.Functions.Empty(cBuffer) && XSharp.__Usual.__InexactEquals(oMaster.FIELDGET(SymbolTable._fnote), "*"))
		        {
                    oMaster.FIELDPUT(SymbolTable._fnote, XSharp.Core.Functions.Space(1));
                    oMaster.XReplDT();
		        }
		        oMaster.RecUnLock();
	        }
	        // Commit runs whether or not the master record was found.
	        oNotePad.Commit();
        }

        /// <summary>
        /// Builds a copy of cString in which control and non-ASCII characters, the characters
        /// &lt;&gt;#%{}|\^~[] and the apostrophe are replaced by "%" plus AsHexString's hex form of
        /// the character. All other characters pass through unchanged.
        /// </summary>
        public static string EmailEncode(string cString)
		{
	        string xChar = "";
	        string cRet = "";
            cRet = XSharp.Core.Functions.Space(0);
	        uint xcString = XSharp.Core.Functions.SLen(cString);
	        for (uint nCntr = 1; nCntr <= xcString; nCntr++)
	        {
		        xChar = XSharp.Core.Functions.SubStr3(cString, nCntr, 1);
		        uint asciix = XSharp.Core.Functions.Asc(xChar);
		        // Codes 32 to 127 count as printable, so a space and code 127 are copied
		        // unchanged.
		        if (asciix < 32 || asciix > 127) 
		        {
			        // The first-character branches only start cRet; since cRet begins empty, they
			        // give the same result as appending.
			        if (nCntr == 1)
			        {
						cRet = '%' + XSharp.Core.Functions.RTrim(XSharp.RT.Functions.AsHexString(xChar));
			        }
			        else
			        {
						cRet = cRet + '%' + XSharp.Core.Functions.RTrim(XSharp.RT.Functions.AsHexString(xChar));
			        }
                }
		        else if (XSharp.Core.Functions.Instr(xChar, "<>#%{}|\\^~[]") || (string)XSharp.RT.Functions.SubStr(cString, nCntr, 1) == "'")
				{
					if (nCntr == 1)
					{
						cRet = '%' + XSharp.Core.Functions.RTrim(XSharp.RT.Functions.AsHexString(xChar));
					}
					else
					{
						cRet = cRet + '%' + XSharp.Core.Functions.RTrim(XSharp.RT.Functions.AsHexString(xChar));
					}
                }
                else
		        {
			        // For "a#b" the result is "a", then "%" and the hex of "#", then "b".
			        if (nCntr == 1)
			        {
				        cRet = xChar;
			        }
			        else
			        {
				        cRet = cRet + xChar;
			        }
		        }
	        }
	        return cRet;
        }

		/// <summary>
		/// Rewrites the link records of nClientNo so that they list, in order, the FILE value of
		/// every row in oBrowser's server. When cKey equals "1" and the client has no company, it
		/// can copy company, address and work phone from a linked client. Always returns true.
		/// </summary>
		public static bool XSaveLinks(string cKey, uint nClientNo, solreTor.bBrowser.bBrowser  oBrowser, XUseFile  oLinkKsh, XUseFile  oMaster)
		{
            XSharp.__Symbol cKEY, cKEY1;
            string cOrder = "";
            uint nRANO;
            string cRetClientName = "";
            string cRetAddress1 = "";
            string cRetAddress2 = "";
            string cRetCity = "";
            string cRetState = "";
            string cRetZIP = "";
            string cRetCounty = "";
            int cRetCong;
            int cRetSenate;
            int cRetHouse;
            string cDescWork = "";
            string cPhoneWork = "";
            string cPhoneType = "";
            string cPhoneDesc = "";
            string cMsg = "";
			bool lHavCo;
            uint nMaster = 0;
            lHavCo = true;

	        // Instr is true when cKey occurs inside "15". Those keys use LANO2 as the client's own
	        // field and the LINK2 order; all other keys use LANO1 and LINK1, with the other LANO
	        // field holding the linked client.
	        if (!XSharp.Core.Functions.Instr(cKey, "15"))
	        {
                cKEY = XSharp.RT.Functions.String2Symbol("LANO1");
                cKEY1 = XSharp.RT.Functions.String2Symbol("LANO2");
                cOrder = "LINK1";
	        }
	        else
	        {
                cKEY = XSharp.RT.Functions.String2Symbol("LANO2");
                cKEY1 = XSharp.RT.Functions.String2Symbol("LANO1");
                cOrder = "LINK2";
	        }
	
	        // nMaster records the client's master record number so the pointer can be returned to
	        // it after seeking linked clients. lHavCo stays true unless the client was found with
	        // an empty company.
	        if (XSharp.RT.Functions.__StringEquals(cKey, "1") && (bool)oMaster.Seek(new __Usual[] { nClientNo, false, false}))
	        {
		        nMaster = (uint)oMaster.RecNo;
		        if (XSharp.RT.Functions.Empty(oMaster.FIELDGET(SymbolTable._fcompany)))
		        {
			        lHavCo = false;
		        }
	        }

	        // The browser server is walked from its first row, and the link file from this
	        // client's first record in the chosen order, so the two advance together.
	        XSharp.RT.Functions.Send(oBrowser.Server, "GoTop");
	        oLinkKsh.SetOrder(cOrder);
	        oLinkKsh.Seek(new __Usual[] { nClientNo, false, false});
	        while (!(bool)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oBrowser.Server), "Eof"))
	        {
		        nRANO = (uint)XSharp.RT.Functions.Send(oBrowser.Server, "FIELDGET", "FILE");
		        // When the client's link records are used up, a new link record is appended;
		        // otherwise the current one is reused.
		        if ((bool)oLinkKsh.EoF || oLinkKsh.FIELDGET(cKEY) != nClientNo)
		        {
			        oLinkKsh.LockAppend();
                    oLinkKsh.XReplQ();
                    oLinkKsh.FIELDPUT(cKEY, nClientNo);
                    oLinkKsh.FIELDPUT(cKEY1, nRANO);
                    oLinkKsh.XReplDT();	
		        }
		        else
		        {
			        oLinkKsh.RecLock();
			        // A reused record is rewritten and date-stamped only when its linked client
			        // differs from the browser row.
			        if (oLinkKsh.FIELDGET(cKEY1) != nRANO)
			        {
                        oLinkKsh.FIELDPUT(cKEY, nClientNo);
                        oLinkKsh.FIELDPUT(cKEY1, nRANO);
                        oLinkKsh.XReplDT();	
			        }
		        }
		        oLinkKsh.RecUnLock();
                //****************************************************************
                // If company name is empty then:
                //	1.	Set company to company name of first client with this species
                //	2.	Fill in blank address fields with second client's address data
                //
		        if (XSharp.RT.Functions.__StringEquals(cKey, "1") && !lHavCo)
		        {
			        // Seeking the linked client on an earlier row moves oMaster, so it is returned
			        // to the client's record before the check.
			        if (oMaster.FIELDGET(SymbolTable._fano) != nClientNo)
			        {
                        oMaster.GoTo(nMaster);
			        }
			        if (oMaster.FIELDGET(SymbolTable._fano) == nClientNo)
			        {
                        oMaster.RecLock();
				        // The lock is taken on the client's own record before the seek moves the
				        // pointer to the linked client whose values are read.
				        if ((bool)oMaster.Seek(new __Usual[] {nRANO, false, false}))
				        {
                            cRetClientName = ZipCodes.Functions.XReduce((string)oMaster.FIELDGET(SymbolTable._fcompany),40,false,false);
                            cRetAddress1 = (string)oMaster.FIELDGET(SymbolTable._faddr1);
                            cRetAddress2 = (string)oMaster.FIELDGET(SymbolTable._faddr2);
                            cRetCity = (string)oMaster.FIELDGET(SymbolTable._fcity);
                            cRetState = (string)oMaster.FIELDGET(SymbolTable._fstate);
                            cRetZIP = (string)oMaster.FIELDGET(SymbolTable._fzip);
                            cRetCounty = (string)oMaster.FIELDGET(SymbolTable._fcounty);
                            cRetCong = (int)oMaster.FIELDGET(SymbolTable._fcong);
                            cRetSenate = (int)oMaster.FIELDGET(SymbolTable._fsenate);
                            cRetHouse = (int)oMaster.FIELDGET(SymbolTable._fhouse);
                            cDescWork = XSharp.Core.Functions.AllTrim((string)oMaster.FIELDGET(SymbolTable._ft1desc));
                            cPhoneWork = (string)oMaster.FIELDGET(SymbolTable._ft1);
                            // The pointer returns to the locked client record before any FIELDPUT,
                            // so the writes land on the client and not on the linked client.
                            oMaster.GoTo(nMaster);
                            oMaster.FIELDPUT(SymbolTable._fcompany, cRetClientName);	//ranoCo is master ClientNo
					        // lHavCo is set here whether or not the linked company was empty, so
					        // only the first row whose linked client is found takes part in this
					        // fill.
					        lHavCo = true;
					        // The address is copied only when all five address fields of the
					        // client are empty; county and the three district numbers are copied
					        // with it.
					        if (XSharp.RT.Functions.Empty(oMaster.FIELDGET(SymbolTable._faddr1)) && XSharp.RT.Functions.Empty(oMaster.FIELDGET(SymbolTable._faddr2)) &&
						        XSharp.RT.Functions.Empty(oMaster.FIELDGET(SymbolTable._fcity)) && XSharp.RT.Functions.Empty(oMaster.FIELDGET(SymbolTable._fstate)) && 
						        XSharp.RT.Functions.Empty(oMaster.FIELDGET(SymbolTable._fzip)))
                            {
						        //Yes - fill in address fields
                                oMaster.FIELDPUT(SymbolTable._fahw, "W");
                                oMaster.FIELDPUT(SymbolTable._faddr1, cRetAddress1);
                                oMaster.FIELDPUT(SymbolTable._faddr2, cRetAddress2);
                                oMaster.FIELDPUT(SymbolTable._fcity, cRetCity);
                                oMaster.FIELDPUT(SymbolTable._fstate, cRetState);
                                oMaster.FIELDPUT(SymbolTable._fzip, cRetZIP);
                                oMaster.FIELDPUT(SymbolTable._fcounty, cRetCounty);
                                oMaster.FIELDPUT(SymbolTable._fcong, cRetCong);
                                oMaster.FIELDPUT(SymbolTable._fsenate, cRetSenate);
                                oMaster.FIELDPUT(SymbolTable._fhouse, cRetHouse);
                            }   // empty Address check block
				
					        //*****************************************************************
					        //	If work phone for company is empty then check for one to add:
						        if (XSharp.RT.Functions.Empty(oMaster.FIELDGET(SymbolTable._ft2)) && !XSharp.RT.Functions.Empty(cPhoneWork))
						        {
							        // The phone type and description come from fixed slices of the
							        // system settings fields: characters 16 to 30 of the phone
							        // types and characters 1 to 15 of the phone descriptions.
							        cPhoneType = XSharp.Core.Functions.AllTrim(XSharp.Core.Functions.SubStr3((string)ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(SymbolTable._ftphones), 16, 15));
							        cPhoneDesc = XSharp.Core.Functions.AllTrim(XSharp.Core.Functions.SubStr3((string)ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(SymbolTable._fpphones), 1, 15));
							        if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.AllTrim(cPhoneDesc), cDescWork) || XSharp.RT.Functions.Empty(cDescWork))
							        {  //Yes, to either: Description is empty or same description, add phone
                                        oMaster.FIELDPUT(SymbolTable._ft2, cPhoneWork);
                                        oMaster.FIELDPUT(SymbolTable._ft2desc, "");
                                    }
                                    else
							        {
								        // The prompt shows the linked phone's own description when
								        // it has one, otherwise the phone type read above.
								        cMsg = (!XSharp.RT.Functions.Empty(cDescWork) ? cDescWork : cPhoneType) + ": " + cPhoneWork;
								        if (ZipCodes.Functions.YesNoBox("Do you wish to record the WORK phone as follows? \r\n" + cMsg + "\r\n", "Contact information addition")) //Yes, add this phone
								        {
									        oMaster.FIELDPUT(SymbolTable._ft2, cPhoneWork);
									        if (XSharp.Core.Functions.AllTrim(cPhoneDesc) != cDescWork &&   // For others where customer defined
                                                !XSharp.RT.Functions.Empty(cDescWork))
									        {
										        oMaster.FIELDPUT(SymbolTable._ft2desc, cDescWork);
									        }
								        }
							        }	//	on description
						        }	//Work Phone empty and phone avail
                                // The date stamp and unlock run for every found link, even when
                                // nothing was written apart from the company.
                                oMaster.XReplDT();
                                oMaster.RecUnLock();
                        }
                        else
                        {
                            // When the linked client is not found, the pointer goes back to the
                            // client and the lock taken above is released.
                            oMaster.GoTo(nMaster);
                            oMaster.RecUnLock();
                        }
			        }
		        }
		        oLinkKsh.Skip(1);
                XSharp.RT.Functions.Send(oBrowser.Server, "Skip", 1);
            }
	        // Link records left over from a longer earlier list are deleted, stopping at the first
	        // record for another client or at end of file.
	        while (oLinkKsh.FIELDGET(cKEY) == nClientNo && !(bool)oLinkKsh.EoF)
	        {
                oLinkKsh.XDelete();
                oLinkKsh.XReplDT();
                oLinkKsh.Skip(1);
            }

	        return true;
		}

	}
}
