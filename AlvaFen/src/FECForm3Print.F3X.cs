using System;
using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;
using static AlvaFen.Functions;

public unsafe partial class FECForm3Print : FECPrintBase
{
	/// <summary>
	/// The attribute maps the Clipper-style argument array so the first argument is cFECFileName;
	/// that argument is used only in the closing note at the foot of the page.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string [] {"cFECFileName"})]
	public virtual __Usual FECF3X(params __Usual[] x)
	{
		// With a null or empty argument array the name is NIL, and the closing note then shows an
		// empty file name.
		__Usual cFECFileName = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
		int y;
		__Array aArray;
		string cField = "";

		// Both tested pieces of FecInfo.FecApl must be non-empty; otherwise nothing is printed or
		// written and the caller gets false rather than the NIL returned on completion.
		if (Empty(GetSubString(FecInfo.FecApl,1,1)) || Empty(GetSubString(FecInfo.FecApl,3,3)))
		{
			XMessageBox("No FEC software selected", "Print Cancelled");
			return false;  // No FEC software selected
		}

		PushWait();

		BaseCSay(nLineNo,8,"d) TOTAL CONTRIBUTIONS  (add a iii, b and c)");
		FnSay(nLineNo,78,M11AI+M11A+M11B+M11C,"99,999,999.99",2,false,false,34);
		FnSay(nLineNo,92,Y11AI+Y11A+Y11B+Y11C,"99,999,999.99",2,false,false,34);

		AddLine(1);
		BaseCSay(nLineNo,4,"12. TRANSFERS FROM AFFILIATED/OTHER PARTY COMMITTEES ");
		FnSay(nLineNo,78,M12,"99,999,999.99",2,false,false,34);
		FnSay(nLineNo,92,Y12,"99,999,999.99",2,false,false,34);

		AddLine(1);
		BaseCSay(nLineNo,4,"13. ALL LOANS RECEIVED ");
		FnSay(nLineNo,78,M13,"99,999,999.99",2,false,false,34);
		FnSay(nLineNo,92,Y13,"99,999,999.99",2,false,false,34);

		AddLine(1);
		BaseCSay(nLineNo,4,"14. LOAN REPAYMENTS RECEIVED ");
		FnSay(nLineNo,78,M14,"99,999,999.99",2,false,false,34);
		FnSay(nLineNo,92,Y14,"99,999,999.99",2,false,false,34);

		AddLine(1);
		BaseCSay(nLineNo,4,"15. OFFSETS TO OPERATING EXPENDITURES (Refunds, Rebates, etc.)");
		FnSay(nLineNo,78,M15,"99,999,999.99",2,false,false,34);
		FnSay(nLineNo,92,Y15,"99,999,999.99",2,false,false,34);

		AddLine(1);
		BaseCSay(nLineNo,4,"16. REFUNDS OF CONTRIBUTIONS MADE TO CANDIDATES ");
		FnSay(nLineNo,78,M16,"99,999,999.99",2,false,false,34);
		FnSay(nLineNo,92,Y16,"99,999,999.99",2,false,false,34);

		AddLine(1);
		BaseCSay(nLineNo,4,"17. OTHER FEDERAL RECEIPTS (Dividends, Interest, etc.) ");
		FnSay(nLineNo,78,M17,"99,999,999.99",2,false,false,34);
		FnSay(nLineNo,92,YtdLine17,"99,999,999.99",2,false,false,34);

		AddLine(1);
		BaseCSay(nLineNo,4,"18. TRANSFERS FROM NONFEDERAL ACCOUNT FOR JOINT ACTIVITY ");
		FnSay(nLineNo,78,M18+M18A,"99,999,999.99",2,false,false,34);
		FnSay(nLineNo,92,YtdLine18+Y18A,"99,999,999.99",2,false,false,34);

		AddLine(1);
		BaseCSay(nLineNo,4,"19. TOTAL RECEIPTS .(add 11d, 12, 13, 14, 15, 16, 17 and 18)");
		FnSay(nLineNo,78,TCONTS,"99,999,999.99",2,false,false,34);
		FnSay(nLineNo,92,YCONTS,"99,999,999.99",2,false,false,34);

		AddLine(1);
		BaseCSay(nLineNo,4,"20. TOTAL FEDERAL RECEIPTS . (subtract line 18 from line 19)");
		FnSay(nLineNo,78,TCONTS-M18-M18A,"99,999,999.99",2,false,false,34);
		FnSay(nLineNo,92,YCONTS-YtdLine18-Y18A,"99,999,999.99",2,false,false,34);

		// AddLine(2) leaves a blank row before the section heading.
		AddLine(2);
		FcSay(nLineNo,15,"II. DISBURSEMENTS",__Usual._NIL,1,true,false,34);

		AddLine(1);
		FcSay(nLineNo,4,"21. OPERATING EXPENDITURES",__Usual._NIL,1,false,false,34);
		AddLine(1);
		BaseCSay(nLineNo,8,"a) Shared Federal/Non-Federal Activity (from Schedule H4)");
		AddLine(1);
		BaseCSay(nLineNo,12,"(i)   Federal Share ");
		FnSay(nLineNo,78,M21AI,"99,999,999.99",2,false,false,34);
		FnSay(nLineNo,92,Y21AI,"99,999,999.99",2,false,false,34);
		AddLine(1);
		BaseCSay(nLineNo,12,"(ii)  Non-Federal Share ");
		FnSay(nLineNo,78,M21AII,"99,999,999.99",2,false,false,34);
		FnSay(nLineNo,92,Y21AII,"99,999,999.99",2,false,false,34);

		AddLine(1);
		BaseCSay(nLineNo,8,"b) Other Federal Operating Expenditures ");
		FnSay(nLineNo,78,M21B,"99,999,999.99",2,false,false,34);
		FnSay(nLineNo,92,YtdLine21B,"99,999,999.99",2,false,false,34);

		AddLine(1);
		BaseCSay(nLineNo,8,"c) Total Operating Expenditures.  (add a i, a ii, and b)");
		FnSay(nLineNo,78,M21AI+M21AII+M21B,"99,999,999.99",2,false,false,34);
		FnSay(nLineNo,92,Y21AI+Y21AII+YtdLine21B,"99,999,999.99",2,false,false,34);

		AddLine(1);
		BaseCSay(nLineNo,4,"22. TRANSFERS TO AFFILIATED/OTHER PARTY COMMITTEES ");
		FnSay(nLineNo,78,M22,"99,999,999.99",2,false,false,34);
		FnSay(nLineNo,92,Y22,"99,999,999.99",2,false,false,34);

		AddLine(1);
		BaseCSay(nLineNo,4,"23. CONTRIBUTIONS TO CANDIDATES AND POLITICAL COMMITTEES ");
		FnSay(nLineNo,78,M23,"99,999,999.99",2,false,false,34);
		FnSay(nLineNo,92,YtdLine23,"99,999,999.99",2,false,false,34);

		AddLine(1);
		BaseCSay(nLineNo,4,"24. INDEPENDENT EXPENDITURES (use Schedule E) ");
		FnSay(nLineNo,78,M24,"99,999,999.99",2,false,false,34);
		FnSay(nLineNo,92,YtdLine24,"99,999,999.99",2,false,false,34);

		AddLine(1);
		BaseCSay(nLineNo,4,"25. COORDINATED EXPENDITURES MADE BY PARTY COMMITTEES ");
		FnSay(nLineNo,78,M25,"99,999,999.99",2,false,false,34);
		FnSay(nLineNo,92,Y25,"99,999,999.99",2,false,false,34);

		AddLine(1);
		BaseCSay(nLineNo,4,"26. LOAN REPAYMENTS MADE ");
		FnSay(nLineNo,78,M26,"99,999,999.99",2,false,false,34);
		FnSay(nLineNo,92,Y26,"99,999,999.99",2,false,false,34);

		AddLine(1);
		BaseCSay(nLineNo,4,"27. LOANS MADE ");
		FnSay(nLineNo,78,M27,"99,999,999.99",2,false,false,34);
		FnSay(nLineNo,92,Y27,"99,999,999.99",2,false,false,34);

		AddLine(1);
		BaseCSay(nLineNo,4,"28. REFUNDS OF CONTRIBUTIONS TO:");
		AddLine(1);
		BaseCSay(nLineNo,8,"a) Individuals/Persons other than Political Committees ");
		FnSay(nLineNo,78,M28A,"99,999,999.99",2,false,false,34);
		FnSay(nLineNo,92,Y28A,"99,999,999.99",2,false,false,34);
		AddLine(1);
		BaseCSay(nLineNo,8,"b) Political Party Committees ");
		FnSay(nLineNo,78,M28B,"99,999,999.99",2,false,false,34);
		FnSay(nLineNo,92,Y28B,"99,999,999.99",2,false,false,34);
		AddLine(1);
		BaseCSay(nLineNo,8,"c) Other Political Committees (such as PACs) ");
		FnSay(nLineNo,78,M28C,"99,999,999.99",2,false,false,34);
		FnSay(nLineNo,92,Y28C,"99,999,999.99",2,false,false,34);

		AddLine(1);
		BaseCSay(nLineNo,8,"d) Total Contribution Refunds  (add a, b and c)");
		FnSay(nLineNo,78,M28A+M28B+M28C,"99,999,999.99",2,false,false,34);
		FnSay(nLineNo,92,Y28A+Y28B+Y28C,"99,999,999.99",2,false,false,34);

		AddLine(1);
		BaseCSay(nLineNo,4,"29. OTHER DISBURSEMENTS ");
		FnSay(nLineNo,78,M29,"99,999,999.99",2,false,false,34);
		FnSay(nLineNo,92,Y29,"99,999,999.99",2,false,false,34);

		AddLine(1);
		BaseCSay(nLineNo,4,"30. FEDERAL ELECTION ACTIVITY");
		AddLine(1);
		BaseCSay(nLineNo,8,"a) Allocated Federal Election Activity (from Schedule H6)");
		AddLine(1);
		BaseCSay(nLineNo,12,"(i)   Federal Share ");
		FnSay(nLineNo,78,M30AI,"99,999,999.99",2,false,false,34);
		FnSay(nLineNo,92,Y30AI,"99,999,999.99",2,false,false,34);
		AddLine(1);
		BaseCSay(nLineNo,12,"(ii)  \"Levin\" Share ");
		FnSay(nLineNo,78,M30AII,"99,999,999.99",2,false,false,34);
		FnSay(nLineNo,92,Y30AII,"99,999,999.99",2,false,false,34);
		AddLine(1);
		BaseCSay(nLineNo,8,"b) ... Paid with Federal funds ");
		FnSay(nLineNo,78,M30B,"99,999,999.99",2,false,false,34);
		FnSay(nLineNo,92,Y30B,"99,999,999.99",2,false,false,34);
		AddLine(1);
		BaseCSay(nLineNo,8,"c) Total Federal Election Activity (add a i, a ii, and b)");
		FnSay(nLineNo,78,M30AI+M30AII+M30B,"99,999,999.99",2,false,false,34);
		FnSay(nLineNo,92,Y30AI+Y30AII+Y30B,"99,999,999.99",2,false,false,34);

		AddLine(1);
		BaseCSay(nLineNo,4,"31. TOTAL DISBURSEMENTS (add 21c,22,23,24,25,26,27,28d and 29)");
		// TDISB and YDISB are used as they are, just as TCONTS is for receipts.
		FnSay(nLineNo,78,TDISB,"99,999,999.99",2,false,false,34);
		FnSay(nLineNo,92,YDISB,"99,999,999.99",2,false,false,34);

		AddLine(1);
		BaseCSay(nLineNo,4,"32. TOTAL FEDERAL DISBURSEMENTS . (subtract 21aii and 30aii from 31)");
		FnSay(nLineNo,78,TDISB-M21AII-M30AII,"99,999,999.99",2,false,false,34);
		FnSay(nLineNo,92,YDISB-Y21AII-Y30AII,"99,999,999.99",2,false,false,34);

		AddLine(2);
		// The cash box uses its own row counter y, so nLineNo is not advanced. Section III then
		// prints on the same rows, starting at column 34 to the right of the box.
		y = nLineNo;
		DrawBox(y,nBegCol,nMaxLin-3,32,1);
		++y;
		FcSay(y,nBegCol+2,"Jan. 1 Cash Balance",__Usual._NIL,1,false,false,34);
		// The January 1 balance nYrBegBal appears only in the box here, but it starts the
		// year-to-date block of the export.
		FnSay(y,31,nYrBegBal,"99,999,999.99",2,false,false,34);
		++y;
		FcSay(y,nBegCol+2,"Beginning Cash",__Usual._NIL,1,false,false,34);
		FnSay(y,31,nBegBal,"99,999,999.99",2,false,false,34);
		++y;
		FcSay(y,nBegCol+2,"Receipts",__Usual._NIL,1,false,false,34);
		FnSay(y,31,TCONTS,"99,999,999.99",2,false,false,34);
		++y;
		FcSay(y,nBegCol+2,"Disbursements",__Usual._NIL,1,false,false,34);
		FnSay(y,31,TDISB,"99,999,999.99",2,false,false,34);
		++y;
		FcSay(y,nBegCol+2,"Ending Cash",__Usual._NIL,1,false,false,34);
		// Ending cash is beginning cash plus receipts minus disbursements, for example 500 + 1000
		// - 300 = 1200. Export field 5 uses the same expression.
		FnSay(y,31,nBegBal+TCONTS-TDISB,"99,999,999.99",2,false,false,34);

		FcSay(nLineNo,34,"III. Net Contributions/Operating Expenditures",__Usual._NIL,1,true,false,34);

		AddLine(1);
		FcSay(nLineNo,34,"33. Total Contributions (line 11d)",__Usual._NIL,1,false,false,34);
		FnSay(nLineNo,78,M11A+M11AI+M11B+M11C,"99,999,999.99",2,false,false,34);
		FnSay(nLineNo,92,Y11A+Y11AI+Y11B+Y11C,"99,999,999.99",2,false,false,34);

		AddLine(1);
		BaseCSay(nLineNo,34,"34. Total Contribution Refunds (line 28d)");
		FnSay(nLineNo,78,M28A+M28B+M28C,"99,999,999.99",2,false,false,34);
		FnSay(nLineNo,92,Y28A+Y28B+Y28C,"99,999,999.99",2,false,false,34);

		AddLine(1);
		BaseCSay(nLineNo,34,"35. Net Contributions  (34 from 33)");
		FnSay(nLineNo,78,M11A+M11AI+M11B+M11C-(M28A+M28B+M28C),"99,999,999.99",2,false,false,34);
		FnSay(nLineNo,92,Y11A+Y11AI+Y11B+Y11C-(Y28A+Y28B+Y28C),"99,999,999.99",2,false,false,34);

		AddLine(1);
		BaseCSay(nLineNo,34,"36. Federal Operating Expenditures (21a(i) + 21b)");
		FnSay(nLineNo,78,M21AI+M21B,"99,999,999.99",2,false,false,34);
		FnSay(nLineNo,92,Y21AI+YtdLine21B,"99,999,999.99",2,false,false,34);

		AddLine(1);
		BaseCSay(nLineNo,34,"37. Offsets to Operating Expenditures (line 15) ");
		FnSay(nLineNo,78,M15,"99,999,999.99",2,false,false,34);
		FnSay(nLineNo,92,Y15,"99,999,999.99",2,false,false,34);

		AddLine(1);
		BaseCSay(nLineNo,34,"38. Net Operating Expenditures  (line 35 -36)");
		FnSay(nLineNo,78,M21AI+M21B-M15,"99,999,999.99",2,false,false,34);
		FnSay(nLineNo,92,Y21AI+YtdLine21B-Y15,"99,999,999.99",2,false,false,34);

		AddLine(2);
		// The IsNil test substitutes an empty string so the concatenation works when no file name
		// was passed.
		cField = (string)("The contents of this report have been stored in "+(IsNil(cFECFileName) ? (__Usual)"" : cFECFileName) +".  This is the file that is validated and uploaded to the FEC.");
		FcSay( nLineNo,48,cField,__Usual._NIL, 3, false, false, 32 );


		/////  Literal  Export  ////////
		FWrite(pHandle, (string)("F3X"+IVarGet(__Usual.ToObject(IVarGet(oParentWD,"FECTab1")),"Amendment")+Chr(28)));    //1.F3[AN]Form type
		FWrite(pHandle, cCommID+Chr(28) );
		// When the abbreviation field is non-empty, the name field becomes the branch name, a
		// space, and the abbreviation in parentheses, for example "NAME (ABR)". Otherwise only the
		// name is written.
		if (!Empty(((DataServer)GLOoIVBRANCH).FIELDGET(FormSymbols._f20abbrv)))
		{
			FWrite(pHandle, FECStr((string)((DataServer)GLOoIVBRANCH).FIELDGET(FormSymbols._f20brn))+" "+"("+FECStr((string)((DataServer)GLOoIVBRANCH).FIELDGET(FormSymbols._f20abbrv))+")"+Chr(28) );
		}
		else
		{
			FWrite(pHandle, FECStr((string)((DataServer)GLOoIVBRANCH).FIELDGET(FormSymbols._f20brn))+Chr(28));
		}
		// The field is "X" only when the address-change checkbox's Checked value compares equal to
		// true; otherwise the field is left empty.
		FWrite(pHandle, __Usual.__InexactEquals(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oParentWD,"FECTab1")),"AddrChangeCBX")),"Checked"), true) ? "X"+Chr(28) : Chr(28));
		// Two separators follow the street, so the next field is written empty.
		FWrite(pHandle, FECStr((string)((DataServer)GLOoIVBRANCH).FIELDGET(FormSymbols._f20street))+Chr(28)+Chr(28) );
		FWrite(pHandle, FECStr((string)((DataServer)GLOoIVBRANCH).FIELDGET(FormSymbols._f20city))+Chr(28) );
		// The state code is written without passing through FECStr, unlike the name, street and
		// city.
		FWrite(pHandle, (string)(((DataServer)GLOoIVBRANCH).FIELDGET(FormSymbols._f20st)+Chr(28)) );
		// Hyphens are removed from the ZIP code and the result is trimmed, so "12345-6789" becomes
		// "123456789".
		FWrite(pHandle, AllTrim((string)XStrTran(((DataServer)GLOoIVBRANCH).FIELDGET(FormSymbols._f20zip),"-",Space(0))) +Chr(28) );
		FWrite(pHandle, AllTrim(cElCode)+Chr(28) );
		FWrite(pHandle, AllTrim(cCycle)+Chr(28) );

		// Instr is true when cElCode occurs inside the slash-separated list, for example "12G".
		// Only then are the election date and state from FECTab1 written.
		if (Instr(cElCode,"12P/12G/12S/12R/30G/30S/30R"))
		{
			FWrite(pHandle, DToS((__Date)IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oParentWD,"FECTab1")),"ElDateSLE")),"Buffer"))+Chr(28) );
			FWrite(pHandle, (string)(IVarGet(__Usual.ToObject(IVarGet(oParentWD,"FECTab1")),"ElState")+Chr(28)) );
		}
		else
		{
			// For other election codes, two empty fields keep every later field in the same
			// position.
			FWrite(pHandle, Chr(28)+Chr(28) );
		}
		// The period start and end dates are written with DToS in yyyymmdd form.
		FWrite(pHandle, DToS(dDate1) + Chr(28) + DToS(dDate2) + Chr(28) );

		// "X" is written when the _f20fed field matches "M" under the runtime's inexact string
		// comparison; otherwise the field is empty.
		FWrite(pHandle, (__Usual.__InexactEquals(((DataServer)GLOoIVBRANCH).FIELDGET(FormSymbols._f20fed),"M") ? "X" : Space(0))+Chr(28) );
		// The name comes from _ftreas, or from _fatreas when _ftreas is empty. XFEC2AName splits
		// it into an array whose elements are written in the order 3, 1, 2, 0, 4.
		if (!Empty(((DataServer)GLOoIVBRANCH).FIELDGET(FormSymbols._ftreas)))
		{
			aArray = XFEC2AName((string)((DataServer)GLOoIVBRANCH).FIELDGET(FormSymbols._ftreas));
		}
		else
		{
			aArray = XFEC2AName((string)((DataServer)GLOoIVBRANCH).FIELDGET(FormSymbols._fatreas));
		}
		FWrite(pHandle, (string)(aArray[3]+Chr(28)) );
		FWrite(pHandle, (string)(aArray[1]+Chr(28)) );
		FWrite(pHandle, (string)(aArray[2]+Chr(28)) );
		FWrite(pHandle, (string)(aArray[0]+Chr(28)) );
		FWrite(pHandle, (string)(aArray[4]+Chr(28)) );
		// This field is the current date, not either period date.
		FWrite(pHandle, DToS(Today())+Chr(28) );

		// Amounts are written by Str3 with width 12 and 2 decimals, and LTrim strips the left
		// padding. For example, 1234.5 becomes "1234.50", with no thousands separators unlike the
		// page.
		FWrite(pHandle, LTrim(Str3(nBegBal,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(TCONTS,12,2))+Chr(28) );
		// The subtotal of beginning cash plus receipts is exported but does not appear on the
		// page.
		FWrite(pHandle, LTrim(Str3(nBegBal+TCONTS,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(TDISB,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(nBegBal+TCONTS-TDISB,12,2))+Chr(28) ); //5.F3EndBal
		// The debt totals nDebtsTo and nDebtsBy go only to the file; this method never prints
		// them.
		FWrite(pHandle, LTrim(Str3(nDebtsTo,12,2))+Chr(28) );

		FWrite(pHandle, LTrim(Str3(nDebtsBy,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(M11AI,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(M11A,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(M11A+M11AI,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(M11B,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(M11C,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(M11A+M11AI+M11B+M11C,12,2))+Chr(28) );
		                                                                  //10.Total Contributions  all
		FWrite(pHandle, LTrim(Str3(M12,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(M13,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(M14,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(M15,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(M16,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(M17,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(M18+M18A,12,2))+Chr(28) ); //11.Transfers from Nonfed
		FWrite(pHandle, Chr(28)+LTrim(Str3(M18+M18A,12,2))+Chr(28) ); // 12c  8/6/5
		FWrite(pHandle, LTrim(Str3(TCONTS,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(TCONTS-M18-M18A,12,2))+Chr(28) ); //3.Total F Rec
		FWrite(pHandle, LTrim(Str3(M21AI,12,2))+Chr(28) );  //Operating Expense-Fed
		FWrite(pHandle, LTrim(Str3(M21AII,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(M21B,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(M21AI+M21AII+M21B,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(M22,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(M23,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(M24,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(M25,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(M26,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(M27,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(M28A,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(M28B,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(M28C,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(M28A+M28B+M28C,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(M29,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(M30AI,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(M30AII,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(M30B,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(M30AI+M30AII+M30B,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(TDISB,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(TDISB-M21AII-M30AII,12,2))+Chr(28) );
		// The export repeats the Section III values 33 to 38 using the same expressions as the
		// page.
		FWrite(pHandle, LTrim(Str3(M11A+M11AI+M11B+M11C,12,2))+Chr(28) );	//TotalContributions  nonrefs
		FWrite(pHandle, LTrim(Str3(M28A+M28B+M28C,12,2))+Chr(28) );				//TotalContributionsRefunds
		FWrite(pHandle, LTrim(Str3(M11A+M11AI+M11B+M11C-(M28A+M28B+M28C),12,2))+Chr(28) );	// net
		FWrite(pHandle, LTrim(Str3(M21AI+M21B,12,2))+Chr(28) );				// FedOE
		FWrite(pHandle, LTrim(Str3(M15,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(M21AI+M21B-M15,12,2))+Chr(28) );

		// The year-to-date block starts with the January 1 balance, then the year, taken as the
		// first four characters of the yyyymmdd string for dDate1.
		FWrite(pHandle, LTrim(Str3(nYrBegBal,12,2))+Chr(28) );		//46
		FWrite(pHandle, SubStr3(DToS(dDate1),1,4)+Chr(28) );
		FWrite(pHandle, LTrim(Str3(YCONTS,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(nYrBegBal+YCONTS,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(YDISB,12,2))+Chr(28) );
		// Year-to-date ending cash is nYrBegBal + YCONTS - YDISB, which mirrors the period
		// calculation but starts from the January 1 balance.
		FWrite(pHandle, LTrim(Str3(nYrBegBal+YCONTS-YDISB,12,2))+Chr(28) ); //5.F3EndBal
		FWrite(pHandle, LTrim(Str3(Y11AI,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(Y11A,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(Y11A+Y11AI,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(Y11B,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(Y11C,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(Y11A+Y11AI+Y11B+Y11C,12,2))+Chr(28) ); //10.Total Contributions  all
		FWrite(pHandle, LTrim(Str3(Y12,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(Y13,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(Y14,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(Y15,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(Y16,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(YtdLine17,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(YtdLine18+Y18A,12,2))+Chr(28) );
		FWrite(pHandle, Chr(28)+LTrim(Str3(YtdLine18+Y18A,12,2))+Chr(28) );   // 12c       8/6/5
		FWrite(pHandle, LTrim(Str3(YCONTS,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(YCONTS-YtdLine18-Y18A,12,2))+Chr(28) );  //3.Total F Rec
		FWrite(pHandle, LTrim(Str3(Y21AI,12,2))+Chr(28) );            //Operating Expense-Fed
		FWrite(pHandle, LTrim(Str3(Y21AII,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(YtdLine21B,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(Y21AII+Y21AI+YtdLine21B,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(Y22,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(YtdLine23,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(YtdLine24,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(Y25,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(Y26,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(Y27,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(Y28A,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(Y28B,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(Y28C,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(Y28A+Y28B+Y28C,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(Y29,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(Y30AI,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(Y30AII,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(Y30B,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(Y30AI+Y30AII+Y30B,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(YDISB,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(YDISB-Y21AII-Y30AII,12,2))+Chr(28) );
		FWrite(pHandle, LTrim(Str3(Y11A+Y11AI+Y11B+Y11C,12,2))+Chr(28) );	//TotalContributions
		FWrite(pHandle, LTrim(Str3(Y28A+Y28B+Y28C,12,2))+Chr(28) );				//TotalContributionsRefunds
		FWrite(pHandle, LTrim(Str3(Y11A+Y11AI+Y11B+Y11C-(Y28A+Y28B+Y28C),12,2))+Chr(28) );	// net
		FWrite(pHandle, LTrim(Str3(Y21AI+YtdLine21B,12,2))+Chr(28) );				//FedOE
		FWrite(pHandle, LTrim(Str3(Y15,12,2))+Chr(28) );
		// The last field ends with CRLF instead of Chr(28), which closes the record with no
		// trailing separator.
		FWrite(pHandle, LTrim(Str3(Y21AI+YtdLine21B-Y15,12,2))+"\r\n" );                //150


		// On completion the method returns NIL. It does not close pHandle.
		return __Usual._NIL;
	}
}
