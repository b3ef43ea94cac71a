/*
 * Prints the column-heading block at the top of a report page for one form code. The code is
 * padded to five characters and then matched against fixed codes in a fixed order, and each branch
 * writes its own title, date line and column captions. Captions are placed through FcSay at the
 * current nLineNo, at nBegCol, nEndCol or a fixed column. The branch is followed by one AddLine.
 * Arguments arrive in the Clipper style as a params array, and the finally block writes the local
 * values back into that array.
 */
using System;
using System.Linq;
using XSharp.RT;

	public partial class OHRepPrint
	{
		[XSharp.Internal.ClipperCallingConvention(new string[] { "cForm", "cEventDesc", "dEventDate" })]
		public virtual XSharp.__Usual PostPageHeader(params XSharp.__Usual[] x) {
		// Counts the arguments the caller passed. Any slot beyond that count starts as NIL, so a
		// call with only cForm still reaches the defaults below.
		int __pid=x?.Length??0;
		XSharp.__Usual cForm=__pid>0?x[0]:XSharp.__Usual._NIL;
		XSharp.__Usual cEventDesc=__pid>1?x[1]:XSharp.__Usual._NIL;
		XSharp.__Usual dEventDate=__pid>2?x[2]:XSharp.__Usual._NIL;
		try {
			// Defaulting only replaces NIL, so values the caller passed are kept. The event
			// description becomes an empty string and the event date becomes the blank date
			// produced by CToD of ten spaces.
			XSharp.RT.Functions.Default(ref cEventDesc, XSharp.Core.Functions.Space(0u));
			XSharp.RT.Functions.Default(ref dEventDate, XSharp.RT.Functions.CToD(XSharp.Core.Functions.Space(10u)));
			// Padding to five characters makes every code line up with the five-character slots in
			// the Instr lists below; for example "31A" becomes "31A  " and is found in "31A  31G
			// 31T  31P  31CC ". The inexact comparisons against four-character literals such as
			// "31E " check only the literal's length, so "31E  " matches.
			cForm = XSharp.RT.Functions.PadR( cForm, 5, " " );
			    if (XSharp.__Usual.__InexactEquals(cForm, "31E ")) {
			        FcSay( nLineNo, nBegCol, "Statement of Contributions Received at a Social or Fund-Raising Event", XSharp.__Usual._NIL, 1, true, false, 34) ;
			        AddLine( 1 ) ;
			        FcSay( nLineNo, nBegCol, "Event:", XSharp.__Usual._NIL, 1, false, false, 32) ;
			        FcSay( nLineNo, nBegCol + 7, cEventDesc, XSharp.__Usual._NIL, 1, true, false, 34 ) ;
			        AddLine( 1 ) ;
			        FcSay( nLineNo, nBegCol, "Date:", XSharp.__Usual._NIL, 1, false, false, 32) ;
			        FcSay( nLineNo, nBegCol + 7, ZipCodes.Functions.XDateSpell( (XSharp.__Date) dEventDate, false, true ), XSharp.__Usual._NIL, 1, true, false, 34 ) ;
			        AddLine( 1 ) ;
			        Midline( 1 ) ;
			        FcSay( nLineNo, nBegCol, "Name, Address", XSharp.__Usual._NIL, 1, true, false, 34) ;
			        FcSay( nLineNo, 30, "Occupation / Employer", XSharp.__Usual._NIL, 1, true, false, 34) ;
			        FcSay( nLineNo, 55, "Date", XSharp.__Usual._NIL, 1, true, false, 34) ;
			        FcSay( nLineNo, 65, "Form", XSharp.__Usual._NIL, 1, true, false, 34) ;
			        FcSay( nLineNo, nEndCol, "Amount", XSharp.__Usual._NIL, 2, true, false, 34) ;
			    } else if (XSharp.__Usual.__InexactEquals(cForm, "31F ")) {
			        FcSay( nLineNo, nBegCol, "Statement of Expenditures for a Social or Fund-Raising Event", XSharp.__Usual._NIL, 1, true, false, 34) ;
			        AddLine( 1 ) ;
			        FcSay( nLineNo, nBegCol, "Event:", XSharp.__Usual._NIL, 1, false, false, 32) ;
			        FcSay( nLineNo, nBegCol + 7, cEventDesc, XSharp.__Usual._NIL, 1, true, false, 34 ) ;
			        AddLine( 1 ) ;
			        FcSay( nLineNo, nBegCol, "Date:", XSharp.__Usual._NIL, 1, false, false, 32) ;
			        FcSay( nLineNo, nBegCol + 7, ZipCodes.Functions.XDateSpell( (XSharp.__Date) dEventDate, false, true ), XSharp.__Usual._NIL, 1, true, false, 34 ) ;
			        AddLine( 1 ) ;
			        Midline( 1 ) ;
			        FcSay( nLineNo, 65, "Check", XSharp.__Usual._NIL, 1, true, false, 34) ;
			        AddLine( 1 ) ;
			        FcSay( nLineNo, nBegCol, "Name, Address", XSharp.__Usual._NIL, 1, true, false, 34) ;
			        FcSay( nLineNo, 30, "Purpose", XSharp.__Usual._NIL, 1, true, false, 34) ;
			        FcSay( nLineNo, 55, "Date", XSharp.__Usual._NIL, 1, true, false, 34) ;
			        FcSay( nLineNo, 65, "Number", XSharp.__Usual._NIL, 1, true, false, 34) ;
			        FcSay( nLineNo, nEndCol, "Amount", XSharp.__Usual._NIL, 2, true, false, 34) ;
			    } else if (XSharp.Core.Functions.Instr( (string) cForm, "31A  31G  31T  31P  31CC ")) {
			        // Only 31T gets an extra title line above the shared period line.
			        if (XSharp.__Usual.__InexactEquals(cForm, "31T ")) {
			            FcSay( nLineNo, nBegCol, "Contributors Doing Business with State Elected Officials", XSharp.__Usual._NIL, 1, true, false, 34) ;
			            AddLine( 1 ) ;
			        }
			        // This branch and the 31A2 and 31J branches print the dDate1/dDate2 period,
			        // and AddLine(2) follows it. The 31B/31U/31I branch prints the dEDate1/dEDate2
			        // pair and follows it with AddLine(1).
			        FcSay( nLineNo, nBegCol, "Report covering the period from " + XSharp.RT.Functions.DToC( dDate1  ) + " to " + XSharp.RT.Functions.DToC( dDate2  ), XSharp.__Usual._NIL, 1, true, false, 34 ) ;
			        AddLine( 2  ) ;
			        FcSay( nLineNo, nBegCol, "Name, Address", XSharp.__Usual._NIL, 1, true, false, 34) ;
			        // For 31G and 31CC the Occupation / Employer caption is left out. All other
			        // codes in this branch print it at column 30.
			        if (! XSharp.Core.Functions.Instr( (string) cForm, "31G  31CC ")) {
			            FcSay( nLineNo, 30, "Occupation / Employer", XSharp.__Usual._NIL, 1, true, false, 34) ;
			        }
			        FcSay( nLineNo, 55, "Date", XSharp.__Usual._NIL, 1, true, false, 34) ;
			        FcSay( nLineNo, 65, "Form", XSharp.__Usual._NIL, 1, true, false, 34) ;
			        FcSay( nLineNo, nEndCol, "Amount", XSharp.__Usual._NIL, 2, true, false, 34) ;
			    } else if (XSharp.Core.Functions.Instr( (string) cForm, "31B  31U  31I  ")) {
			        if (XSharp.__Usual.__InexactEquals(cForm, "31U ")) {
			            // Unlike every other heading in the method, this long title is written
			            // with FMleSay rather than FcSay.
			            FMleSay( nLineNo, nBegCol, "Independent Expenditures Made by a Campaign Committee, PAC, Political Contributing Entity, Political Party or Legislative Campaign Fund", XSharp.__Usual._NIL, 1, true, false, 34) ;
			            AddLine( 1 ) ;
			        } else if (XSharp.__Usual.__InexactEquals(cForm, "31I ")) {
			            FcSay( nLineNo, nBegCol, "Establishment, Administrative and Solicitation Expenses", XSharp.__Usual._NIL, 1, true, false, 34) ;
			            AddLine( 1 ) ;
			        }
			        FcSay( nLineNo, nBegCol, "Report covering the period from " + XSharp.RT.Functions.DToC( dEDate1  ) + " to " + XSharp.RT.Functions.DToC( dEDate2  ), XSharp.__Usual._NIL, 1, true, false, 34 ) ;
			        AddLine( 1 ) ;
			        FcSay( nLineNo, 65, "Check", XSharp.__Usual._NIL, 1, true, false, 34) ;
			        AddLine( 1 ) ;
			        FcSay( nLineNo, nBegCol, "Name, Address", XSharp.__Usual._NIL, 1, true, false, 34) ;
			        FcSay( nLineNo, 30, "Purpose", XSharp.__Usual._NIL, 1, true, false, 34) ;
			        FcSay( nLineNo, 55, "Date", XSharp.__Usual._NIL, 1, true, false, 34) ;
			        FcSay( nLineNo, 65, "Number", XSharp.__Usual._NIL, 1, true, false, 34) ;
			        FcSay( nLineNo, nEndCol, "Amount", XSharp.__Usual._NIL, 2, true, false, 34) ;
			    } else if (XSharp.__Usual.__InexactEquals(cForm, "31A2")) {
			        FcSay( nLineNo, nBegCol, "Report covering the period from " + XSharp.RT.Functions.DToC( dDate1  ) + " to " + XSharp.RT.Functions.DToC( dDate2  ), XSharp.__Usual._NIL, 1, true, false, 34 ) ;
			        AddLine( 2  ) ;
			        FcSay( nLineNo, nBegCol, "Name, Address", XSharp.__Usual._NIL, 1, true, false, 34) ;
			        FcSay( nLineNo, 35, "Type", XSharp.__Usual._NIL, 1, true, false, 34) ;
			        FcSay( nLineNo, 55, "Date", XSharp.__Usual._NIL, 1, true, false, 34) ;
			        FcSay( nLineNo, 65, "Form", XSharp.__Usual._NIL, 1, true, false, 34) ;
			        FcSay( nLineNo, nEndCol, "Amount", XSharp.__Usual._NIL, 2, true, false, 34) ;
			    } else if (XSharp.Core.Functions.Instr( (string) cForm, "31J1 31J2 ")) {
			        FcSay( nLineNo, nBegCol, "Report covering the period from " + XSharp.RT.Functions.DToC( dDate1  ) + " to " + XSharp.RT.Functions.DToC( dDate2  ), XSharp.__Usual._NIL, 1, true, false, 34 ) ;
			        AddLine( 2  ) ;
			        // The code was padded to five characters, so this comparison against "31J1 "
			        // separates 31J1 from 31J2. Only 31J1 gets the occupation caption and the
			        // two-row "Received / at Event" caption at column 59.
			        if (XSharp.__Usual.__InexactEquals(cForm, "31J1 ")) {
			            FcSay( nLineNo, 30, "Occupation / Employer", XSharp.__Usual._NIL, 1, true, false, 34) ;
			            FcSay( nLineNo, 59, "Received", XSharp.__Usual._NIL, 3, true, false, 34) ;
			        }
			        FcSay( nLineNo, nEndCol, "Market", XSharp.__Usual._NIL, 2, true, false, 34) ;
			        AddLine( 1 ) ;
			        FcSay( nLineNo, nBegCol, "Name, Address", XSharp.__Usual._NIL, 1, true, false, 34) ;
			        FcSay( nLineNo, 30, "Description", XSharp.__Usual._NIL, 1, true, false, 34) ;
			        if (XSharp.__Usual.__InexactEquals(cForm, "31J1 ")) {
			            FcSay( nLineNo, 59, "at Event", XSharp.__Usual._NIL, 3, true, false, 34) ;
			        }
			        FcSay( nLineNo, 65, "Date", XSharp.__Usual._NIL, 1, true, false, 34) ;
			        FcSay( nLineNo, nEndCol, "Value", XSharp.__Usual._NIL, 2, true, false, 34) ;
			    }
			    // This runs for every code, so a code that matches no branch still moves down one
			    // line without printing any heading.
			    AddLine( 1 ) ;
			return XSharp.__Usual._NIL;
		}
		finally {
			// The values are copied back only into slots the caller supplied, so the array is
			// never indexed past its length. The caller then sees the padded cForm and the
			// defaulted description and date, as it would with by-reference Clipper parameters.
			if (__pid>0) {
				x[0]=cForm;
				if (__pid>1) {
					x[1]=cEventDesc;
					if (__pid>2)
						x[2]=dEventDate;
				}
			}
		}
	}
}
