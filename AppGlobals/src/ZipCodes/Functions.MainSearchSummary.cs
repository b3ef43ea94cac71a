/*
 * Turns a stored search-criteria string into short readable summaries, with one method per group
 * of criteria. Each method splits the string with XSearchLn2Arr, reads each entry's four-letter
 * key type and its value by fixed position, and checks the type against its own list. Types a
 * method does not list add nothing, so the same string can be passed to every method and each one
 * picks out its own group. Each recognised entry yields a phrase, and the non-empty phrases are
 * joined in entry order with " | ". Some branches look up companion entries in the same array with
 * AScan, and SrchPMain4 moves the record pointer of GLOoIVSETSYS while it reads field captions.
 */
using System;
using System.IO;
using System.Collections.Generic;
using XSharp;
using XSharp.RDD;
using XSharp.RDD.Enums;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
#pragma warning disable 1591
namespace ZipCodes
{
	public static partial class Functions
	{
		/// <summary>
		/// Takes its single argument Clipper style, so callers may pass nothing; a missing argument
		/// becomes NIL, which Empty treats as empty, giving an empty result.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "cFieldStr" })]
		public static __Usual SrchPMain1(params __Usual[] a)
		{
			 int _ClipperArgCount = a == null ? 0 : a.Length;
			var cFieldStr = _ClipperArgCount >= 1 ? a[0] : __Usual._NIL ;
			var skey = "";
			var ktyp = "";
			var temp = "";
			var scha = "";
			// Empty input returns an empty string before any parsing, so a NIL argument is never
			// cast to string below.
			if (Empty(cFieldStr))
			{
				return Space(0);
			}
			var aAr = XSearchLn2Arr((string)cFieldStr);
			foreach ( var i in aAr)
			{
				// Each entry is read by fixed position: characters 2 to 5 are the four-letter key
				// type and the value starts at character 7. Short keys such as "ZIP " and "AGE "
				// keep a trailing space to fill the four characters, as "NIX " does.
				ktyp = SubStr3((string)i,2,4);
				// Everything from character 7 on, with trailing blanks removed, is the value;
				// comma-separated values are split apart later by XComma2Array.
				skey = RTrim(SubStr2((string)i,7));
				temp = Space(0);
				// Unrecognised types leave temp empty, so they are skipped at the join below.
				if (ktyp=="EMPL")
				{
					temp = "Employer: "+skey;
				}
				else if (ktyp=="OCCU")
				{
					XSharp.__Array arr = XComma2Array(skey,false,0);
					temp = XSayExclude("Occupation",skey);
				}
				else if (ktyp=="PRTY")
				{
					XSharp.__Array arr = XComma2Array(skey,false,0);
					temp = XSayExclude("Party:",skey);
				}
				else if (ktyp=="CANX")
				{
					temp = "Candidates Only";
				}
				else if (ktyp=="DOB1")
				{
					XSharp.__Array arr = XComma2Array(skey,false,0);
					// The first part goes through ComparisonOperatorText, and the remaining parts
					// are joined in the order 3, 4, 2 with no separator between them.
					temp = "Birthdate"+ComparisonOperatorText((string)arr[1 - 1])+arr[3 - 1]+arr[4 - 1]+arr[2 - 1];
					// AScan returns the 1-based position of the first matching entry or 0, hence
					// the -1 when indexing aAr. Without a #DOB2 entry the DOB1 parts are reused,
					// so the end of the shown range repeats its start.
					var psn = AScan(aAr,"#DOB2");
					if (psn!=0)
					{
						arr = XComma2Array(RTrim(SubStr2((string)aAr[(int)psn-1],7)), false,0);
					}
					temp = temp+"-"+arr[3 - 1]+arr[4 - 1]+arr[2 - 1];
				}
				else if (ktyp=="LOCA")
				{
					temp = "Location:"+skey;
				}
				else if (ktyp=="ZIP ")
				{
					XSharp.__Array arr = XComma2Array(skey,false,0);
					// A first part of "R" means a range, so parts "R","10","20" give "Zip: 10-20";
					// any other first part is an operator, shown by ComparisonOperatorText before
					// part 2.
					temp = "Zip: "+(XSharp.__Usual.__InexactEquals(arr[1 - 1],"R") ? LTrim((string)arr[2 - 1])+"-"+LTrim((string)arr[3 - 1]) : ComparisonOperatorText((string)arr[1 - 1])+LTrim((string)arr[2 - 1]));
				}
				else if (ktyp=="AGE ")
				{
					XSharp.__Array arr = XComma2Array(skey,false,0);
					temp = "Age: "+(XSharp.__Usual.__InexactEquals(arr[1 - 1],"R") ? LTrim((string)arr[2 - 1])+"-"+LTrim((string)arr[3 - 1]) : ComparisonOperatorText((string)arr[1 - 1])+LTrim((string)arr[2 - 1]));
				}
				else if (ktyp=="SEX ")
				{
					XSharp.__Array arr = XComma2Array(skey,false,0);
					temp = XSayExclude("Gender:",skey);
				}
				else if (ktyp=="ALLX")
				{
					// Flag types produce text only for a value of exactly "Y"; any other value
					// leaves temp empty and the entry drops out.
					if (skey=="Y")
					{
						temp = "Include All Committees";
					}
				}
				else if (ktyp=="DONR")
				{
					if (skey=="Y")
					{
						temp = "Donors Only";
					}
				}
				else if (ktyp=="DONX")
				{
					if (skey=="Y")
					{
						temp = "Skip Donors";
					}
				}
				else if (ktyp=="WORK")
				{
					if (skey=="Y")
					{
						temp = "Workers Only";
					}
				}
				else if (ktyp=="WORX")
				{
					if (skey=="Y")
					{
						temp = "Skip Workers";
					}
				}
				else if (ktyp=="ITEM")
				{
					if (skey=="Y")
					{
						temp = "Items Only";
					}
				}
				else if (ktyp=="ITMX")
				{
					if (skey=="Y")
					{
						temp = "Skip Items";
					}
				}
				else if (ktyp=="LIST")
				{
					if (skey=="Y")
					{
						temp = "Lists Only";
					}
				}
				else if (ktyp=="LSTX")
				{
					if (skey=="Y")
					{
						temp = "Skip Lists";
					}
				}
				else if (ktyp=="VOTR")
				{
					if (skey=="Y")
					{
						temp = "Contacts Only";
					}
				}
				else if (ktyp=="VOTX")
				{
					if (skey=="Y")
					{
						temp = "Skip Contacts";
					}
				}
				else if (ktyp=="CITY")
				{
					XSharp.__Array arr = XComma2Array(skey,false,0);
					temp = XSayExclude("City:",skey);
				}
				else if (ktyp=="STAT")
				{
					XSharp.__Array arr = XComma2Array(skey,false,0);
					temp = XSayExclude("State:",skey);
				}
				// " | " goes only between pieces, so "A" followed by "B" gives "A | B".
				if (!Empty(temp))
				{
					scha = Empty(scha) ? temp : scha+" | "+temp;
				}
			}
			return scha;
		}
		/// <summary>
		/// Uses the same parsing and joining as SrchPMain1, but over district, rank, census and
		/// address types. It takes a plain string, and null or empty input also returns an empty
		/// string.
		/// </summary>
		public static string SrchPMain2(string cFieldStr)
		{
			var skey = "";
			var ktyp = "";
			var temp = "";
			var scha = "";
			if (Empty(cFieldStr))
			{
				return Space(0);
			}
			var aAr = XSearchLn2Arr(cFieldStr);
			foreach ( var i in aAr)
			{
				ktyp = SubStr3((string)i,2,4);
				skey = RTrim(SubStr2((string)i,7));
				temp = Space(0);
				if (ktyp=="CNTY")
				{
					XSharp.__Array arr = XComma2Array(skey,false,0);
					temp = XSayExclude("County:",skey);
				}
				else if (ktyp=="RANK")
				{
					XSharp.__Array arr = XComma2Array(skey,false,0);
					temp = "Rank: "+(XSharp.__Usual.__InexactEquals(arr[1 - 1],"R") ? LTrim((string)arr[2 - 1])+"-"+LTrim((string)arr[3 - 1]) : ComparisonOperatorText((string)arr[1 - 1])+LTrim((string)arr[2 - 1]));
				}
				else if (ktyp=="ARPC")
				{
					XSharp.__Array arr = XComma2Array(skey,false,0);
					temp = "ARP: "+(XSharp.__Usual.__InexactEquals(arr[1 - 1],"R") ? LTrim((string)arr[2 - 1])+"-"+LTrim((string)arr[3 - 1]) : ComparisonOperatorText((string)arr[1 - 1])+LTrim((string)arr[2 - 1]));
				}
				else if (ktyp=="ARPR")
				{
					XSharp.__Array arr = XComma2Array(skey,false,0);
					temp = "ARP Rank: "+(XSharp.__Usual.__InexactEquals(arr[1 - 1],"R") ? LTrim((string)arr[2 - 1])+"-"+LTrim((string)arr[3 - 1]) : ComparisonOperatorText((string)arr[1 - 1])+LTrim((string)arr[2 - 1]));
				}
				else if (ktyp=="CATE")
				{
					temp = "Category "+skey;
				}
				else if (ktyp=="CENS")
				{
					XSharp.__Array arr = XComma2Array(skey,false,0);
					temp = XSayExclude("Census:",skey);
				}
				else if (ktyp=="PCT1")
				{
					XSharp.__Array arr = XComma2Array(skey,false,0);
					// The four comma parts are shown as given, separated by single spaces, with no
					// operator text.
					temp = "Pct 1: "+arr[1 - 1]+Space(1)+arr[2 - 1]+Space(1)+arr[3 - 1]+Space(1)+arr[4 - 1];
				}
				else if (ktyp=="PCT2")
				{
					XSharp.__Array arr = XComma2Array(skey,false,0);
					temp = "Pct 2: "+arr[1 - 1]+Space(1)+arr[2 - 1]+Space(1)+arr[3 - 1]+Space(1)+arr[4 - 1];
				}
				else if (ktyp=="PCT3")
				{
					XSharp.__Array arr = XComma2Array(skey,false,0);
					temp = "Pct 3: "+arr[1 - 1]+Space(1)+arr[2 - 1]+Space(1)+arr[3 - 1]+Space(1)+arr[4 - 1];
				}
				else if (ktyp=="ADDR")
				{
					XSharp.__Array arr = XComma2Array(skey,false,0);
					// Shows the five comma parts of the address separated by spaces, with no
					// label.
					temp = arr[1 - 1]+Space(1)+arr[2 - 1]+Space(1)+arr[3 - 1]+Space(1)+arr[4 - 1]+Space(1)+arr[5 - 1];
				}
				else if (ktyp=="CONG")
				{
					XSharp.__Array arr = XComma2Array(skey,false,0);
					temp = XSayExclude("Congress:",skey);
				}
				else if (ktyp=="SENA")
				{
					XSharp.__Array arr = XComma2Array(skey,false,0);
					temp = XSayExclude("Senate:",skey);
				}
				else if (ktyp=="HOUS")
				{
					XSharp.__Array arr = XComma2Array(skey,false,0);
					temp = XSayExclude("House:",skey);
				}
				if (!Empty(temp))
				{
					scha = Empty(scha) ? temp : scha+" | "+temp;
				}
			}
			return scha;
		}
		/// <summary>
		/// Summarises names, nixie, notepad, committee and registration-date entries, parsed and
		/// joined as in the other methods.
		/// </summary>
		public static string SrchPMain3(string cFieldStr)
		{
			var skey = "";
			var ktyp = "";
			var temp = "";
			var scha = "";
			if (Empty(cFieldStr))
			{
				return Space(0);
			}
			var aAr = XSearchLn2Arr(cFieldStr);
			foreach ( var i in aAr)
			{
				ktyp = SubStr3((string)i,2,4);
				skey = RTrim(SubStr2((string)i,7));
				temp = Space(0);
				if (ktyp=="CLNT")
				{
					XSharp.__Array arr = XComma2Array(skey,false,0);
					temp = "Names: "+arr[1 - 1]+"-"+arr[2 - 1];
				}
				else if (ktyp=="NIXA")
				{
					if (skey=="Y")
					{
						temp = "Select All Nixies";
					}
				}
				else if (ktyp=="NIX ")
				{
					XSharp.__Array arr = XComma2Array(skey,false,0);
					temp = XSayExclude("Nixie:",skey);
				}
				else if (ktyp=="NOTE")
				{
					temp = "Notepad: "+skey;
				}
				else if (ktyp=="CMTE")
				{
					// The #MSEL and #MEXC entries hold per-committee Y flags at the same positions
					// as the codes in this entry. When either entry is absent, an empty array
					// takes its place, and the Empty checks below then skip its lookup.
					XSharp.__Array mSkip;var psn = AScan(aAr,"#MSEL");
					if (psn!=0)
					{
						mSkip = XComma2Array(RTrim(SubStr2((string)aAr[(int)psn-1],7)), false,0);
					}
					else{mSkip = new XSharp.__Array(new __Usual[0]);
					}
					XSharp.__Array mbar ;psn = AScan(aAr,"#MEXC");
					if (psn!=0)
					{
						mbar = XComma2Array(RTrim(SubStr2((string)aAr[(int)psn-1],7)), false,0);
					}
					else{mbar = new XSharp.__Array(new __Usual[0]);
					}
					XSharp.__Array arr = XComma2Array(skey,false,0);
					temp = "Cmtes:";
					// Each non-empty code is shown as code:description, with the description
					// coming from XSayDesc with type "C" against GLOoIVCODES0. Empty codes are
					// passed over but keep their position for the flag lookups.
					for (var ii=1;ii<=ALen(arr);ii++)
					{
						if (!Empty(arr[ii-1]))
						{
							temp = temp+(ii==1 ? Space(1) : ", ")+arr[ii-1]+":"+XSayDesc("C",(string)arr[ii-1],(XUseFile)GLOoIVCODES0);
							if (!Empty(mSkip))
							{
								if (XSharp.__Usual.__InexactEquals(mSkip[ii-1],"Y"))
								{
									temp = temp+" (Skip)";
								}
							}
							if (!Empty(mbar))
							{
								if (XSharp.__Usual.__InexactEquals(mbar[ii-1],"Y"))
								{
									temp = temp+" (Exclude)";
								}
							}
						}
					}
				}
				else if (ktyp=="REGD")
				{
					XSharp.__Array arr = XComma2Array(skey,false,0);
					// Parts 1 and 2 are date strings read by SToD and shown with DToC in the
					// current date format; a part 3 of "Y" marks the range as excluded.
					temp = "Reg Dates: "+DToC(SToD((string)arr[1 - 1]))+" to "+DToC(SToD((string)arr[2 - 1]));
					if (XSharp.__Usual.__InexactEquals(arr[3 - 1],"Y"))
					{
						temp = temp+" (Exclude)";
					}
				}
				if (!Empty(temp))
				{
					scha = Empty(scha) ? temp : scha+" | "+temp;
				}
			}
			return scha;
		}
		/// <summary>
		/// Summarises vote-history and poll-question entries, reading slot captions from the
		/// GLOoIVSETSYS record at BranchRecordNumber.
		/// </summary>
		public static string SrchPMain4(string cFieldStr)
		{
			var skey = "";
			var ktyp = "";
			var temp = "";
			var scha = "";
			if (Empty(cFieldStr))
			{
				return Space(0);
			}
			var aAr = XSearchLn2Arr(cFieldStr);
			foreach ( var i in aAr)
			{
				ktyp = SubStr3((string)i,2,4);
				skey = RTrim(SubStr2((string)i,7));
				temp = Space(0);
				// GLOoIVSETSYS is first moved to record BranchRecordNumber, so the DFE field reads
				// come from that record; the record pointer stays moved after the call returns.
				if (ktyp=="VHIS")
				{
					((VO.DataServer)GLOoIVSETSYS).GoTo(BranchRecordNumber);
					temp = "Vote History- ";
					XSharp.__Array tAr = XComma2Array(skey,false,0);
					double num = 0;
					// The value is read as 24 comma parts, one per slot, and each non-empty slot
					// adds the first five characters of its caption field plus the slot value.
					// Slot 3 names field DFE3, since Str2(3,2) gives " 3" and LTrim drops the
					// space.
					for (var ii=1;ii<=24;ii++)
					{
						if (!Empty(tAr[ii-1]))
						{
							num += 1;
							__Symbol cFld = (__Symbol)String2Symbol("DFE"+LTrim(Str2((double)ii,2)));
							temp = temp+RTrim(SubStr3((string)((VO.DataServer)GLOoIVSETSYS).FIELDGET(cFld),1,5))+":"+tAr[ii-1];
						}
					}
					// num counts the filled slots, and an #ANYV entry adds its value against that
					// count, so an #ANYV of 2 with three filled slots gives "(2 of 3)". Reusing
					// skey here does no harm because it is reset at the top of the next pass.
					var num2 = AScan(aAr,"#ANYV");
					if (num2>0)
					{
						skey = RTrim(SubStr2((string)aAr[(int)num2-1],7));
						temp = temp+"("+skey+" of "+LTrim(Str2((double)num,2))+")";
					}
				}
				else if (ktyp=="POLQ")
				{
					XSharp.__Array arr = XComma2Array(skey,false,0);
					((VO.DataServer)GLOoIVSETSYS).GoTo(BranchRecordNumber);
					temp = "Poll Questions- ";
					XSharp.__Array tAr = XComma2Array(skey,false,0);
					double num = 0;
					// Follows the same walk as the vote history, but over the DPQ caption fields,
					// with #ANYP supplying the how-many-of count.
					for (var ii=1;ii<=24;ii++)
					{
						if (!Empty(tAr[ii-1]))
						{
							num += 1;
							__Symbol cFld = (__Symbol)String2Symbol("DPQ"+LTrim(Str2((double)ii,2)));
							temp = temp+RTrim(SubStr3((string)((VO.DataServer)GLOoIVSETSYS).FIELDGET(cFld),1,5))+":"+tAr[ii-1];
						}
					}
					var num2 = AScan(aAr,"#ANYP");
					if (num2>0)
					{
						skey = RTrim(SubStr2((string)aAr[(int)num2-1],7));
						temp = temp+"("+skey+" of "+LTrim(Str2((double)num,2))+")";
					}
				}
				if (!Empty(temp))
				{
					scha = Empty(scha) ? temp : scha+" | "+temp;
				}
			}
			return scha;
		}
		/// <summary>
		/// Summarises output choices; most types count only when their value is "Y". For each
		/// sub-option of a chosen output, SrchScan is handed temp by reference together with a
		/// companion key type and a label.
		/// </summary>
		public static string SrchPOutput(string cFieldStr)
		{
			var skey = "";
			var ktyp = "";
			var temp = "";
			var scha = "";
			if (Empty(cFieldStr))
			{
				return Space(0);
			}
			var aAr = XSearchLn2Arr(cFieldStr);
			foreach ( var i in aAr)
			{
				ktyp = SubStr3((string)i,2,4);
				skey = RTrim(SubStr2((string)i,7));
				temp = Space(0);
				// Because the "Y" test is part of each condition, a flagged type with any other
				// value matches no branch and adds nothing. The sub-option types have no branch of
				// their own here, so they can add text only through SrchScan.
				if (ktyp=="BROW" && skey=="Y")
				{
					temp = "Browse";
				}
				else if (ktyp=="PRND" && skey=="Y")
				{
					temp = "Prn/Disp";
					SrchScan(aAr, "DETL", "Detail", ref temp);
					SrchScan(aAr, "GREE", "Greeting", ref temp);
					SrchScan(aAr, "OCCU", "Occu", ref temp);
					SrchScan(aAr, "NOTE", "Notes", ref temp);
					SrchScan(aAr, "VOTH", "VHist", ref temp);
					SrchScan(aAr, "SURV", "PollQ", ref temp);
					SrchScan(aAr, "TOTL", "Totl", ref temp);
					SrchScan(aAr, "LOGH", "Log Hist", ref temp);
				}
				else if (ktyp=="SMPL" && skey=="Y")
				{
					temp = "Sample";
					SrchScan(aAr, "SMPS", "Size", ref temp);
				}
				else if (ktyp=="USPS" && skey=="Y")
				{
					// The label is the key type itself, "USPS".
					temp = ktyp;
					SrchScan(aAr, "BOTH", "Both Addr", ref temp);
				}
				else if (ktyp=="MERG" && skey=="Y")
				{
					temp = "Merge";
					SrchScan(aAr, "MARK", "Mark", ref temp);
					SrchScan(aAr, "UNML", "Unmailed", ref temp);
					SrchScan(aAr, "BOTH", "Both P", ref temp);
					SrchScan(aAr, "NDUP", "One", ref temp);
					SrchScan(aAr, "SPEL", "SpCnty", ref temp);
					SrchScan(aAr, "SPOU", "Spuuse", ref temp);
					SrchScan(aAr, "SUMM", "Summ", ref temp);
					SrchScan(aAr, "EDUP", "EDups", ref temp);
					SrchScan(aAr, "RELA", "Related", ref temp);
					SrchScan(aAr, "CMBH", "Comb H", ref temp);
					SrchScan(aAr, "FTYP", "Type", ref temp);
					SrchScan(aAr, "FILE", "File", ref temp);
				}
				else if (ktyp=="LBLX" && skey=="Y")
				{
					temp = "Labels";
					SrchScan(aAr, "LBLS", "Size", ref temp);
					SrchScan(aAr, "LHEI", "Ht", ref temp);
					SrchScan(aAr, "LWID", "Wd", ref temp);
					SrchScan(aAr, "LTOP", "Top", ref temp);
					SrchScan(aAr, "LLFT", "Left", ref temp);
					SrchScan(aAr, "LACR", "Acrs", ref temp);
					SrchScan(aAr, "LROW", "Rows", ref temp);
					SrchScan(aAr, "LSPC", "Spc", ref temp);
					SrchScan(aAr, "LLIN", "Lines", ref temp);
				}
				else if (ktyp=="NOUT" && skey=="Y")
				{
					temp = "No Output";
				}
				else if (ktyp=="PRNO" && skey=="Y")
				{
					temp = "Print";
				}
				else if (ktyp=="WALK" && skey=="Y")
				{
					temp = "Walk List";
					SrchScan(aAr, "VOTW", "VHist", ref temp);
					SrchScan(aAr, "MAXE", "Max Elect", ref temp);
					SrchScan(aAr, "STRS", "StrBreak", ref temp);
					SrchScan(aAr, "VOTR", "VotrID", ref temp);
					SrchScan(aAr, "FONT", "Font", ref temp);
				}
				else if (ktyp=="SORT")
				{
					// Sort is shown whatever its value, using the text XSaySort makes from it.
					temp = "Sort-"+XSaySort((string)skey);
				}
				else if (ktyp=="MAPX" && skey=="Y")
				{
					temp = "Map";
					SrchScan(aAr, "MAPF", "File", ref temp);
				}
				if (!Empty(temp))
				{
					scha = Empty(scha) ? temp : scha+" | "+temp;
				}
			}
			return scha;
		}
	}
}
