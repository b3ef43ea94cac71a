/*
 * Prints a report describing the structure of a merge data file: a header with the file's path,
 * creation date, size and record count, then one row per field with its number, name, type, width
 * and a description. The caller passes the file path and a help-text control to InitValues before
 * printing, because PrinterExpose relies on both. PrinterExpose walks the field list of the work
 * data server and asks FieldDesc for each field's description. It ends with the total record width
 * and a note on code types whose wording depends on the license setting.
 */
using System;
using System.Collections.Generic;
using XSharp;
using VO;
using ZipCodes;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;

public class MergeStruPrint : XPrintBase
{
    /// <summary>
    /// File path shown in the title and help text and used for the file size; set by InitValues and
    /// made empty by the constructor.
    /// </summary>
    private string cFullPath;
    private XFixedText oFxHelp;

    public virtual __Usual FieldDesc ( params __Usual[] args )
    {
        // Arguments are positional: the structure array first, then the 1-based field number; a
        // missing argument stays NIL.
        int nArgs = args != null ? args.Length : 0;
        var aStructure = nArgs >= 1 ? args[ 0 ] : __Usual._NIL;
        var nTemCnt = nArgs >= 2 ? args[ 1 ] : __Usual._NIL;
        __Usual nUdefNo = default, cType = default;
        // Column 0 of the structure row holds the field name, so the trimmed name picks the
        // description below; names not listed return cType at its default NIL value.
        __Usual cField = Trim( (string)((__Array)aStructure)[ (int) nTemCnt - 1, 0 ] );
        if (cField == "FILENUM")
            cType = "File Number or Vendor Code";
        else if (cField == "KEY")
            cType = "(I)ndividual, (P)AC/Company or (M) for Vendor";
        else if (cField == "PREFIX")
            cType = "\"Mr.\", \"Mrs.\", \"Dr.\", etc.";
        else if (cField == "FIRSTNAME")
            cType = "First Name";
        else if (cField == "MNAME")
            cType = "Middle Name";
        else if (cField == "LASTNAME")
            cType = "Last Name";
        else if (cField == "SUFFIX")
            cType = "\"Jr.\", \"Sr.\", \"III\", \"MD\"";
        else if (cField == "FULLNAME")
            cType = "Combines fields 3 through 7";
        else if (cField == "TITLE")
            cType = "Position or Title";
        else if (cField == "GREETING")
            cType = "Personal greeting or salutation";
        else if (cField == "COMPANY")
            cType = "PAC/Company Name.  Disregard if Key is \"I\".";
        else if (cField == "ADDRESS1")
            cType = "First Address Line";
        else if (cField == "ADDRESS2")
            cType = "Second Address Line (if any)";
        else if (cField == "CITY")
            cType = "City";
        else if (cField == "STATE")
            cType = "State";
        else if (cField == "ZIP")
            cType = "Zip Code in 99999-9999 format";
        else if (cField == "PHONE1")
            cType = "(999)999-9999 format";
        else if (cField == "PHONE2")
            cType = "work phone";
        else if (cField == "PHONE3")
            cType = "Other phone";
        else if (cField == "CELL")
            cType = "Cell";
        else if (cField == "FAX")
            cType = "Fax";
        else if (cField == "AMOUNT")
            cType = "9999999.99 format";
        else if (cField == "TYPE")
            cType = "** see below";
        else if (cField == "ITEMCODE")
            cType = "Depends on TYPE";
        else if (cField == "DESC")
            cType = "Code Description";
        else if (cField == "ITEMDATE")
            cType = "Code Date: MM/DD/YYYY format";
        else if (cField == "EMPLOYER")
            cType = "Employer (Individuals only)";
        else if (cField == "OCC")
            cType = "Occupation (Industry Code for Orgs.)";
        else if (cField == "EMAIL")
            cType = "EMail address";
        else if (cField == "COUNTY")
            cType = "County Code";
        else if (cField == "GEO1")
            cType = "Municipality";
        else if (cField == "GEO2")
            cType = "Ward";
        else if (cField == "GEO3")
            cType = "Precinct";
        else if (cField == "TRACT")
            cType = "Census Tract and Block: 999999.9999";
        else if (__Usual.__InexactEquals( cField, "UDEF" ))
        {
            // The inexact comparison lets names starting with UDEF reach this branch; the digit
            // picks the matching row of GLOaPUDEF.
            if (cField == "UDEF1")
                nUdefNo = 1;
            else if (cField == "UDEF2")
                nUdefNo = 2;
            else if (cField == "UDEF3")
                nUdefNo = 3;
            else if (cField == "UDEF4")
                nUdefNo = 4;
            else if (cField == "UDEF5")
                nUdefNo = 5;
            // GLOaPUDEF rows hold the label in column 0, the type in column 2, the total width in
            // column 3 and the decimals in column 4.
            cType = Trim( (string)GLOaPUDEF[ (int) nUdefNo - 1, 0 ] );
            if (GLOaPUDEF[ (int) nUdefNo - 1, 2 ] == "N")
            {
                // A numeric user field gets a mask of nines. With width 8 and 2 decimals that is 8
                // - 2 - 1 = 5 nines, a point and 2 nines, giving "(99999.99)"; with width 5 and no
                // decimals it is "(99999)".
                if (GLOaPUDEF[ (int) nUdefNo - 1, 4 ] > 0)
                    cType = cType + "(" + Replicate( "9", (uint)(GLOaPUDEF[ (int) nUdefNo - 1, 3 ] - GLOaPUDEF[ (int) nUdefNo - 1, 4 ] - 1) ) + "." + Replicate( "9", (uint)GLOaPUDEF[ (int) nUdefNo - 1, 4 ] ) + ")";
                else
                    cType = cType + "(" + Replicate( "9", (uint)GLOaPUDEF[ (int) nUdefNo - 1, 3 ] ) + ")";
            }
        }
        else if (cField == "UTIL")
            cType = "Related Person in most cases";
        else if (cField == "DP")
            cType = "Delivery Point  (USPS Code)";
        else if (cField == "CRRT")
            cType = "Carrier Route   (USPS Code)";
        else if (cField == "LOT")
            cType = "Line of Travel  (USPS Code)";
        else if (cField == "LOT_ORD")
            cType = "Line of Travel Order (USPS Code)";
        else if (cField == "FLAGS")
            cType = "NCOA Flags      (USPS Code)";
        else if (cField == "ERR_STAT")
            cType = "Error Status    (USPS Code)";
        return cType;

    }
    public virtual __Usual InitValues ( params __Usual[] args )
    {
        // Expected order is the path, then the help-text control; both are stored in fields for
        // PrinterExpose.
        int nArgs = args != null ? args.Length : 0;
        var cFullPath = nArgs >= 1 ? args[ 0 ] : __Usual._NIL;
        var oFxHelp = nArgs >= 2 ? args[ 1 ] : __Usual._NIL;
        this.cFullPath = (string)cFullPath;
        this.oFxHelp = (XFixedText)__Usual.ToObject( oFxHelp );
        return __Usual._NIL;
    }
    public override __Usual PrinterExpose ( params __Usual[] args )
    {
        __Array aStruct;
        ushort nLicense;
        ushort nTemCnt;
        FileSpec oFSpec;
        string cTemMemo = "";
        // A license value of 1 or 2 later selects the expiration-date wording in the closing note.
        nLicense = (ushort)((DataServer)GLOoIVSETSYS).FIELDGET( FormFieldSymbols._flicense );
        oFSpec = new FileSpec( cFullPath );
        // The field list comes from the work data server, not from the file at cFullPath; only the
        // size and title use the path.
        aStruct = (__Array)((DataServer)GLOoIVLETWRK).DBStruct;
        oFxHelp.Buffer = "Printing " + cFullPath + " structure.";
        cTitle = "Structure of File: " + cFullPath;
        PageHeader();
        FcSay( nLineNo, 5, "Created: " + XDateSpell( Today(), false, false ) );
        AddLine( 1 );
        FcSay( nLineNo, 5, "File Size: " + LTrim( Str2( (__Float)oFSpec.Size, 9 ) ) );
        AddLine( 1 );
        FcSay( nLineNo, 5, "Record Count: " + LTrim( Str2( (__Float)((DataServer)GLOoIVLETWRK).RecCount, 7 ) ) );
        AddLine( 1 );
        Midline( 1 );
        // The heading columns 5, 9, 19, 30 and 36 match the columns used for each field row in the
        // loop.
        FcSay( nLineNo, 5, "No.", __Usual._NIL, 1, false, false, 2 );
        FcSay( nLineNo, 9, "Field", __Usual._NIL, 1, false, false, 2 );
        FcSay( nLineNo, 19, "Type", __Usual._NIL, 1, false, false, 2 );
        FcSay( nLineNo, 30, "Width", __Usual._NIL, 1, false, false, 2 );
        FcSay( nLineNo, 36, "Contents", __Usual._NIL, 1, false, false, 2 );
        AddLine( 1 );
        Midline( 1 );
        nTemCnt = 0;

        // The counter is 1-based to match the numbers printed and FieldDesc's index, so each row
        // reads element nCount - 1.
        for (ushort nCount = 1; nCount <= ALen( aStruct ); nCount = checked((ushort)(nCount + 1)))
        {
            FcSay( nLineNo, 5, Str2( (__Float)nCount, 2 ), __Usual._NIL, 1, false, false, 2 );
            FcSay( nLineNo, 9, aStruct[ nCount - 1, 0 ] );
            FcSay( nLineNo, 19, XSayFieldType( (string)aStruct[ nCount - 1, 1 ] ) );
            FcSay( nLineNo, 30, Str2( (__Float)aStruct[ nCount - 1, 2 ], 3 ) );
            // FieldDesc receives the whole structure and the 1-based position, the same way it
            // reads its own arguments.
            FcSay( nLineNo, 36, this.FieldDesc( aStruct, nCount ) );
            AddLine( 1 );
            // Widths from column 2 add up to the record length; fields of width 10, 30 and 5 give
            // 45.
            nTemCnt = (ushort)((__Usual)nTemCnt + aStruct[ nCount - 1, 2 ]);
        }
        Midline( 1 );
        FcSay( nLineNo, 5, "STANDARD LENGTH" );
        // The summed width is printed four characters wide, under the Width column.
        FcSay( nLineNo, 29, Str( nTemCnt, 4 ) );
        AddLine( 1 );
        Midline( 1 );
        // The note explains the TYPE field that FieldDesc marks with "** see below".
        cTemMemo = "*  CODE Types:    (FIELD #18)  C: Contributor.  P: PAC file.  M: Master file.  W: Worker .  V: Contact.  G: List." + "\r\n" + "If the Type is M, the ";
        AddLine( 1 );
        if (nLicense == 1 || nLicense == 2)
            cTemMemo += "Date field will be the expiration date.";
        else
            cTemMemo += "Date field will contain the last update.";
        cTemMemo += "  The Description and Code fields will contain the occupation Code and Description.";
        // The assembled note is printed as multi-line text starting at the report's left column.
        FMleSay( nLineNo, nBegCol, cTemMemo, __Usual._NIL, 1, false, false, 2 );
        AddLine( 1 );
        PageFooter( "End of Report" );
        // Returns the base class's flag telling whether anything was printed.
        return lSomethingPrinted;
    }
    public MergeStruPrint(params __Usual[] args) : base(args)
    {
        // Makes sure the path is an empty string rather than null if printing starts before
        // InitValues sets it.
        cFullPath = cFullPath ?? "";
    }
}
