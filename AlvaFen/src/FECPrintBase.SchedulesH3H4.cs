/*
 * Writes delimited text records to the open handle pHandle from the row DeclarationFile is
 * currently on, so the caller must position that row before calling either method.
 * WriteSchedH3Lines builds (description, type letter, amount text) triples from fixed-width slices
 * of a log record reached through oRopnKsh and oLogHis. When it finds none, it falls back to one
 * triple built from the declaration row, then writes one "H3" line per triple. WriteSchedH4Record
 * writes a single "H4" line and adds the row's total into a running total held in the shared
 * aActivity array. Fields are separated by Chr(28), the ASCII file separator, and each line ends
 * with CR LF.
 */
using System;

using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class FECPrintBase
{
	public virtual unsafe __Usual WriteSchedH3Lines(params __Usual[] x)
	{
		string itemCode;
		string logKey;
		string codeDesc;
		uint recordNo;
		string opLog;
		string transId;
		__Array lines;
		string lineType;
		string logText;
		DbServer codeFile = (DbServer)ZipCodes.Functions.GLOoIVCODES0;

		lines = new __Array();
		// logKey is the prefix of the oLogHis search key; the row's oplg value is appended to it
		// before seeking.
		logKey = (string)(DeclarationFile.FIELDGET(FormSymbols._key) + DeclarationFile.FIELDGET(FormSymbols._filenum));
		recordNo = (uint)DeclarationFile.FIELDGET(FormSymbols._record);
		transId = AllTrim((string)DeclarationFile.FIELDGET(FormSymbols._trans));
		codeFile.SetOrder("CODE");
		// Moves oRopnKsh to the record number stored on the declaration row, because that record's
		// oplg field is what links the row to a log entry.
		oRopnKsh.GoTo(recordNo);
		if (!Empty(oRopnKsh.FIELDGET(FormSymbols._oplg)))
		{
			opLog = (string)oRopnKsh.FIELDGET(FormSymbols._oplg);
			if ((bool)oLogHis.Seek(logKey + opLog, false, false))
			{
				// The "-" plus oplg suffix is added only when the log entry is found, so control
				// numbers differ depending on whether the log lookup succeeded.
				transId = transId + "-" + AllTrim(opLog);
				logText = (string)oLogHis.FIELDGET(FormSymbols._f17log);
				// logText is read by fixed columns: a 10-character "A" amount at 47, then eight
				// code/amount pairs 15 characters apart, each a 5-character code followed by a
				// 10-character amount (code at 57 with amount at 62, code at 72 with amount at 77,
				// and so on up to code 162 / amount 167).
				if (!Empty(SubStr3(logText, 47, 10)))
				{
					// The "A" entry has an empty description; only its trimmed amount is carried.
					AAdd(lines, new __Array(new __Usual[] { Space(0), "A", LTrim(SubStr3(logText, 47, 10)) }));
				}
				itemCode = SubStr3(logText, 57, 5);
				if (!Empty(itemCode))
				{
					// Codes are looked up as "C" plus the code under the CODE order set above; a
					// missing code yields a "* code not found *" text instead of stopping the
					// output.
					codeDesc = (bool)codeFile.Seek("C" + itemCode, false, false) ? RTrim((string)codeFile.FIELDGET(FormSymbols._fdesc)) : "* " + itemCode + " not found *";
					AAdd(lines, new __Array(new __Usual[] { codeDesc, "D", LTrim(SubStr3(logText, 62, 10)) }));
				}
				itemCode = SubStr3(logText, 72, 5);
				if (!Empty(itemCode))
				{
					codeDesc = (bool)codeFile.Seek("C" + itemCode, false, false) ? RTrim((string)codeFile.FIELDGET(FormSymbols._fdesc)) : "* " + itemCode + " not found *";
					AAdd(lines, new __Array(new __Usual[] { codeDesc, "D", LTrim(SubStr3(logText, 77, 10)) }));
				}
				itemCode = SubStr3(logText, 87, 5);
				if (!Empty(itemCode))
				{
					codeDesc = (bool)codeFile.Seek("C" + itemCode, false, false) ? RTrim((string)codeFile.FIELDGET(FormSymbols._fdesc)) : "* " + itemCode + " not found *";
					AAdd(lines, new __Array(new __Usual[] { codeDesc, "D", LTrim(SubStr3(logText, 92, 10)) }));
				}
				itemCode = SubStr3(logText, 102, 5);
				if (!Empty(itemCode))
				{
					codeDesc = (bool)codeFile.Seek("C" + itemCode, false, false) ? RTrim((string)codeFile.FIELDGET(FormSymbols._fdesc)) : "* " + itemCode + " not found *";
					AAdd(lines, new __Array(new __Usual[] { codeDesc, "D", LTrim(SubStr3(logText, 107, 10)) }));
				}
				// The first four pairs are tagged "D" and the last four, starting here, are tagged
				// "E".
				itemCode = SubStr3(logText, 117, 5);
				if (!Empty(itemCode))
				{
					codeDesc = (bool)codeFile.Seek("C" + itemCode, false, false) ? RTrim((string)codeFile.FIELDGET(FormSymbols._fdesc)) : "* " + itemCode + " not found *";
					AAdd(lines, new __Array(new __Usual[] { codeDesc, "E", LTrim(SubStr3(logText, 122, 10)) }));
				}
				itemCode = SubStr3(logText, 132, 5);
				if (!Empty(itemCode))
				{
					codeDesc = (bool)codeFile.Seek("C" + itemCode, false, false) ? RTrim((string)codeFile.FIELDGET(FormSymbols._fdesc)) : "* " + itemCode + " not found *";
					AAdd(lines, new __Array(new __Usual[] { codeDesc, "E", LTrim(SubStr3(logText, 137, 10)) }));
				}
				itemCode = SubStr3(logText, 147, 5);
				if (!Empty(itemCode))
				{
					codeDesc = (bool)codeFile.Seek("C" + itemCode, false, false) ? RTrim((string)codeFile.FIELDGET(FormSymbols._fdesc)) : "* " + itemCode + " not found *";
					AAdd(lines, new __Array(new __Usual[] { codeDesc, "E", LTrim(SubStr3(logText, 152, 10)) }));
				}
				itemCode = SubStr3(logText, 162, 5);
				if (!Empty(itemCode))
				{
					codeDesc = (bool)codeFile.Seek("C" + itemCode, false, false) ? RTrim((string)codeFile.FIELDGET(FormSymbols._fdesc)) : "* " + itemCode + " not found *";
					AAdd(lines, new __Array(new __Usual[] { codeDesc, "E", LTrim(SubStr3(logText, 167, 10)) }));
				}
			}
		}
		// Reached when there is no oplg value, the log entry is missing, or every slice was blank;
		// it emits one "A" line using the row's item code description and its amount, e.g. 125.5
		// formatted by Str3 width 10 with 2 decimals and left-trimmed gives "125.50".
		if (ALen(lines) == 0)
		{
			itemCode = (string)DeclarationFile.FIELDGET(FormSymbols._itemcode);
			codeDesc = (bool)codeFile.Seek("C" + itemCode, false, false) ? RTrim((string)codeFile.FIELDGET(FormSymbols._fdesc)) : "* " + itemCode + " not found *";
			lines = new __Array(new __Usual[] { new __Array(new __Usual[] { codeDesc, "A", LTrim(Str3((__Float)DeclarationFile.FIELDGET(FormSymbols._amount), 10, 2)) }) });
		}
		// i counts from 1 for numbering, while lines[i - 1, k] indexes from zero: column 0 is
		// description, 1 the type letter, 2 the amount text.
		for (int i = 1; i <= ALen(lines); i++)
		{
			FWrite((IntPtr)pHandle, "H3" + Chr(28));
			FWrite((IntPtr)pHandle, cCommID + Chr(28));
			// Non-"A" lines get a per-line control such as transId "-2" for the second line. i
			// counts every line including the "A" one, so the first "D" line after an "A" line
			// gets suffix 2.
			if ((string)lines[i - 1, 1] != "A")
			{
				FWrite((IntPtr)pHandle, transId + "-" + LTrim(Str2(i, 2)) + Chr(28));
			}
			else
			{
				FWrite((IntPtr)pHandle, Trim((string)DeclarationFile.FIELDGET(FormSymbols._trans)) + Chr(28));
			}
			// This second field is always the plain trimmed trans value, whatever the line type.
			FWrite((IntPtr)pHandle, Trim((string)DeclarationFile.FIELDGET(FormSymbols._trans)) + Chr(28));
			FWrite((IntPtr)pHandle, RTrim((string)DeclarationFile.FIELDGET(FormSymbols._name)) + Chr(28));
			lineType = (string)lines[i - 1, 1];
			// One-letter types become two-letter codes: F to DF, E to EA, D to DC, and anything
			// else, including "A", to AD.
			if (SLen(lineType) < 2)
			{
				if (lineType == "F")
					lineType = "DF";
				else if (lineType == "E")
					lineType = "EA";
				else if (lineType == "D")
					lineType = "DC";
				else
					lineType = "AD";
			}
			FWrite((IntPtr)pHandle, lineType + Chr(28));
			FWrite((IntPtr)pHandle, RTrim((string)lines[i - 1, 0]) + Chr(28));
			FWrite((IntPtr)pHandle, DToS((__Date)DeclarationFile.FIELDGET(FormSymbols._itemdate)) + Chr(28));
			FWrite((IntPtr)pHandle, LTrim((string)lines[i - 1, 2]) + Chr(28));
			// Every line repeats the declaration row's full amount after its own slice amount.
			FWrite((IntPtr)pHandle, LTrim(Str3((__Float)DeclarationFile.FIELDGET(FormSymbols._amount), 10, 2)) + Chr(13) + Chr(10));
		}
		return __Usual._NIL;
	}

	public virtual unsafe __Usual WriteSchedH4Record(params __Usual[] x)
	{
		string sType;
		string reference;
		uint activityIndex;
		__Float totalAmount, amount1, amount2;
		string eventCode;
		__Array nameParts;

		// The total is amount plus amount2; both parts are written separately below as Amount 1
		// and Amount 2.
		totalAmount = (__Float)(DeclarationFile.FIELDGET(FormSymbols._amount) + DeclarationFile.FIELDGET(FormSymbols._amount2));
		amount1 = (__Float)DeclarationFile.FIELDGET(FormSymbols._amount);
		amount2 = (__Float)DeclarationFile.FIELDGET(FormSymbols._amount2);
		sType = RTrim((string)DeclarationFile.FIELDGET(FormSymbols._stype));
		// AScan returns the 1-based index of the first aActivity row whose column 0 exactly equals
		// the trimmed stype, or 0 when none matches, in which case row 1 is used.
		activityIndex = AScan(aActivity, new CodeBlock(new ValueConverter<__Usual, __Usual>(row => __Usual.__ExactEquals(((__Array)row)[0], sType)), " { |x| x[1] == cSType }"));
		if (activityIndex == 0)
		{
			activityIndex = 1;
		}
		// Column 1 of the activity row supplies the base reference text; column 2 holds its
		// running total.
		reference = (string)aActivity[(int)activityIndex - 1, 1];
		// Rows with a memox value are written but not added to the running total. The total
		// written below as Amount 3 includes the current row whenever it is added.
		if (Empty(DeclarationFile.FIELDGET(FormSymbols._memox)))
		{
			aActivity[(int)activityIndex - 1, 2] = (__Float)aActivity[(int)activityIndex - 1, 2] + totalAmount;
		}
		// A non-empty reference is prefixed with the event code's description from ComFile, or
		// with the purpose text when there is no event code or it is not found, joined by " / ".
		// An empty reference stays empty.
		if (!Empty(reference))
		{
			if (!Empty(DeclarationFile.FIELDGET(FormSymbols._event)))
			{
				eventCode = (string)DeclarationFile.FIELDGET(FormSymbols._event);
				if ((bool)ComFile.Seek("C" + eventCode, false, false))
				{
					reference = RTrim((string)ComFile.FIELDGET(FormSymbols._fdesc)) + " / " + reference;
				}
				else
				{
					reference = RTrim((string)DeclarationFile.FIELDGET(FormSymbols._purpose)) + " / " + reference;
				}
			}
			else
			{
				reference = RTrim((string)DeclarationFile.FIELDGET(FormSymbols._purpose)) + " / " + reference;
			}
			// References over 38 characters are passed to XReduce with a limit of 38.
			if (SLen(reference) > 38)
			{
				reference = ZipCodes.Functions.XReduce(reference, 38, true, false);
			}
		}
		FWrite((IntPtr)pHandle, "H4" + Chr(28));
		FWrite((IntPtr)pHandle, cCommID + Chr(28));
		FWrite((IntPtr)pHandle, Trim((string)DeclarationFile.FIELDGET(FormSymbols._trans)) + Chr(28));  // control
		FWrite((IntPtr)pHandle, Chr(28));  // HOST control
		FWrite((IntPtr)pHandle, Chr(28));  // RECORD control
		FWrite((IntPtr)pHandle, AlvaFen.Functions.FECStr((string)DeclarationFile.FIELDGET(FormSymbols._category)) + Chr(28));     // CATEGORY
		// The category is padded or cut to three characters and searched for inside "IND/CAN", so
		// values such as "IND" or "CAN" take the split-name branch. Both branches emit six
		// separators, keeping later fields in the same positions.
		if (!Instr(PadR(DeclarationFile.FIELDGET(FormSymbols._category), 3, " "), "IND/CAN"))
		{
			FWrite((IntPtr)pHandle, AlvaFen.Functions.FECStr((string)DeclarationFile.FIELDGET(FormSymbols._name)) + Replicate(Chr(28), 6));     // Name
		}
		else
		{
			// nameParts is indexed from zero in the order last, first, middle, title, suffix, as
			// used by the writes below.
			nameParts = ZipCodes.Functions.XFEC2AName(RTrim((string)DeclarationFile.FIELDGET(FormSymbols._name)));
			FWrite((IntPtr)pHandle, Chr(28) + AlvaFen.Functions.FECStr((string)nameParts[3]) + Chr(28));        // Title
			FWrite((IntPtr)pHandle, AlvaFen.Functions.FECStr((string)nameParts[1]) + Chr(28));      // First Name
			FWrite((IntPtr)pHandle, AlvaFen.Functions.FECStr((string)nameParts[2]) + Chr(28));      // Middle Name
			FWrite((IntPtr)pHandle, AlvaFen.Functions.FECStr((string)nameParts[0]) + Chr(28));      // Last Name
			FWrite((IntPtr)pHandle, AlvaFen.Functions.FECStr((string)nameParts[4]) + Chr(28));      // Suffix
		}
		FWrite((IntPtr)pHandle, AlvaFen.Functions.FECStr((string)DeclarationFile.FIELDGET(FormSymbols._address1)) + Chr(28));     // Address1
		FWrite((IntPtr)pHandle, AlvaFen.Functions.FECStr((string)DeclarationFile.FIELDGET(FormSymbols._address2)) + Chr(28));     // Address2
		// City is cut to its first 18 characters before FECStr is applied.
		FWrite((IntPtr)pHandle, AlvaFen.Functions.FECStr(SubStr3((string)DeclarationFile.FIELDGET(FormSymbols._city), 1, 18)) + Chr(28)); // City
		FWrite((IntPtr)pHandle, (string)(DeclarationFile.FIELDGET(FormSymbols._state) + Chr(28)));     // State
		FWrite((IntPtr)pHandle, RTrim((string)DeclarationFile.FIELDGET(FormSymbols._zip)) + Chr(28));           // Zip
		FWrite((IntPtr)pHandle, AlvaFen.Functions.FECStr(reference) + Chr(28));                              // Reference
		FWrite((IntPtr)pHandle, DToS((__Date)DeclarationFile.FIELDGET(FormSymbols._itemdate)) + Chr(28));       // Date
		FWrite((IntPtr)pHandle, LTrim(Str3(totalAmount, 10, 2)) + Chr(28));                 // Amount
		FWrite((IntPtr)pHandle, LTrim(Str3(amount1, 10, 2)) + Chr(28));                 // Amount 1
		FWrite((IntPtr)pHandle, LTrim(Str3(amount2, 10, 2)) + Chr(28));                 // Amount 2
		if (activityIndex == 0)
		{
			FWrite((IntPtr)pHandle, Chr(28));                                      // Amount 3
		}
		else
		{
			FWrite((IntPtr)pHandle, LTrim(Str3((__Float)aActivity[(int)activityIndex - 1, 2], 10, 2)) + Chr(28));    // Amount 3
		}
		FWrite((IntPtr)pHandle, RTrim((string)DeclarationFile.FIELDGET(FormSymbols._purpose)) + Chr(28));       // Purpose
		FWrite((IntPtr)pHandle, RTrim((string)FECDisbCat(DeclarationFile.FIELDGET(FormSymbols._itemcode), DeclarationFile.FIELDGET(FormSymbols._purpose))) + Chr(28)); // Disb Code
		// Exactly one of seven slots gets "X": DF marks slot 2, EA slot 3, GV slot 4, DC slot 5,
		// PC slot 6, and any other stype slot 1. Each branch writes six separators in total.
		if (__Usual.__InexactEquals(DeclarationFile.FIELDGET(FormSymbols._stype), "DF"))
		{
			FWrite((IntPtr)pHandle, Chr(28) + "X" + Replicate(Chr(28), 5));
		}
		else if (__Usual.__InexactEquals(DeclarationFile.FIELDGET(FormSymbols._stype), "EA"))
		{
			FWrite((IntPtr)pHandle, Replicate(Chr(28), 2) + "X" + Replicate(Chr(28), 4));
		}
		else if (__Usual.__InexactEquals(DeclarationFile.FIELDGET(FormSymbols._stype), "GV"))
		{
			FWrite((IntPtr)pHandle, Replicate(Chr(28), 3) + "X" + Replicate(Chr(28), 3));
		}
		else if (__Usual.__InexactEquals(DeclarationFile.FIELDGET(FormSymbols._stype), "DC"))
		{
			FWrite((IntPtr)pHandle, Replicate(Chr(28), 4) + "X" + Replicate(Chr(28), 2));
		}
		else if (__Usual.__InexactEquals(DeclarationFile.FIELDGET(FormSymbols._stype), "PC"))
		{
			FWrite((IntPtr)pHandle, Replicate(Chr(28), 5) + "X" + Replicate(Chr(28), 1));
		}
		else
		{
			FWrite((IntPtr)pHandle, "X" + Replicate(Chr(28), 6));
		}
		// Only a memox equal to "X" under inexact comparison marks this field; any other value
		// leaves it empty.
		if (__Usual.__InexactEquals(DeclarationFile.FIELDGET(FormSymbols._memox), "X"))
		{
			FWrite((IntPtr)pHandle, "X" + Chr(28));
		}
		else
		{
			FWrite((IntPtr)pHandle, Chr(28));
		}
		// The trimmed memo text is the last field and closes the record with CR LF.
		FWrite((IntPtr)pHandle, Trim((string)DeclarationFile.FIELDGET(FormSymbols._memotext)) + Chr(13) + Chr(10));
		return __Usual._NIL;
	}
}
