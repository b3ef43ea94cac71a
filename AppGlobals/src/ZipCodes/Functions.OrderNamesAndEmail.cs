/*
 * Rebuilds index tags, maps short order codes to index tag names, checks and sends email, and
 * creates or updates the data files the program needs. RebuildCdxIndexes deletes a server's index
 * file, builds one or two tags chosen by report name, and leaves the last tag built as the active
 * order. XCheckDomain and XCheckNoEmail run only when GLOnPROFILE is 1; each shows a message box
 * and returns false when an address is blocked. XSendEmail and XTextOut read the same rows of
 * subject, address and body, either sending them over SMTP or writing them to a text file.
 * XCheckFileStructures walks the table list from XFileArray, creating missing files and rebuilding
 * any whose structure has changed.
 */
using System;
using XSharp;
using XSharp.Internal;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

namespace ZipCodes
{
	public static partial class Functions { // Start of Class Functions

		//
		// RebuildCdxIndexes
		//
		public static void RebuildCdxIndexes(object oIvServer, string cReport)
		{
			// The old index is closed and its file deleted before any tag is built, so every tag
			// is created fresh in a new index file. FileDesc is then pointed back at the data
			// file.
			XSharp.Codeblock cbEval;
			string cExpr = "", cTag = "";

			((XUseFile)oIvServer).DeleteOpenIndexFile();
			XDelAnyFile(((string)((XUseFile)oIvServer).CdxFileName));
			((XUseFile)oIvServer).FileDesc = ((XUseFile)oIvServer).DatFileName;

			// DCRA and DCRN both build DATENAME and then TRANS, and differ only in the DATENAME
			// key. SCHFORM builds a single tag. Any other report builds no tag, and cTag stays
			// empty when SetOrder is called at the end.
			if ((RT.__StringEquals(cReport, "DCRA") || RT.__StringEquals(cReport, "DCRN")))
			{
				cTag = "DATENAME";

				if (RT.__StringEquals(cReport, "DCRA"))
				{
					// The key is the date as DToS text followed by the upper-cased description.
					// For example, 2023-01-05 with "rent" becomes "20230105RENT", so entries sort
					// by date and then by description without regard to case.
					cbEval = new ExpressionBlock(new NoArgDelegate<__Usual>(() => (__Usual)(RT.DToS((__Date)RT.__FieldGet("TDATE")) + Core.Upper((string)RT.__FieldGet("TDESC")))), " { || DToS(_FIELD->TDATE) + Upper( _FIELD->TDESC ) }");
					cExpr = "DToS(TDATE)+Upper(TDESC)";
				}
				else
				{
					// DCRN keys on the date field alone, so entries on the same date are not
					// ordered by description.
					cbEval = new ExpressionBlock(new NoArgDelegate<__Usual>(() => RT.__FieldGet("TDATE")), " { || _FIELD->TDATE }");
					cExpr = "TDATE";
				}

				OrderIndexBuilder.TemFileIndex((XUseFile)oIvServer, ((string)((XUseFile)oIvServer).CdxFileName), cbEval, cExpr, cTag);
				// cTag is overwritten here, so after a DCRA or DCRN rebuild the order that is set
				// at the end is TRANS, not DATENAME.
				cTag = "TRANS";
				// Str(TTRANS,7) right-aligns the number in seven characters, so 42 becomes "
				// 42". Text order then matches numeric order for non-negative values that fit in
				// seven characters.
				cbEval = new ExpressionBlock(new NoArgDelegate<__Usual>(() => (__Usual)RT.Str2((__Float)RT.__FieldGet("TTRANS"), 7u)), " { || Str(_FIELD->TTRANS,7) }");
				cExpr = "STR(TTRANS,7)";
				OrderIndexBuilder.TemFileIndex((XUseFile)oIvServer, ((string)((XUseFile)oIvServer).CdxFileName), cbEval, cExpr, cTag);
			}
			else
			{
				if (RT.__StringEquals(cReport, "SCHFORM"))
				{
					cTag = "SCHFORM";
					// The key joins four fields with the DToS date, so records group by type,
					// category, TCCI and TRDTYPE, then sort by date within each group.
					cbEval = new ExpressionBlock(new NoArgDelegate<__Usual>(() => RT.__FieldGet("TTYPE") + RT.__FieldGet("TCAT") + RT.__FieldGet("TCCI") + RT.__FieldGet("TRDTYPE") + RT.DToS((__Date)RT.__FieldGet("TDATE"))), " { || _FIELD->TTYPE + _FIELD->TCAT + _FIELD->TCCI + _FIELD->TRDTYPE + DToS(_FIELD->TDATE) }");
					cExpr = "TTYPE+TCAT+TCCI+TRDTYPE+DTOS(TDATE)";
					OrderIndexBuilder.TemFileIndex((XUseFile)oIvServer, ((string)((XUseFile)oIvServer).CdxFileName), cbEval, cExpr, cTag);
				}
			}

			((XUseFile)oIvServer).CreateOrder();
			((XUseFile)oIvServer).Commit();
			((XUseFile)oIvServer).SetIndex(((string)((XUseFile)oIvServer).CdxFileName));
			((XUseFile)oIvServer).SetOrder((__Usual)cTag);
		}        
		
		//
		// XLetOrdName
		//
        [ClipperCallingConvention(new string[] { "cIndex" })]
        public static __Usual XLetOrdName([System.Runtime.CompilerServices.CompilerGenerated()] params __Usual[] a)
        {
            __Usual cIndex;
            string cText;
	        
	        // Under the Clipper calling convention the argument may be omitted. cIndex then
	        // becomes NIL, which Empty treats as empty, so the result is FILENUM.
	        int __ClippArgCount = a == null ? 0 : a.Length;
	        cIndex = __ClippArgCount >= 1 ? a[0] : __Usual._NIL;
	        cText = "";

	        // Empty values, "0" and "DUP" all fall back to FILENUM. These three use inexact
	        // comparison, while the codes below are tested with the == operator.
	        if ( RT.Empty(cIndex) || __Usual.__InexactEquals(cIndex,"0") || __Usual.__InexactEquals(cIndex,"DUP") )
	        {
		        cText = "FILENUM";
            }
            else if ( cIndex == (__Usual)"A" )
            {
		        cText = "ALPHA";
            }
            else if ( cIndex == (__Usual)"N" )
            {
		        cText = "NAME";
            }
            else if ( cIndex == (__Usual)"Z" )
            {
		        cText = "ZIP";
            }
            else if ( cIndex == (__Usual)"D" )
            {
		        cText = "ADC";
            }
            else if ( cIndex == (__Usual)"S" )
            {
		        cText = "STATE";
            }
            else if ( cIndex == (__Usual)"C" )
            {
		        cText = "COUNTY";
            }
            else if ( cIndex == (__Usual)"Y" )
            {
		        cText = "CITY";
            }
            else if ( cIndex == (__Usual)"M" )
            {
		        cText = "MUNTWP";
            }
            else if ( cIndex == (__Usual)"W" )
            {
		        cText = "WARD";
            }
            else if ( cIndex == (__Usual)"P" )
            {
		        cText = "PRECINCT";
            }
            else if ( cIndex == (__Usual)"T" )
            {
		        cText = "TRACT";
            }
            else if ( cIndex == (__Usual)"B" )
            {
		        cText = "BLOCK";
            }
            else if ( cIndex == (__Usual)"HC" )
            {
		        cText = "HOUSECITY";
            }
            else if ( cIndex == (__Usual)"HZ" )
            {
		        cText = "HOUSEZIP";
            }
            else if ( cIndex == (__Usual)"E" )
            {
		        cText = "EMAIL";
            }
            else if ( cIndex == (__Usual)"K" )
            {
		        cText = "WALK";
	        }
	        
	        // Any code not listed, such as "X", returns an empty string rather than a default tag.
	        return (__Usual)cText;        
        }  
        
		//
		// XPsfOrdName
		//
		public static string XPsfOrdName( string cIndex )
        {
            // Only Z, D, S and Y are recognised. Every other code, including "A", falls through to
            // NAME.
            string cText;
	        
	        if ( 
            RT.__StringEquals( cIndex, "Z" ) )
            {
		        cText = "ZIP";
            }
            else if ( RT.__StringEquals( cIndex, "D" ) )
            {
		        cText = "ADC";
            }
            else if ( RT.__StringEquals( cIndex, "S" ) )
            {
		        cText = "STATE";
            }
            else if ( RT.__StringEquals( cIndex, "Y" ) )
            {
		        cText = "CITY";
            }
            else
            {
		        cText = "NAME";
	        }
	        
	        return cText;
        }
		
		//
		// XSeaOrdname
		//
		public static string XSeaOrdname( string cIndex )
        {
            string cText;
	        
	        // Space(0) gives an empty string, which is what an unknown code returns. Here "A" maps
	        // to NAME, whereas XLetOrdName maps it to ALPHA.
	        cText = Core.Space( 0u );

	        
            if ( 
            RT.__StringEquals( cIndex, "A" ) )
            {
		        cText = "NAME";
            }
            else if ( RT.__StringEquals( cIndex, "Z" ) )
            {
		        cText = "ZIP";
            }
            else if ( RT.__StringEquals( cIndex, "D" ) )
            {
		        cText = "ADC";
            }
            else if ( RT.__StringEquals( cIndex, "S" ) )
            {
		        cText = "STATE";
            }
            else if ( RT.__StringEquals( cIndex, "C" ) )
            {
		        cText = "COUNTY";
            }
            else if ( RT.__StringEquals( cIndex, "Y" ) )
            {
		        cText = "CITY";
            }
            else if ( RT.__StringEquals( cIndex, "M" ) )
            {
		        cText = "MUNTWP";
            }
            else if ( RT.__StringEquals( cIndex, "W" ) )
            {
		        cText = "WARD";
            }
            else if ( RT.__StringEquals( cIndex, "P" ) )
            {
		        cText = "PRECINCT";
            }
            else if ( RT.__StringEquals( cIndex, "T" ) )
            {
		        cText = "TRACT";
            }
            else if ( RT.__StringEquals( cIndex, "B" ) )
            {
		        cText = "BLOCK";
            }
            else if ( RT.__StringEquals( cIndex, "4" ) )
            {
		        cText = "UDEF4";
            }   
            else if ( RT.__StringEquals( cIndex, "F" ) )
            {
		        cText = "CONG";
            }                 
            else if ( RT.__StringEquals( cIndex, "E" ) )
            {
		        cText = "SENATE";
            }      
            else if ( RT.__StringEquals( cIndex, "H" ) )
            {
		        cText = "HOUSE";
	        }
	        
	        return cText;
        }
        
        //
        // XCarrierDomain
        //
	    public static string XCarrierDomain( string cCarrier )
	    {
		    string cDomain;
		    
		    cDomain = Core.Space(0u);
            // The carrier name is upper-cased first, so "verizon" and "Verizon" match the same
            // entry.
            cCarrier = Core.Upper(cCarrier);
		    
            if ( 
            RT.__StringEquals( cCarrier,  "ALLTEL" ) ) { 
			    cDomain = "message.alltel.com";
	        }
	        else if ( RT.__StringEquals( cCarrier,  "AT&T" ) ) { 
			    cDomain = "txt.att.net";
	        }
	        else if ( RT.__StringEquals( cCarrier,  "CINGULAR" ) ) { 
			    cDomain = "cingularme.com";
	        }
	        else if ( RT.__StringEquals( cCarrier,  "METRO PCS" ) ) { 
			    cDomain = "mymetropcs.com";
	        }
	        else if ( RT.__StringEquals( cCarrier,  "NEXTEL" ) ) { 
			    cDomain = "messaging.nextel.com";
	        }
	        else if ( RT.__StringEquals( cCarrier,  "POWERTEL" ) ) { 
			    cDomain = "ptel.com";
	        }
	        else if ( RT.__StringEquals( cCarrier,  "QWEST" ) ) { 
			    cDomain = "qwestmp.com";
	        }
	        else if ( RT.__StringEquals( cCarrier,  "SPRINT" ) ) { 
			    cDomain = "messaging.sprintpcs.com";
	        }
	        else if ( RT.__StringEquals( cCarrier,  "SUNCOM" ) ) { 
			    cDomain = "tms.suncom.com";
	        }
	        else if ( RT.__StringEquals( cCarrier,  "T-MOBILE" ) ) { 
			    cDomain = "tmomail.net";
	        }
	        else if ( RT.__StringEquals( cCarrier,  "US CELLULAR" ) ) { 
			    cDomain = "email.uscc.net";
	        }	       
	        else if ( RT.__StringEquals( cCarrier,  "VIRGIN MOBILE" ) ) { 
			    cDomain = "vmobl.com";
	        }	        	        	        	
	        else if ( RT.__StringEquals( cCarrier,  "VERIZON" ) ) { 
			    cDomain = "vtext.com";
	        }	        	
	        else if ( RT.__StringEquals( cCarrier,  "VOICESTREAM" ) ) { 
			    cDomain = "voicestream.net";
	        }

            // Returns the domain for the carrier, or an empty string for an unknown carrier.
            return cDomain;
        }	

        //
        // XCheckDomain
        //
        public static bool XCheckDomain( string cEmail )
        {
	        bool lOk;
	        string cDomain;
	        string cBadDomains;
	        
	        // Without an "@" the whole string is treated as the domain.
	        cDomain = cEmail;
	        lOk = true;
			
			// When GLOnPROFILE is not 1 no check is made, and every address passes.
			if (GLOnPROFILE == 1)
			{

				// The list is wrapped in "~" delimiters, so a test for "~name~" matches only a
				// whole entry, never part of a longer one.
				cBadDomains = ("~720strategies~aristotle~aspectcompliance~blueandco~bluewavepolitics~bulldogcompliance~campaignfinancial~cmandco~comerica~concentricoffice~ctpok~dbcapitolstrategies~ddcadvocacy~ddcpublicaffairs~donelson~electioncfo~electioncompliance~feccomplianceinc~"
					+ "fecfinancial~frdemo~hdafec~samplefirm~micropac~morganmeredith~myfecnotices~pactrack~pass1~pdscompliance~perkinscoie~politicalcompliance~politicalvisions~redcurve~sdpcaging~sierraclub~southforward~stakeholder~");


				if (Core.Instr("@", cEmail))
				{
					cDomain = Core.SubStr2(cEmail, Core.At("@", cEmail) + 1u);
				}

				if (Core.Instr(".",cDomain))
				{
					// Text is cut before the last dot. "b.com" becomes "b" and "mail.example.org"
					// becomes "mail.example". Only a name that has no dots once this suffix is
					// removed can equal a list entry.
					cDomain = Core.SubStr3(cDomain, 1u, Core.RAt(".",cDomain) - 1u);
				}

				cDomain = Core.AllTrim(cDomain);
				// The domain is lower-cased because the list entries are lower case. A mixed-case
				// address still matches an entry.
				if (Core.Instr("~" + Core.Lower(cDomain) + "~", cBadDomains))
				{
					MsgBox(new __Usual[] { "The domain name " + Core.Upper(cDomain) + " is flagged for no emails.", "Flagged Domain" });
					lOk = false;
				}
			}

			return lOk;
		}
        
        //
        // XCheckNoEmail
        //
        public static bool XCheckNoEmail( string cEmail, XUseFile oNoEmail )
        {
	        bool lOk;
	        string cTag;
	        string cTestEmail;
	        
	        lOk = true;
	        
			if (GLOnPROFILE == 1)
			{
				// This value is treated as the current order name: it is compared with "EMAIL" and
				// later passed back to SetOrder to restore it.
				cTag = (string)oNoEmail.OrderInfo((__Usual)5);
				if (cTag != "EMAIL")
				{
					oNoEmail.SetOrder((__Usual)"EMAIL");
				}

				// Addresses are trimmed and upper-cased before the seek, so they match however the
				// user typed them, provided the EMAIL keys are stored in the same form.
				cTestEmail = Core.AllTrim(Core.Upper(cEmail));
				if ((bool)oNoEmail.Seek(new __Usual[] { cTestEmail, false, false }))
				{
					MsgBox(new __Usual[] { "Can't email to " + cEmail, "Restricted" });
					lOk = false;
				}

				// The original order is restored whether or not the address was found, so the
				// caller's order is unchanged.
				if (cTag != "EMAIL")
				{
					oNoEmail.SetOrder((__Usual)cTag);
				}
			}

			return lOk;
		}
        
        //
        // XSendEmail
        //
        public static bool XSendEmail( __Array aAttach, __Array aEMail, XFixedText oFXHelp, __Array aParams )
        {
	        uint wEmail, wPort, i;
	        bool lParam, lSent = false;
	        string cText, cText1, cText2, cText3;
	        VO.CEmail oCEmail;
	        VO.CSmtp oCSmtp;
	        
	        // Each aEMail row holds the subject, destination address and body. aParams holds the
	        // sender name, sender address, reply-to address, a value passed to the CSmtp
	        // constructor, the port, a secure flag, a user name and a password, in that order.
	        wEmail = RT.ALen(aEMail);
	        wPort = (uint)aParams[4];
	        lParam = (bool)aParams[5];
	        cText1 = (string)aParams[6];
	        cText2 = (string)aParams[7];
	        
	        // A new message and SMTP object are built for each row, so every recipient gets a
	        // separate message with one destination address. The same attachments go to all of
	        // them.
	        for (i = 1; i <= wEmail; ++i )
	        {
		        // DoEvents keeps the window responsive during a long send loop.
		        RT.DoEvents();
		        oCEmail = new VO.CEmail();
		        oCEmail.Subject = aEMail[(int)i-1,0];     
		        oCEmail.CCList = (__Array)null;
		        oCEmail.FromName = aParams[0];               
		        oCEmail.FromAddress = aParams[1];
		        oCEmail.ReplyTo = aParams[2];              
		        cText3 = (string)aParams[3];
		        oCEmail.AttachmentFileList = aAttach;              
		        oCEmail.DestList = new __Array( new __Usual[] { aEMail[(int)i-1,1] } );
		        oCEmail.MailBody = aEMail[(int)i-1,2];
		        
		        // The helper text control shows the current address as a progress display.
		        oFXHelp.Buffer = ((IIndexer)oCEmail.DestList)[0];
		        oCSmtp = new VO.CSmtp(new __Usual(oCEmail), cText3, wPort);
		        oCSmtp.SecureSMTP = lParam;
		        oCSmtp.UserName = cText1;
		        oCSmtp.PassWord = cText2; 
		        lSent = (bool)oCSmtp.SendMail();
				if (!lSent)
				{
					oCSmtp.CheckReply();
					cText = (string)("Error: " + oCSmtp.ReplyString + CRLF + CRLF);
					// Str with width 4 right-aligns the port, so 25 shows as "  25".
					cText = cText + "Port: " + RT.Str2((__Float)wPort, 4u) + CRLF;
	                string cTempText = "";
	                if (lParam)
	                {
	                    cTempText = "Yes";
	                }
	                else
	                {
	                    cTempText = "No";
	                }
	                cText = cText + "Secure: " + cTempText + CRLF;
					cText = cText + "User: " + cText1 + CRLF;
					cText = cText + "Password: " + cText2 + CRLF + CRLF;
					// Answering yes resends this message to the same recipient before the loop
					// moves on.
					if (!YesNoBox(
								new __Usual[] { cText + "Do you wish to try again?", "SMTP Reply" }))
					{
						oCSmtp.Close();
	                    return (false);
					}
					// Decrementing i here cancels the loop's increment, so the same row is sent
					// again.
					--i;
				}
				oCSmtp.Close();
	        }
	        
	        // Returns the result of the last send. With no rows the loop never runs, and the
	        // initial false is returned.
	        return lSent;
        }
        
        //
        // XTextOut
        //
        public unsafe static bool XTextOut( __Array aAttach, __Array aEMail, XFixedText oFXHelp, __Array aParams )
        {
	        bool lSent = false;
	        uint i, j;
	        string cText;
	        IntPtr hFile;
	        __Array aDest;
	        
	        // FCreate makes email.txt in the current directory, replacing any existing file with
	        // that name.
	        hFile = Core.FCreate("email.txt");
	        
	        j = RT.ALen(aEMail);
	        for (i = 1; i <= j; ++i )
	        {
		        RT.DoEvents();
		        aDest = new __Array(new __Usual[] { aEMail[(int)i-1,1] });
		        
		        cText = (string)aEMail[(int)i-1,2];
                // Each row is written as the address, a comma and the body, followed by two line
                // breaks. No subject is written.
                Core.FWrite(hFile,
                                (string)(aDest[0]+","+cText+ CRLF+ CRLF)
                               );
                oFXHelp.Buffer = aDest[0];
	        }
            
            Core.FClose(hFile);
	        return lSent;
        }
 
        //
        // XCheckFileStructures
        //
        public static __Array XCheckFileStructures( bool lEraseIndexes )
        {
	        uint wRows, i;
	        string cFile, cIndexFile, cFile1, cDir;
	        __Array aFiles, aCreated, aStruct;
	        XUseFile fFile;

            // XFileArray supplies the table names in a fixed order. The first pass creates missing
            // files and erases indexes, and the second pass checks structures.
            aFiles = XFileArray();
	        wRows = RT.ALen(aFiles);
	        aCreated = new __Array(new __Usual[0]);
	        
	        for (i = 1; i <= wRows; ++i )
	        {
		        cFile = (string)aFiles[(int)i-1,0];
		        
		        if (!Core.File(GLOcDATAPATH + cFile))
		        {
			        // Declining to create a file returns the single-element array {"NO"} at once,
			        // so the caller can tell this apart from a list of created file names.
			        if (!YesNoBox(new __Usual[] { "File "+cFile+" is missing.  Do you wish to create it?  (If you answer NO, the program cannot continue.)", "FILPAC Version " + GLOcVERSION }))
			        {
				        return new __Array(new __Usual[] { "NO" });
			        }
			        
			        aStruct = XFileStructureArray(cFile);
			        // A missing file is created empty with the expected structure under the DBFCDX
			        // driver, and its name is added to aCreated.
			        RT.DbCreate(new __Usual[] { GLOcDATAPATH + cFile, aStruct, "DBFCDX" });
			        RT.AAdd(aCreated, cFile);
		        }
		        
		        if (lEraseIndexes)
		        {
			        // The index name is the data file name with DATFILE_EXT replaced by
			        // CDXFILE_EXT. If the erase fails, the DOS error text is shown, and the loop
			        // continues.
			        cIndexFile = GLOcDATAPATH + RT.StrTran(new __Usual[] { cFile, DATFILE_EXT, CDXFILE_EXT });
			        if (Core.File(cIndexFile))
			        {
				        if (!Core.FErase(cIndexFile))
				        {
					        MsgBox(new __Usual[] { Core.DosErrString(Core.FError()), cFile });
				        }
			        }
		        }
	        }
	        
	        // The second pass also opens files created in the first pass. Their structure should
	        // then match, so no replacement is made for them.
	        for (i = 1; i <= wRows; ++i )
	        {
		        cFile = (string)aFiles[(int)i-1,0];
		        
		        fFile = new XUseFile(new __Usual[] { RT.StrTran(new __Usual[] { cFile, DATFILE_EXT }), "", true, false, 7 });
		        
		        aStruct = XFileStructureArray(cFile);
		        if (!XStructureCompare(fFile, aStruct))
		        {
			        // When the structure differs, a file with the same base name but a .XYZ
			        // extension is created with the new layout. Its alias is that name with every
			        // ".X" removed. It is recorded in aCreated so the caller can act on it.
			        cFile1 = RT.StrTran(new __Usual[] { cFile, DATFILE_EXT, ".XYZ" });
			        RT.DbCreate(new __Usual[] { GLOcDATAPATH + cFile1, aStruct, "DBFCDX", false, RT.StrTran(new __Usual[] { cFile1, ".X" }) });
			        RT.AAdd(aCreated, cFile1);
			        // DbCloseArea closes the current work area, which is the area holding the .XYZ
			        // file.
			        RT.DbCloseArea();
			        // Instr tests whether the file name appears in the slash-separated list. For
			        // those files, every temp file that begins with the same first three
			        // characters is erased. For example, "TEM.KSH" erases GLOcTEMPPATH+"TEM*.*".
			        if (Core.Instr(cFile, "ELLELIA.KSH/LET.KSH/MEM.KSH/NOF.KSH/PAR.KSH/SEA.KSH/TEM.KSH"))
			        {
				        cDir = GLOcTEMPPATH + Core.SubStr3(cFile, 1u, 3u) + "*.*";
				        RT.AEval( RT.Directory(cDir, __Usual._NIL), new CodeBlock(new OneArgDelegate<__Usual, __Usual>( (__Usual aFile) => Core.FErase((string)((__Usual)GLOcTEMPPATH + ((IIndexer)aFile)[0])) ), " {|aFile| FErase( GLOcTEMPPATH+aFile[F_NAME]) }") );
			        }
		        }
		        fFile.Close();
	        }
	        
	        // Returns the names of every file created or rebuilt. The result is empty when nothing
	        // changed.
	        return aCreated;
        }
        
        //
        // XFileArray
        //
        public static __Array XFileArray()
        {
	        __Array aArray;
	        
	        // Each row holds a data file name and a display description. The description for
	        // CPG.KSH is built from GLOcSCHFORM with an "s" added. XCheckFileStructures reads only
	        // the first column and handles the rows in this order.
	        aArray = new __Array 
	        (new __Usual[] {
                 new __Array( new __Usual[] { "IVSYSTEM.KSH", "Initialization" } ),
                 new __Array( new __Usual[] { "IVBRANCH.KSH", "Committee" } ),
                 new __Array( new __Usual[] { "IVNUMBER.KSH", "Transaction Numbers" } ),
                 new __Array( new __Usual[] { "IVOLDNEW.KSH", "System Support" } ),
                 new __Array( new __Usual[] { "IVOPERID.KSH", "Operator IDs" } ),
                 new __Array( new __Usual[] { "IVSETSYS.KSH", "System Settings" } ),
                 new __Array( new __Usual[] { "BATCH.KSH", "Batches" } ),
                 new __Array( new __Usual[] { "CHNG.KSH", "Change Data" } ),
                 new __Array( new __Usual[] { "COM.KSH", "Support Codes" } ),
                 new __Array( new __Usual[] { "COUNTY.KSH", "Counties" } ),
                 new __Array( new __Usual[] { "CPG.KSH", GLOcSCHFORM + "s" } ),
                 new __Array( new __Usual[] { "CREG.KSH", "Check Register" } ),
                 new __Array( new __Usual[] { "DOC.KSH", "Documents" } ),
                 new __Array( new __Usual[] { "EOPN.KSH", "Expenditures" } ),
                 new __Array( new __Usual[] { "FECEO.KSH", "Bad Occ & Empl" } ),
                 new __Array( new __Usual[] { "FOPN.KSH", "Location Goals" } ),
                 new __Array( new __Usual[] { "GLA.KSH", "GL Accounts" } ),
                 new __Array( new __Usual[] { "GOPN.KSH", "List Entries" } ),
                 new __Array( new __Usual[] { "GROUPS.KSH", "Groups" } ),
                 new __Array( new __Usual[] { "IMPHIS.KSH", "Import History" } ),
                 new __Array( new __Usual[] { "IOPN.KSH", "Items" } ),
                 new __Array( new __Usual[] { "LINK.KSH", "Links" } ),
                 new __Array( new __Usual[] { "LOC.KSH", "Locations" } ),
                 new __Array( new __Usual[] { "LOGHIS.KSH", "Log History" } ),
                 new __Array( new __Usual[] { "MASTER.KSH", "Master" } ),
                 new __Array( new __Usual[] { "MASTR2.KSH", "Master Secondary" } ),
                 new __Array( new __Usual[] { "MASSUP.KSH", "Master Support" } ),
                 new __Array( new __Usual[] { "MLT.KSH", "Report Settings" } ),
                 new __Array( new __Usual[] { "NOTE.KSH", "Notepad" } ),
                 new __Array( new __Usual[] { "PCT.KSH", "Precincts" } ),
                 new __Array( new __Usual[] { "PSF.KSH", "Postal" } ),
                 new __Array( new __Usual[] { "ROPN.KSH", "Receipts" } ),
                 new __Array( new __Usual[] { "RPT.KSH", "Saved Reports" } ),
                 new __Array( new __Usual[] { "SOC.KSH", "Social Media" } ),
                 new __Array( new __Usual[] { "VOPN.KSH", "Contacts" } ),
                 new __Array( new __Usual[] { "WOPN.KSH", "Workers" } ),
                 new __Array( new __Usual[] { "ZIP.KSH", "Zip Codes" } )
		    });
	        
	        return aArray;
        }
    } //  End of Class Functions
}
