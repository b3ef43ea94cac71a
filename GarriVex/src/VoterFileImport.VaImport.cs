/*
 * Imports voter-registration records one at a time, either from an open table (oIMPORT) or from a
 * delimited text file (pIMPORT), and merges them into the MASTER table (oIvMaster), matching on a
 * nine-digit registration number under the "SSN" order. Each record's names, residential address,
 * districts, precinct and birth date are normalized, and ChangeAdd decides whether a new MASTER
 * record is appended or the current one is updated. The mode in nParAct changes the work done: 1
 * applies transaction codes through VAUpdates and logs non-cancel transactions to oIvGopnKsh, 2
 * writes election participation into the 24-character vote string, and modes below 2 load the
 * address and mailing fields. A mailing address that differs from the built residential line is
 * written to oIvMastr2 under the record's file number. Dialog counters and the progress bar
 * advance for each record, and the tables are committed every 1,000 records.
 */
#pragma warning disable 1591

using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static ZipCodes.Functions;
using static WindowCommands.Functions;
using XSharp.RDD;

using XSharp.RT;
using System;
using XSharp;

public partial class VoterFileImport : MergeImport 
{
    /// <summary>
    /// Returns false when MASTER cannot be opened or when lAbortPrint is set during the loop, and
    /// true once the input runs out. The mode nParAct is the first element of args, or NIL when no
    /// arguments are passed.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "nParAct" })]
    public virtual unsafe __Usual VAImport(params __Usual[] args) 
    {   
        // Holds one parsed text line. It stays null for table input, which is why the election
        // code below chooses between fields and oIMPORT by lIsCSV.
        __Array fields = null;

        // Only the table branch fills this, from eff_date. With text input it keeps its default
        // value for the whole run.
        __Date effectiveDate = default;
        // Records are dated today unless mode 1 replaces this with each record's own transaction
        // date.
        __Date transDate = default;
        int argCount = (args == null) ? 0 : args.Length;
        
        __Usual nParAct = (argCount < 1) ? __Usual._NIL : args[0];
        
        string cElect = "";
        
        int changeResult;
        uint lastFileNo;
        uint fileNo;
        uint i;
        uint electionSlot;
        __Symbol fieldSymbol;
        uint checkedCount;
        String checkedText = "";
        uint addedCount;
        uint updatedCount;
        String line = "";
        XSharp.Codeblock moreRecords;
        __Date today;
        uint boxPos;
        String mailCompare = "";
        String regNumber = "";
        String prefix = "";
        String lastName = "";
        String firstName = "";
        String middleName = "";
        String suffix = "";
        String houseNumber = "";
        String houseSuffix = "";
        String streetName = "";
        String streetType = "";
        String streetPreDir = "";
        String streetPostDir = "";
        String apartment = "";
        String address1 = "";
        String address2 = "";
        String city = "";
        String state = "";
        String zip = "";
        String mailFlag = "";
        ushort congDist;
        ushort houseDist;
        ushort senateDist;
        String county = "";
        String precinctCode = "";
        String municipality = "";
        String precinctAux = "";
        String precinctName = "";
        String gender = "";
        String birthDate = "";
        __Date regDate;
        String codeType = "";
        String codeValue = "";
        String mailCode = "";
        __Array elections;
        
        String mail1 = "";
        String mail2 = "";
        String mailCity = "";
        String mailState = "";
        String mailZip = "";
        
        // In mode 2 no record assigns the address and mailing fields, so they keep these empty
        // values for the whole run.
        mailZip = Space(  0 );
        mailState = Space(  0 );
        mailCity = Space(  0 );
        mail2 = Space(  0 );
        mail1 = Space(  0 );
        precinctName = Space(  0 );
        zip = Space(  0 );
        state = Space(  0 );
        city = Space(  0 );
        apartment = Space(  0 );
        streetPostDir = Space(  0 );
        streetType = Space(  0 );
        streetName = Space(  0 );
        streetPreDir = Space(  0 );
        houseSuffix = Space(  0 );
        houseNumber = Space(  0 );
        // CToD of blanks gives an empty date. regDate keeps it in mode 2, and in table mode until
        // a record supplies regdate.
        regDate = CToD( Space(  10 ) );
        cElect = Space(  0 );
        // Mode 1 registers two groups of transaction codes. "X" codes are cancellations, and their
        // value later goes into the first five characters of fmail. "G" codes are other changes
        // that are logged to oIvGopnKsh. The seven NXV* values here must stay in step with the
        // list checked when a G transaction clears fmail.
        if (__Usual.__InexactEquals(nParAct , 1 ))
        {
            
            this.CodeSetup("X"  , "NXVF"  , "VotrReg Canceled: Felon"  );
            this.CodeSetup("X"  , "NXVT"  , "VotrReg Canceled: Transfer Out"  );
            this.CodeSetup("X"  , "NXVO"  , "VotrReg Canceled: Out of State"  );
            this.CodeSetup("X"  , "NXVR"  , "VotrReg Canceled: Registrar Error"  );
            this.CodeSetup("X"  , "NXVI"  , "VotrReg Canceled: Ineligible"  );
            this.CodeSetup("X"  , "NXVD"  , "VotrReg Canceled: Declared Non-Citizen"  );
            this.CodeSetup("X"  , "NXVM"  , "VotrReg Canceled: Mentally Incapacitated"  );
            this.CodeSetup("G"  , "VR_CORRECT"  , "VotrReg Change: Correction"  );
            this.CodeSetup("G"  , "VR_CHGOUT"  , "VotrReg Modify: Change out"  );
            this.CodeSetup("G"  , "VR_CHGIN"  , "VotrReg Modify: Change in"  );
            this.CodeSetup("G"  , "VR_ADRCHG"  , "VotrReg Modify: Address change"  );
            this.CodeSetup("G"  , "VR_ADDTRIN"  , "VotrReg Add: Transfer in"  );
            this.CodeSetup("G"  , "VR_ADDNEW"  , "VotrReg Add: New"  );
            this.CodeSetup("G"  , "VR_DUP"  , "VotrReg Modify: Duplicate"  );
            this.CodeSetup("G"  , "VR_REACT"  , "VotrReg Modify: Reactivate"  );
            this.CodeSetup("G"  , "VR_NAMECHG"  , "VotrReg Modify: Name change"  );
            this.CodeSetup("G"  , "VR_NADDRCH"  , "VotrReg Modify: Name/address change"  );
            this.CodeSetup("G"  , "VR_REINST"  , "VotrReg Add: Reinstate"  );
            this.CodeSetup("G"  , "VR_UPDATE"  , "VotrReg Modify: Updated"  );
        }
        else
        {
            transDate = XDateToday(  );
        }
        
        // The caps checkbox is read once, so toggling it during the import has no effect on this
        // run.
        lCllC = oDCCapsCBX.Checked;
        // moreRecords is evaluated at the top of each pass. Table input stops at oIMPORT EOF, and
        // text input stops at the end of pIMPORT, after VAInit has been called with the mode.
        if (!lIsCSV)
        {
            moreRecords = new CodeBlock3( new ResultFactory<__Usual>( () => !oIMPORT.EoF ), " { || !oIMPORT:EOF }" ) ;
        }
        else
        {
            this.VAInit(nParAct);
            moreRecords = new CodeBlock3( new ResultFactory<__Usual>( () => !FEof( pIMPORT ) ), " { || !FEof( pIMPORT ) }" ) ;
        }
        today = XDateToday(  );
        // Seeds file numbering. With an empty MASTER the first appended record gets fano 1.
        // Otherwise the bottom record in FILE order supplies the start: if its fano is 1200, the
        // next append gets 1201.
        if (__Usual.__InexactEquals(oIvMaster.RecCount , 0 ))
        {
            lastFileNo = 0;
        }
        else
        {
            oIvMaster.SetOrder("FILE" );
            oIvMaster.GoBottom(  );
            lastFileNo = (uint)oIvMaster.FIELDGET("fano" );
        }
        
        // The chained assignment zeroes all three counters.
        addedCount = (updatedCount = (checkedCount = 0));
        elections = new __Array();
        // Builds 24 rows of {code, mark}. The code is the first three characters of setup fields
        // DFE1 to DFE24, since LTrim(Str2(i,2)) turns 1 into "1". Row i matches position i of the
        // vote string.
        for (i = 1; i <= 24; i++)
        {
            fieldSymbol = String2Symbol("DFE" + LTrim(Str2(i,  2 )));
            AAdd(elections,  new __Array(new __Usual[] { SubStr3((string)GLOoIVSETSYS.FIELDGET(fieldSymbol),  1 , 3 ),
                Space( 0 ) }) );
        }
        
        // When MASTER has no SSN order, it is closed, XCdxfile is run on it and it is reopened,
        // before the Used check decides whether to go on.
        if (__Usual.__InexactEquals(oIvMaster.XOrderNo("SSN" ) , 0 ))
        {
            oIvMaster.Close(  );
            XCdxfile("MASTER"  , ( byte )7);
            oIvMaster = new XUseFile( "MASTER"  ,  "MASTER"  ,  false  ,  false  ,  7  );
        }
        if (!oIvMaster.Used )
        {
            return( false );
        }
        // ChangeAdd is passed regNumber together with the "SSN" tag, so this order must be active
        // before the loop starts.
        oIvMaster.SetOrder("SSN" );
        
        while (__Usual.__InexactEquals(Eval( moreRecords ) , true ))
        {
            // DoEvents lets the dialog process input so lAbortPrint can be set. On abort the
            // method returns false at once, without the periodic commit.
            DoEvents(  );
            if (lAbortPrint)
            {
                return( false );
            }
            
            // Each record starts with blank marks. Empty(" ") is true, so only elections found in
            // this record change the vote string.
            for (i = 1; i <= 24; i++)
            {
                elections[(int)i - 1, 1]  = Space(  1 );
            }
            
            if (lIsCSV)
            {
                // CRLF files are read with FReadLine2. Any other terminator is read with XReadLine
                // using cLineTerm. Both read at most 2096 characters.
                if (__StringEquals(cLineTerm, "\r\n"))
                {
                    line = FReadLine2( pIMPORT  ,  2096 );
                }
                else
                {
                    line = XReadLine( pIMPORT  ,  2096  , cLineTerm );
                }
                
                // A positive nDelimiter selects that delimiter. Otherwise the line is parsed as
                // comma-separated.
                if (nDelimiter>0)
                {
                    fields = XDelim2Array( line  ,  (uint)nDelimiter );
                }
                else
                {
                    fields = XComma2Array( line  ,  false  ,  0 );
                }
                
                // An empty field array ends the loop just as end of file does, and the method
                // still returns true.
                if (Empty( fields ))
                {
                    break;
                }
                
                // Both codes reset to a single blank for each record. Only mode 1 overwrites them,
                // because VAUpdates receives an array and its third and fourth elements are copied
                // back afterwards.
                codeValue = (codeType = Space(  1 ));
                if (__Usual.__InexactEquals(nParAct , 1 ))
                {
                    __Usual[] updateArgs = new __Usual[] { fields[A_TYPE - 1],
                        Upper( (string)fields[A_REASON - 1] ),
                        codeType,
                        codeValue };
                    this.VAUpdates( updateArgs );
                    codeType = (string)updateArgs[2];
                    codeValue = (string)updateArgs[3];
                    transDate = CToD( (string)fields[A_TRANSDATE - 1] );
                }
                
                // Left-pads the registration number with zeros to nine characters, so "12345"
                // becomes "000012345" and matches the form stored in fssn.
                regNumber = PadL( AllTrim( (string)fields[A_REG_NUM - 1] )  ,  9  ,  "0"  );
                prefix = Space(0);
                lastName = (string)fields[A_LNAME - 1];
                firstName = (string)fields[A_FNAME - 1];
                middleName = (string)fields[A_MNAME - 1];
                suffix = (string)fields[A_NAMESUF - 1];
                // The locality is zero-padded to three digits and the precinct to four, so loc "7"
                // and prec "12" give precinctCode "007-0012".
                county = PadL( AllTrim( (string)fields[A_LOC - 1] )  ,  3  ,  "0"  );
                precinctCode = ( county + "-") + PadL( AllTrim( (string)fields[A_PREC - 1] )  ,  4  ,  "0"  );
                
                // Val of a blank field gives 0, so a missing district is stored as 0.
                congDist = (ushort)Val( (string)fields[A_CD - 1] );
                
                senateDist = (ushort)Val( (string)fields[A_SEN_DIST - 1] );
                
                houseDist = (ushort)Val( (string)fields[A_HSE_DIST - 1] );
                
                gender = (string)fields[A_GENDER - 1];
                
                // A date containing "/" is parsed by CToD under the current date format and stored
                // as DToS text (YYYYMMDD). Any other value is stored as read.
                if (Instr( "/"  , (string)fields[A_DOB - 1] ))
                {
                    birthDate = DToS(CToD( (string)fields[A_DOB - 1] ));
                }
                else
                {
                    birthDate = (string)fields[A_DOB - 1];
                }
                // Modes 0 and 1 load the address, mailing and registration-date fields. Mode 2
                // loads only the election key.
                if (nParAct < 2)
                {
                    // NtoC right-aligns the number in six places with no decimals, so "123"
                    // becomes "   123". Non-numeric text gives "     0".
                    houseNumber = NtoC( (__Float)Val( (string)fields[A_HOUSENUMBER - 1] ), 6, 0 );
                    houseSuffix = (string)fields[A_HSE_NM_SUF - 1];
                    streetPreDir = (string)fields[A_ST_PREDIR - 1];
                    streetName = (string)fields[A_ST_NAME - 1];
                    streetType = (string)fields[A_ST_TYPE - 1];
                    streetPostDir = (string)fields[A_ST_DIR - 1];
                    apartment = (string)fields[A_APT_PO - 1];
                    city = (string)fields[A_RCITY - 1];
                    state = (string)fields[A_RSTATE - 1];
                    zip = (string)fields[A_ZIP5 - 1];
                    precinctName = (string)fields[A_PRECNAME - 1];
                    
                    // A single StrTran pass halves each run of double spaces, so four spaces
                    // become two. The mail comparison later runs another pass.
                    mail1 = XSharp.RT.Functions.StrTran( fields[A_MAIL_1 - 1], Space(  2 ), Space(  1 ) );
                    mail2 = (string)fields[A_MAIL_2 - 1];
                    mailCity = (string)fields[A_MAIL_CITY - 1];
                    mailState = (string)fields[A_MAIL_ST - 1];
                    mailZip = (string)fields[A_MAIL_ZIP - 1];
                    
                    regDate = CToD( (string)fields[A_REGDATE - 1] );
                }
                else
                {
                    // Builds a three-character election key from the first letter of the election
                    // type and the last two digits of the year: "General" and "2016" give "G16".
                    // The named primary is forced to "M12". The key must equal a DFE code to be
                    // recorded.
                    cElect = SubStr3( (string)fields[A_ELECTTYPE - 1],  1 ,  1 ) +
                             SubStr3( (string)fields[A_ELECTYEAR - 1],  3 ,  2 );
                    if (__Usual.__InexactEquals(fields[A_ELECTNAME - 1] , "2012 March Republican Presidential Primary" ))
                    {
                        cElect = "M12" ;
                    }
                }
            }
            else
            {
                // Mirrors the text branch field for field. Unlike that branch, it also trims the
                // address parts and birth date, and reads eff_date.
                codeValue = (codeType = Space(  1 ));
                if (__Usual.__InexactEquals(nParAct , 1 ))
                {
                    __Usual[] updateArgs = new __Usual[] { oIMPORT.FIELDGET( "trans_type" ),
                        Upper( (string)oIMPORT.FIELDGET( "reason" ) ),
                        codeType,
                        codeValue };
                    this.VAUpdates( updateArgs );
                    codeType = (string)updateArgs[2];
                    codeValue = (string)updateArgs[3];
                    transDate = CToD( (string)oIMPORT.FIELDGET( "trans_date" ) );
                }
                
                regNumber = PadL( AllTrim( (string)oIMPORT.FIELDGET( "reg_num" ) )  ,  9  ,  "0"  );
                prefix = Space(0);
                lastName = (string)oIMPORT.FIELDGET( "lname" );
                firstName = (string)oIMPORT.FIELDGET( "fname" );
                middleName = (string)oIMPORT.FIELDGET( "mname" );
                suffix = (string)oIMPORT.FIELDGET( "namesuf" );
                county = PadL( AllTrim( (string)oIMPORT.FIELDGET( "loc" ) )  ,  3  ,  "0"  );
                precinctCode = ( county + "-") + PadL( AllTrim( (string)oIMPORT.FIELDGET( "prec" ) )  ,  4  ,  "0"  );
                
                congDist = (ushort)Val( (string)oIMPORT.FIELDGET( "cd" ) );
                
                senateDist = (ushort)Val( (string)oIMPORT.FIELDGET( "sen_dist" ) );
                
                houseDist = (ushort)Val( (string)oIMPORT.FIELDGET( "hse_dist" ) );
                
                gender = (string)oIMPORT.FIELDGET( "gender" );
                
                if (Instr( "/"  , (string)oIMPORT.FIELDGET( "dob" ) ))
                {
                    birthDate = DToS(CToD( (string)oIMPORT.FIELDGET( "dob" ) ));
                }
                else
                {
                    birthDate = AllTrim( (string)oIMPORT.FIELDGET( "dob" ) );
                }
                if (nParAct < 2)
                {
                    regDate = CToD( AllTrim( (string)oIMPORT.FIELDGET( "regdate" ) ) );
                    effectiveDate = CToD( (string)oIMPORT.FIELDGET( "eff_date" ) );
                    houseNumber = AllTrim( NtoC( (__Float)Val( (string)oIMPORT.FIELDGET( "housenum" ) ), 6, 0 ) );
                    houseSuffix = AllTrim( (string)oIMPORT.FIELDGET( "hse_nm_suf" ) );
                    streetPreDir = AllTrim( (string)oIMPORT.FIELDGET( "st_predir" ) );
                    streetName = AllTrim( (string)oIMPORT.FIELDGET( "st_name" ) );
                    streetType = AllTrim( (string)oIMPORT.FIELDGET( "st_type" ) );
                    streetPostDir = AllTrim( (string)oIMPORT.FIELDGET( "st_dir" ) );
                    apartment = AllTrim( (string)oIMPORT.FIELDGET( "apt_num" ) );
                    city = (string)oIMPORT.FIELDGET( "city" );
                    state = (string)oIMPORT.FIELDGET( "state" );
                    zip = (string)oIMPORT.FIELDGET( "zip" );
                    precinctName = (string)oIMPORT.FIELDGET( "precname" );
                    
                    mail1 = XSharp.RT.Functions.StrTran( oIMPORT.FIELDGET( "mail_1" ), Space(  2 ), Space(  1 ) );
                    mail2 = (string)oIMPORT.FIELDGET( "mail_2" );
                    mailCity = (string)oIMPORT.FIELDGET( "mail_city" );
                    mailState = (string)oIMPORT.FIELDGET( "mail_st" );
                    mailZip = (string)oIMPORT.FIELDGET( "mail_zip" );
                }
                else
                {
                    cElect = SubStr3( (string)oIMPORT.FIELDGET( "elect_type" ),  1 ,  1 ) +
                             SubStr3( (string)oIMPORT.FIELDGET( "elect_year" ),  3 ,  2 );
                    if (__Usual.__InexactEquals(oIMPORT.FIELDGET( "elect_name" ) , "2012 March Republican Presidential Primary" ))
                    {
                        cElect = "M12" ;
                    }
                }
            }
            
            
            if (__Usual.__InexactEquals(nParAct , 2 ))
            {
                // AScan returns the first 1-based row whose code equals cElect, or 0 when the
                // election is not configured. In that case the record's election is ignored.
                electionSlot = AScan(elections, new __Usual( (object)new CodeBlock( new ValueMapper<__Usual, __Usual>( x => ((__Array)x)[0] == cElect ), " { |x| x[1] == cElect }" ) ) );
                
                if (electionSlot != 0)
                {
                    // The mark is "A" when absentee is "TRUE" in any case, and "X" otherwise. A
                    // non-empty primary value overrides this with its first letter in upper case,
                    // so "rep" gives "R".
                    elections[(int)electionSlot - 1, 1]  = __StringEquals(Upper( (string)(lIsCSV ? fields[A_ABSENTEE - 1] : oIMPORT.FIELDGET( "absentee" )) ) , "TRUE") ? "A" : "X";
                    if (!Empty( lIsCSV ? fields[A_PRIMARY - 1] : oIMPORT.FIELDGET( "primary" ) ))
                    {
                        elections[(int)electionSlot - 1, 1]  = Upper( SubStr3( (string)(lIsCSV ? fields[A_PRIMARY - 1] : oIMPORT.FIELDGET( "primary" )),  1 , 1 ) );
                    }
                }
            }
            
            // Moves box text out of the street name. With no apartment and street "PO BOX 12", At
            // finds " BOX " at 3, the apartment becomes "BOX 12" and the street becomes "PO". A
            // street comparing equal to "BOX " goes whole into the apartment.
            if ((Empty( apartment ) && Instr( " BOX " , streetName )) || __StringEquals(streetName, "BOX "))
            {
                if (__StringEquals(streetName, "BOX ")) 
                {
                    boxPos = 1;
                    apartment = AllTrim(streetName);
                    streetName = Space(0);
                }
                else
                {
                    boxPos = At(" BOX ", streetName);
                    apartment = LTrim(SubStr2(streetName, boxPos));
                    streetName = SubStr3(streetName, 1, boxPos-1);
                }
            }
            
            // "LANE" is shortened first. The type is then capitalized on its first letter only, so
            // "AVE" becomes "Ave".
            if (__StringEquals(streetType , "LANE" ))
            {
                streetType = "Ln";
            }
            streetType = SubStr3(streetType,  1 ,
                  1 ) + Lower(SubStr2(streetType,  2 ))
            ;
            streetName = AddrCheck(streetName );
            apartment = AddrCheck(apartment );
            
            // Joins house number, suffix, pre-direction, street and type. For "123", "", "N",
            // "Main" and "St", the inner AllTrim drops the empty suffix and the result is "123 N
            // Main St".
            address1 = AllTrim(houseNumber);
            address1 = AllTrim(address1 + " " + LTrim(houseSuffix));
            address1 = address1 + " " + AllTrim(RTrim(streetPreDir) + " " + streetName) + " " + streetType;
            if (!Empty( streetPostDir ))
            {
                address1 = address1 + " " + RTrim(streetPostDir);
            }
            
            // The apartment joins line one after a comma when the result is under 35 characters,
            // as in "123 N Main St, APT 4". Otherwise it goes alone into address2.
            if (!Empty( apartment ))
            {
                if (Len(RTrim(address1) + ", " + RTrim(apartment)) < 35)
                {
                    address1 = RTrim(address1) + ", " + RTrim(apartment);
                    address2 = Space(0);
                }
                else
                {
                    address2 = apartment;
                }
            }
            else
                address2 = Space(0);
            
            // A nine-digit ZIP gets a hyphen, so "123456789" becomes "12345-6789". Other lengths
            // are kept as read.
            if (SLen( Trim( zip ) ) == 9)
            {
                zip = SubStr3(zip, 1, 5) + "-" + SubStr2(zip, 6);
            }
            
            // The trailing space lets " LANE " match at the end of the line, so "10 OAK LANE"
            // becomes "10 OAK LN". This is compared against address1, where LANE is already
            // shortened.
            mailCompare = AllTrim(XSharp.RT.Functions.StrTran(mail1, Space(2), Space(1))) + Space(1);
            mailCompare = RTrim(XSharp.RT.Functions.StrTran(mailCompare, " LANE ", " LN "));
            
            // The comparison ignores case and anything past 34 characters.
            if (Upper( PadR( address1, 34, " " ) ) != Upper( PadR( mailCompare, 34, " " ) ))
            {
                // For a differing mail address, a nine-digit mail ZIP ending in "0000" is cut to
                // five digits. Any other nine-digit mail ZIP is hyphenated.
                mailFlag = "M";
                if (Len(Trim(mailZip)) == 9)
                {
                    if (__StringEquals(SubStr3(mailZip, 6, 4 ), "0000" ))
                    {
                        mailZip = SubStr3(mailZip, 1, 5);
                    }
                    else
                    {
                        mailZip = SubStr3(mailZip, 1, 5) + "-" + SubStr2(mailZip, 6);
                    }
                }
            }
            else
            {
                // When the mail line matches the residence, every mail field is blanked and
                // mailFlag is left blank, so no oIvMastr2 record is written.
                mailFlag = Space(  1 );
                mailCity = (mailState = (mailZip = (mail2 = (mail1 = Space(  0 )))));
            }
            
            // Drops a code prefix such as "012 - CENTRAL", giving "CENTRAL", then pads the name to
            // 15 characters.
            if (__StringEquals(SubStr3(precinctName, 4, 3 ), " - " ))
            {
                precinctName = SubStr2(precinctName,  7 );
            }
            precinctName = PadR( precinctName,  15 , " ");
            
            // CheckforPrecinct receives an array so it can hand back county, municipality, aux and
            // name in elements 2 to 5. precinctCode is not copied back.
            precinctAux = (municipality = Space(  0 ));
            __Usual[] precinctArgs = new __Usual[] { precinctCode,
                county,
                municipality,
                precinctAux,
                precinctName };
            this.CheckforPrecinct( precinctArgs );
            county = (string)precinctArgs[1];
            municipality = (string)precinctArgs[2];
            precinctAux = (string)precinctArgs[3];
            precinctName = (string)precinctArgs[4];
            // ChangeAdd receives the names before any case fixing below. A result of 0 leads to an
            // append. Any other result makes the code read fano and fvotes from the current MASTER
            // record. Positive results are counted as updates, and negative ones only as checked.
            changeResult = ZipCodes.Functions.ChangeAdd( oIvMaster, "1"  , 
               firstName , 
               middleName , 
               lastName , 
               suffix , 
               address1 , 
               city , 
               state , 
               zip , 
               regNumber , 
               cLocCode  , 
               true  , 
               "SSN"  );
            
            // Values that are entirely lower case are first raised to upper case, so "smith"
            // becomes "SMITH", and all of them then pass by reference through LowCaseFields.
            if (lCllC)
            {
                if (!Empty( firstName ) && __StringEquals( firstName, Lower( firstName ) ))
                {
                    firstName = Upper( firstName );
                }
                if (!Empty( middleName ) && __StringEquals( middleName, Lower( middleName ) ))
                {
                    middleName = Upper( middleName );
                }
                if (!Empty( lastName ) && __StringEquals( lastName, Lower( lastName ) ))
                {
                    lastName = Upper( lastName );
                }
                if (!Empty( suffix ) && __StringEquals( suffix, Lower( suffix ) ))
                {
                    suffix = Upper( suffix );
                }
                if (!Empty( address1 ) && __StringEquals( address1, Lower( address1 ) ))
                {
                    address1 = Upper( address1 );
                }
                if (!Empty( address2 ) && __StringEquals( address2, Lower( address2 ) ))
                {
                    address2 = Upper( address2 );
                }
                if (!Empty( city ) && __StringEquals( city, Lower( city ) ))
                {
                    city = Upper( city );
                }
                if (!Empty( mail1 ) && __StringEquals( mail1, Lower( mail1 ) ))
                {
                    mail1 = Upper( mail1 );
                }
                if (!Empty( mail2 ) && __StringEquals( mail2, Lower( mail2 ) ))
                {
                    mail2 = Upper( mail2 );
                }
                if (!Empty( mailCity ) && __StringEquals( mailCity, Lower( mailCity ) ))
                {
                    mailCity = Upper( mailCity );
                }
                this.LowCaseFields( ref prefix , 
                    ref firstName , 
                    ref middleName , 
                    ref lastName , 
                    ref suffix , 
                    ref address1 , 
                    ref address2 , 
                    ref city , 
                    ref mail1 , 
                    ref mail2 , 
                    ref mailCity );
            }
            
            // A new record takes the next file number and today's entry date. Mode 0 also sets
            // fupdate, and the vote string starts as 24 blanks. An existing record supplies its
            // own number and vote string.
            if (changeResult == 0)
            {
                ((XDBServer)oIvMaster).NoLockAppend(  );
                oIvMaster.FIELDPUT( "fano"  ,  ++lastFileNo );
                oIvMaster.FIELDPUT( "fedate"  ,  today );
                if (__Usual.__InexactEquals(nParAct , 0 ))
                {
                    oIvMaster.FIELDPUT( "fupdate"  ,  today );
                }
                fileNo = lastFileNo;
                cVotes = Space(24);
            }
            else
            {
                fileNo = (uint)oIvMaster.FIELDGET("fano" );
                cVotes = (string)oIvMaster.FIELDGET("fvotes" );
            }
            
            // A male record with an empty fpref gets "Mr". Otherwise the stored prefix is kept,
            // which may be empty, and it feeds flookup.
            if (__StringEquals(gender , "M" ) && Empty( oIvMaster.FIELDGET( "fpref" ) ))
            {
                prefix = "Mr";
                oIvMaster.FIELDPUT( "fpref"  ,  prefix );
            }
            else
            {
                prefix = (string)oIvMaster.FIELDGET( "fpref" );
            }
            // In mode 2 existing records keep their name, address and district fields, and only
            // new records get the full set. Modes 0 and 1 overwrite them on every record.
            if (changeResult == 0 || nParAct < 2)
            {
                oIvMaster.FIELDPUT( "fssn"  ,  regNumber );
                oIvMaster.FIELDPUT( "fkey"  ,  "1"  );
                oIvMaster.FIELDPUT( "flookup"  ,  
                    XMakeName(prefix , 
                        firstName , 
                        middleName , 
                        lastName , 
                        suffix , 
                         50 , 
                         5 ) );
                oIvMaster.FIELDPUT( "flast"  ,  lastName );
                oIvMaster.FIELDPUT( "ffirst"  ,  firstName );
                oIvMaster.FIELDPUT( "fmiddle"  ,  middleName );
                oIvMaster.FIELDPUT( "fsuff"  ,  suffix );
                oIvMaster.FIELDPUT( "fpctcode"  ,  precinctCode );
                oIvMaster.FIELDPUT( "fcounty"  ,  county );
                oIvMaster.FIELDPUT( "fmuntwp"  ,  municipality );
                oIvMaster.FIELDPUT( "fpct"  ,  precinctName );
                oIvMaster.FIELDPUT( "fcong"  ,  congDist );
                oIvMaster.FIELDPUT( "fsenate"  ,  senateDist );
                oIvMaster.FIELDPUT( "fhouse"  ,  houseDist );
                oIvMaster.FIELDPUT( "fsex"  ,  gender );
                oIvMaster.FIELDPUT( "fdob"  ,  birthDate );
                oIvMaster.FIELDPUT( "flog"  ,  cLog );
                oIvMaster.FIELDPUT( "faddr1"  ,  address1 );
                oIvMaster.FIELDPUT( "faddr2"  ,  address2 );
                oIvMaster.FIELDPUT( "fcity"  ,  city );
                oIvMaster.FIELDPUT( "fstate"  ,  state );
                oIvMaster.FIELDPUT( "fzip"  ,  zip );
                oIvMaster.FIELDPUT( "fregdate"  ,  regDate );
                oIvMaster.FIELDPUT( "fahw"  ,  "H"  );
                // The house number is stored right-aligned in six characters.
                oIvMaster.FIELDPUT( "fhousenum"  ,  PadL( AllTrim( houseNumber )  ,  6  ,  " "  ) );
                oIvMaster.FIELDPUT( "fhsuffix"  ,  Upper(houseSuffix ) );
                oIvMaster.FIELDPUT( "fstrdir"  ,  Upper(streetPreDir ) );
                oIvMaster.FIELDPUT( "fstreet"  ,  Upper(streetName ) );
                oIvMaster.FIELDPUT( "fstrtype"  ,  Upper(streetType ) );
                oIvMaster.FIELDPUT( "fstrpost"  ,  Upper(streetPostDir ) );
                oIvMaster.FIELDPUT( "fapt"  ,  Upper(apartment ) );
                // For a cancellation the first five characters of fmail become the code, padded to
                // five, and the rest is kept. For a G transaction those five characters are
                // blanked only when they hold one of the cancellation codes.
                if (__StringEquals(codeType , "X" ))
                {
                    mailCode = PadR( codeValue  ,  5  ,  " "  ) + SubStr2( (string)oIvMaster.FIELDGET( "fmail" ),  6 );
                    oIvMaster.FIELDPUT( "fmail"  ,  mailCode );
                }
                else
                {
                    if (__StringEquals(codeType , "G" ))
                    {
                        if (Instr( SubStr3( (string)oIvMaster.FIELDGET( "fmail" ),  1 ,  5 ) , "NXVF ,NXVT ,NXVO ,NXVR ,NXVI ,NXVD ,NXVM " ) )
                        {
                            mailCode = Space(5) + SubStr2( (string)oIvMaster.FIELDGET( "fmail" ),  6 );
                            oIvMaster.FIELDPUT( "fmail"  ,  mailCode );
                        }
                    }
                }
            }
            // fupdate is only ever raised to effectiveDate, never lowered.
            if ((__Date)oIvMaster.FIELDGET( "fupdate" ) < effectiveDate )
            {
                oIvMaster.FIELDPUT( "fupdate"  ,  effectiveDate );
            }
            // Each marked slot i overwrites position i of cVotes. With a mark "A" in slot 3, the
            // string becomes its first two characters, then "A", then everything from position 4.
            // Positions 1 and 24 have their own branches.
            if (__Usual.__InexactEquals(nParAct , 2 ))
            {
                for (i = 1; i <= 24; i++)
                {
                    if (!Empty( elections[(int)i - 1, 1] ))
                    {
                        if (i == 1)
                        {
                            cVotes = (string)(elections[(int)i - 1, 1] + 
                                (__Usual)SubStr2(cVotes,  2 )) ;
                        }
                        else
                        {
                            if (i == 24)
                            {
                                cVotes = (string)((__Usual)SubStr3(cVotes,  1 ,
                                    23 ) + elections[(int)i - 1, 1] );
                            }
                            else
                            {
                                cVotes = (string)((__Usual)SubStr3(cVotes,  1 ,
                                    i-1 ) + elections[(int)i - 1, 1] + (__Usual)SubStr2(cVotes,  i+1 ) )
                                ;
                            }
                        }
                    }
                }
                oIvMaster.FIELDPUT( "fvotes"  ,  cVotes );
            }
            // New records go through XReplQ. Existing ones have fupdate raised to transDate when
            // it is older. Both go through XReplDT.
            if (changeResult == 0)
            {
                oIvMaster.XReplQ(  );
            }
            else
            {
                if ((__Date)oIvMaster.FIELDGET( "fupdate" ) < transDate )
                {
                    oIvMaster.FIELDPUT( "fupdate"  ,  transDate );
                }
            }
            oIvMaster.XReplDT(  );
            // The mailing record is found by file number in oIvMastr2, or appended if missing. Its
            // address, fq and cDATETIME fields are then overwritten.
            if (changeResult == 0 || nParAct < 2)
            {
                if (__StringEquals(mailFlag , "M" ) && __Usual.__InexactNotEquals(oIvMaster.FIELDGET( "fahw" ) , "W" ))
                {
                    if (!oIvMastr2.Seek( fileNo  ,  false  ,  false ) )
                    {
                        ((XDBServer)oIvMastr2).NoLockAppend(  );
                    }
                    oIvMastr2.FIELDPUT( "fano"  ,  fileNo );
                    oIvMastr2.FIELDPUT( "faddr1"  ,  mail1 );
                    oIvMastr2.FIELDPUT( "faddr2"  ,  mail2 );
                    oIvMastr2.FIELDPUT( "fcity"  ,  mailCity );
                    oIvMastr2.FIELDPUT( "fstate"  ,  mailState );
                    oIvMastr2.FIELDPUT( "fzip"  ,  mailZip );
                    oIvMastr2.FIELDPUT( "fq"  ,  oIvMaster.FIELDGET( "fq" ) );
                    oIvMastr2.FIELDPUT( "fdt"  ,  cDATETIME );
                }
            }
            // A non-cancellation code, including a blank one, appends one oIvGopnKsh row per
            // record with the file number, code, transaction date and county.
            if (__Usual.__InexactEquals(nParAct , 1 ))
            {
                if (__StringEquals(codeType , "X" ))
                {
                    mailCode = PadR( codeValue  ,  5  ,  " "  ) + SubStr2( (string)oIvMaster.FIELDGET( "fmail" ),  6 );
                    oIvMaster.FIELDPUT( "fmail"  ,  mailCode );
                }
                else
                {
                    ((XDBServer)oIvGopnKsh).NoLockAppend(  );
                    oIvGopnKsh.FIELDPUT( "oano"  ,  fileNo );
                    oIvGopnKsh.FIELDPUT( "ocode"  ,  codeValue );
                    oIvGopnKsh.FIELDPUT( "odate"  ,  transDate );
                    oIvGopnKsh.FIELDPUT( "ocounty"  ,  county );
                    oIvGopnKsh.XReplQ(  );
                    oIvGopnKsh.XReplDT(  );
                }
            }
            // The buffers show the counts in "9,999,999" format.
            if (changeResult == 0)
            {
                oDCFxAdded.Buffer = Transform((__Float)(++addedCount), "9,999,999"); 
            }
            else
            {
                if (changeResult>0)
                {
                    oDCFxUpdate.Buffer = Transform((__Float)(++updatedCount), "9,999,999"); 
                }
            }
            ++checkedCount;
            checkedText = Transform((__Float)checkedCount, "9,999,999") ;
            oDCFxChecked.Buffer = checkedText; 
            // Changes are committed every 1,000 records. This works because the 7th to 9th
            // characters of the formatted count are "000" exactly at multiples of 1,000.
            if (__StringEquals(SubStr(checkedText, 7 , 3), "000"))
            {
                // oIvGopnKsh is written only in mode 1, so only that mode commits it.
                oIvMaster.Commit(  );
                oIvMastr2.Commit(  );
                if (__Usual.__InexactEquals(nParAct , 1 ))
                {
                    oIvGopnKsh.Commit(  );
                }
            }
            // Table input advances here. Text input advances by reading each line.
            if (!lIsCSV)
            {
                oIMPORT.Skip(1);
            }
            
            // The progress bar moves one step per record read, whatever the record's outcome.
            oDCPrintBar.Advance(1);
        }
        
        // Reached only when moreRecords turns false or an empty line ends the loop.
        return( true );
    }
}

#pragma warning restore 1591
