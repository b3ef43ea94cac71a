/*
 * Prints a one-page pricing chart. PrinterExpose computes the prices first: a seasonal discount
 * factor is taken from today's month and day, and support and hosting fees are pro-rated by the
 * share of the year still left. It then calls PageHeader for the title block. If the program date
 * is under 60 days old, it draws boxed price sections whose vertical positions follow the shared
 * nLineNo cursor. Otherwise it prints an expiry notice. Both paths end with the vendor block and a
 * footer.
 */
using XSharp;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

using ZipCodes;
using static ZipCodes.Functions;


public class PricePrint : XPrintBase
{
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual PageHeader(params __Usual[] i)
    {

        // On the first call nPageNo is zero, so no footer or page break comes before page one.
        if ( nPageNo > 0 )
        {
            this.PageFooter( "Continued" );
            this.NewPage( ) ;
        }


        nPageNo++ ;
        nPageCnt = 0 ;

        this.FcSay(3, nBegCol, "Tordanix Pricing", __Usual._NIL, 1, true, false, 38) ;
        this.FcSay( 3 , nEndCol , ZipCodes.Functions.XDateSpell(Today(), true, true) , __Usual._NIL, 2, false, false, 34) ;

        nLineNo = 6 ;


        return __Usual._NIL;
    }


    /// <summary>
    /// Builds the whole chart in one pass and returns lSomethingPrinted.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual PrinterExpose(params __Usual[] i)
    {
        // DToS gives YYYYMMDD, so this takes the four characters MMDD, which compare as strings in
        // calendar order within one year.
        string cDate = SubStr3(DToS(Today()), 5, 4) ;

        double fLow = 750.0 ;
        double fRepl = 600.0 ;
        double fLowAnn = 450.0 ;
        double fLowHost = 420.0 ;
        double fLicFee = 85.0 ;

        // The factor stays 1.0 after December 15 and drops to 0.80 on or before October 1.
        double fSalePerc = 1.0 ;

        // Example: on November 20, "1120" is past "1101" but not past "1201", so the factor is
        // 0.90 and fOldReplPrice is 600 × 0.90 = 540.
        if ( string.CompareOrdinal(cDate, "1001") <= 0 )
        {
            fSalePerc = .80 ;
        }
        else
        if ( string.CompareOrdinal(cDate, "1101") <= 0 )
        {
            fSalePerc = .85 ;
        }
        else
        if ( string.CompareOrdinal(cDate, "1201") <= 0 )
        {
            fSalePerc = .90 ;
        }
        else
        if ( string.CompareOrdinal(cDate, "1215") <= 0 )
        {
            fSalePerc = .95 ;
        }


        // These discounted renewal prices are added only in the right-hand column, which covers
        // the following year as well.
        double fOldReplPrice = fRepl * fSalePerc ;
        double fOldAnnPrice = fLowHost * fSalePerc ;

        // Subtracting the two January 1 dates gives 365 or 366, so leap years are handled.
        double fDays = (double)(CToD("01/01/" + Str(Year(XDateToday()) + 1, 4)) - CToD("01/01/" + Str(Year(XDateToday()), 4))) ;
        double fLeft = (double)(CToD("01/01/" + Str(Year(XDateToday()) + 1, 4)) - XDateToday()) ;
        // Example: on July 2 of a 365-day year, fLeft is 183 and the share is about 0.501, so
        // fHalfLow is about 301.
        double fPerCentLeft = (fLeft/fDays) ;

        double fHalfLow = fRepl * fPerCentLeft ;
        double fHalfLowAnn = fLowHost * fPerCentLeft ;


        // Startup total is the one-time fee plus the pro-rated current-year support. Server total
        // is the setup fee plus the pro-rated hosting.
        double fSetupAdj = fLow+fHalfLow ;
        double fSvcAdj = fLowAnn+fHalfLowAnn ;


        this.PageHeader() ;
        // Prices are shown only within 60 days of the program date; older builds get the expired
        // message.
        if (Today() - GLOdPROGDATE < 60)
        {
            //Software Warranty and Support
            this.DrawBox(nLineNo-1, nBegCol, nLineNo+1, nEndCol, 1) ;
            this.FcSay( nLineNo,5, "Software, Warranty and Support" , __Usual._NIL, 1, true, false, 36 )  ;
            this.AddLine(2) ;
            this.DrawBox(nLineNo-1, nBegCol, nLineNo+1, nEndCol, 1) ;

            this.FcSay( nLineNo,5, "One-Time License Fee" , __Usual._NIL, 1, true, false, 35 )  ;
            this.FnSay( nLineNo,62, fLow, "9,999",3,true, false, 35)  ;
            this.AddLine(2) ;
            // Records the top edge of the support section so the box drawn after the wrapped text
            // encloses the whole block.
            int line1 = nLineNo-1 ;


            this.FcSay( nLineNo,5, "Pro-rated Annual Support" , __Usual._NIL, 1, true, false, 35 )  ;
            this.FcSay( nLineNo,57, "Coverage thru "+Str2(Year(Today()),4) , __Usual._NIL, 2, false, false, 34)  ;
            this.FcSay( nLineNo,77, "Coverage thru "+Str2(Year(Today())+1,4) , __Usual._NIL, 2, false, false, 34)  ;

            this.AddLine(1) ;

            // FMleSay wraps the text and returns the line after it, so nLineNo follows however
            // many lines the wrap used.
            nLineNo = (int)this.FMleSay(nLineNo, 8, "Renewable at the end of the year.  Currently the standard support/warranty price is $"+LTrim(Str2(fRepl,4)), 48, 1, false, true, 34) ;

            // Amounts are placed relative to the line returned by FMleSay. Column 55 is the
            // pro-rated current year; column 75 adds the discounted renewal, e.g. 301 + 540.
            this.FnSay( nLineNo-2,55, fHalfLow, "9,999",2,true, false, 35)  ;
            this.FnSay( nLineNo-2,75, fHalfLow+fOldReplPrice, "9,999",2, false, false, 35)  ;
            this.DrawBox(line1, nBegCol, nLineNo, nEndCol, 1) ;
            this.AddLine(1) ;



            this.DrawBox(nLineNo-1, nBegCol, nLineNo+1, nEndCol, 1) ;
            this.FcSay( nLineNo,5, "Total Startup Price" , __Usual._NIL, 1, true, false, 36 )  ;
            this.FnSay( nLineNo,55, fSetupAdj, "$9,999",2,true, false, 36)  ;
            this.FnSay( nLineNo,75, fSetupAdj+fOldReplPrice, "$9,999",2, false, false, 36 )  ;
            this.AddLine(1) ;

            // line1 still holds the support section's top, so this thinner box frames the
            // current-year column through the total row.
            this.DrawBox(line1, 44, nLineNo, 62, .5) ;
            this.AddLine(5) ;

            line1 = nLineNo -1 ;
            this.FcSay( nLineNo,5, "Remote Server Option" , __Usual._NIL, 1, true, false, 36 )  ;
            this.AddLine(1) ;
            nLineNo = (int)this.FMleSay(nLineNo, 25, "The Tordanix system can be configured for access from anywhere there's a web connection.  You can set it up on your own office network at no additional charge. Or we can host it for you for a very competitive price.  Contact us to log in and view a demo." ,100, 1, false, true, 34) ;

             this.DrawBox(line1, nBegCol, nLineNo, nEndCol, 1) ;
             this.AddLine(1) ;

            line1 = nLineNo -1 ;
            this.FcSay( nLineNo,5, "One-Time Initial Setup" , __Usual._NIL, 1, true, false, 35 )  ;
            this.FnSay( nLineNo,62, fLowAnn, "9,999",3,true, false, 35)  ;
            this.AddLine(1) ;
            nLineNo = (int)this.FMleSay(nLineNo, 8, "Includes three log-in accounts.  Additional licenses are $"+LTrim(Str2(fLicFee,3))+".", this.nMaxUnt, 1, false, true, 34) ;

             this.DrawBox(line1, nBegCol, nLineNo, nEndCol, 1) ;
             this.AddLine(1) ;

             line1 = nLineNo -1 ;
            this.FcSay( nLineNo,5, "Pro-Rated Annual Hosting Fee" , __Usual._NIL, 1, true, false, 35 )  ;
            this.FcSay( nLineNo,57, "Coverage thru "+Str2(Year(Today()),4) , __Usual._NIL, 2, false, false, 34)  ;
            this.FcSay( nLineNo,77, "Coverage thru "+Str2(Year(Today())+1,4) , __Usual._NIL, 2, false, false, 34)  ;
            this.AddLine(2) ;
            nLineNo = (int)this.FMleSay(nLineNo, 8, "Renewable yearly.  The current annual fee is $"+LTrim(Str2(fLowHost,4))+".", this.nMaxUnt, 1, false, true, 34) ;

            this.FnSay( nLineNo-1,55, fHalfLowAnn, "9,999",2,true, false, 35)  ;
            this.FnSay( nLineNo-1,75, fHalfLowAnn+fOldAnnPrice, "9,999",2, false, false, 35)  ;
            this.DrawBox(line1, nBegCol, nLineNo, nEndCol, 1) ;

            this.AddLine(1) ;

            this.DrawBox(nLineNo-1, nBegCol, nLineNo+1, nEndCol, 1) ;
            this.FcSay( nLineNo,5, "Total Server Setup and Access" , __Usual._NIL, 1, true, false, 36 )  ;
            this.FnSay( nLineNo,55, fSvcAdj, "$9,999",2,true, false, 36)  ;
            this.FnSay( nLineNo,75, fSvcAdj+fOldAnnPrice, "$9,999",2, false, false, 36 )  ;
            this.AddLine(1) ;

            this.DrawBox(line1, 44, nLineNo, 62, .5) ;
            this.AddLine(2) ;

            // Shows the earlier of two weeks from today and the program date plus 60 days. With a
            // program date 50 days old, the limit is 10 days from today.
            this.FcSay( this.nMaxLin-4 , nEndCol , "* Prices effective until "+ZipCodes.Functions.XDateSpell((__Date)Min(Today()+14, ZipCodes.Functions.GLOdPROGDATE+60), true, true) +" *" , __Usual._NIL, 2, true, false, 35) ;

        }
        else
        {
            //Request an updated pricing chart.
            this.AddLine(1) ;
            this.FcSay( nLineNo,5, "This price chart has expired" , __Usual._NIL, 1, true, false, 35 )  ;
            this.AddLine(1) ;
            this.FcSay( nLineNo,5, "Update your demo program or visit our website for current pricing." , __Usual._NIL, 1, false, true, 42 )  ;
        }

        this.FcSay( this.nMaxLin-6,5, "Tordanix LLC" , __Usual._NIL, 1, true, false, 35 )  ;
        this.FcSay( this.nMaxLin-5,5, "(555)555-0100" , __Usual._NIL, 1, false, false, 34 )  ;
        this.FcSay( this.nMaxLin-4,5, "sales@vendor.example" , __Usual._NIL, 1, false, false, 34 )  ;

        this.PageFooter("Tordanix Prices") ;


        return lSomethingPrinted ;

    }


    /// <summary>
    /// The string array names the positional arguments that arrive in i, and all of them are passed
    /// unchanged to the base class.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "lBrowser" })]
    public PricePrint(params __Usual[] i) : base(i) {}

}
