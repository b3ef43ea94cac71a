/*
 * Exports the rows of GLOoIVLETWRK as comma-separated text to an already open file handle, one
 * line per run of rows sharing a FileNum. Two header lines come first. Their column set depends on
 * which fields exist in GLOoIVLETWRK and on nParAct. For each group, contact fields come from the
 * group's first row, phone descriptions from oIvMaster, a receipt summary from oIvRopnKsh, a
 * second summary from the group's own Amount and ItemDate rows, and a code list from DataFile.
 * oIvRopnKsh and DataFile are switched to their FILE order before the scan, and their per-client
 * seeks run in that order.
 */
using VO;
using ZipCodes;
using static ZipCodes.Functions;

public partial class FileSearch : XDataWindow
{
	/// <summary>
	/// Returns the number of data lines written, not counting the two header lines. Missing
	/// arguments become NIL. nParAct picks the extra name columns: 1 adds EnvName and Greeting, 2
	/// adds the name parts, EnvName, Title, Greeting and Company, and any other value adds none of
	/// them.
	/// </summary>
	[XSharp.Internal.ClipperCallingConventionAttribute(new System.String[] {"pHandle", "nParAct"})]
	virtual public XSharp.__Usual Special1(params XSharp.__Usual[] x) { int nArgs = x == null ? 0 : x.Length; XSharp.__Usual pHandle=nArgs >= 1 ? x[0] : XSharp.__Usual._NIL, nParAct=nArgs >= 2 ? x[1] : XSharp.__Usual._NIL; int nCount = 0;
	string cDesc = "", cFields = "";
	XSharp.__Date dLast, dHigh, dLLast, dLHigh;
	var nCnt = (int)0;
	XSharp.__Float nLastAmt, nHighAmt, nXAmt;
	XSharp.__Float nLAmt, nLHighAmt, nLXAmt;
	var cList = "";
	var lNamePos = false;
	// Each flag records that a column was put in the header. The per-row code appends a value only
	// when its flag is set, so header and data columns stay aligned.
	bool lFirstPos = false, lMPos = false, lLastPos = false, lSuffPos = false, lPrefPos = false, lTitlePos = false, lCompPos = false, lGrtPos = false, lEnvPos = false, lAd1Pos = false, lAd2Pos = false, lCityPos = false, lStatePos = false, lCntryPos = false, lZipPos = false, lFtPhPos = false, lF2Desc = false, lF3Desc = false, lCellPos = false, lFaxPos = false, lEmlPos = false, lEml2Pos = false;
	((DbServer)oIvRopnKsh).SetOrder("FILE");
	((DbServer)DataFile).SetOrder("FILE");
	cList = "FileNum,Key";
	// nFieldCnt counts the leading columns that come before the two six-column summary groups. It
	// starts at 2 for FileNum and Key and must rise by one for every header name added below.
	var nFieldCnt = 2u;
	if (((DataServer)GLOoIVLETWRK).FieldPos("NAME" )> 0)
	 {
		 lNamePos=true;
		 cList += ",Name";
		 nFieldCnt++;
	 }
	// Header names are added in the same order the loop later appends values. For nParAct 2 that
	// order is Prefix, First, Middle, Last, Suffix, EnvName, Title, Greeting, Company.
	if (nParAct==1)
	{
		if (((DataServer)GLOoIVLETWRK).FieldPos("ENVNAME" )> 0)
		 {
			 lEnvPos=true;
			 cList += ",EnvName";
			 nFieldCnt++;
		 }
		if (((DataServer)GLOoIVLETWRK).FieldPos("GREETING" )> 0)
		 {
			 lGrtPos=true;
			 cList += ",Greeting";
			 nFieldCnt++;
		 }
	}
	else if (nParAct==2)
	{
		if (((DataServer)GLOoIVLETWRK).FieldPos("PREFIX" )> 0)
		 {
			 lPrefPos=true;
			 cList += ",Prefix";
			 nFieldCnt++;
		 }
		if (((DataServer)GLOoIVLETWRK).FieldPos("FIRSTNAME" )> 0)
		 {
			 lFirstPos=true;
			 cList += ",First";
			 nFieldCnt++;
		 }
		if (((DataServer)GLOoIVLETWRK).FieldPos("MNAME" )> 0)
		 {
			 lMPos=true;
			 cList += ",Middle";
			 nFieldCnt++;
		 }
		if (((DataServer)GLOoIVLETWRK).FieldPos("LASTNAME" )> 0)
		 {
			 lLastPos=true;
			 cList += ",Last";
			 nFieldCnt++;
		 }
		if (((DataServer)GLOoIVLETWRK).FieldPos("SUFFIX" )> 0)
		 {
			 lSuffPos=true;
			 cList += ",Suffix";
			 nFieldCnt++;
		 }
		if (((DataServer)GLOoIVLETWRK).FieldPos("ENVNAME" )> 0)
		 {
			 lEnvPos=true;
			 cList += ",EnvName";
			 nFieldCnt++;
		 }
		if (((DataServer)GLOoIVLETWRK).FieldPos("TITLE" )> 0)
		 {
			 lTitlePos=true;
			 cList += ",Title";
			 nFieldCnt++;
		 }
		if (((DataServer)GLOoIVLETWRK).FieldPos("GREETING" )> 0)
		 {
			 lGrtPos=true;
			 cList += ",Greeting";
			 nFieldCnt++;
		 }
		if (((DataServer)GLOoIVLETWRK).FieldPos("COMPANY" )> 0)
		 {
			 lCompPos=true;
			 cList += ",Company";
			 nFieldCnt++;
		 }
	}
	if (((DataServer)GLOoIVLETWRK).FieldPos("ADDRESS1" )> 0)
	 {
		 lAd1Pos=true;
		 cList += ",Address1";
		 nFieldCnt++;
	 }
	if (((DataServer)GLOoIVLETWRK).FieldPos("ADDRESS2" )> 0)
	 {
		 lAd2Pos=true;
		 cList += ",Address2";
		 nFieldCnt++;
	 }
	if (((DataServer)GLOoIVLETWRK).FieldPos("CITY" )> 0)
	 {
		 lCityPos=true;
		 cList += ",City";
		 nFieldCnt++;
	 }
	if (((DataServer)GLOoIVLETWRK).FieldPos("STATE" )> 0)
	 {
		 lStatePos=true;
		 cList += ",State";
		 nFieldCnt++;
	 }
	if (((DataServer)GLOoIVLETWRK).FieldPos("ZIP" )> 0)
	 {
		 lZipPos=true;
		 cList += ",Zip";
		 nFieldCnt++;
	 }
	// Each phone adds two columns, a description and the number, hence the step of 2.
	if (((DataServer)GLOoIVLETWRK).FieldPos("PHONE1" )> 0)
	 {
		 lFtPhPos=true;
		 cList += ",Ph1Desc,Phone1";
		 nFieldCnt += 2;
	 }
	if (((DataServer)GLOoIVLETWRK).FieldPos("PHONE2" )> 0)
	 {
		 lF2Desc=true;
		 cList += ",Ph2Desc,Phone2";
		 nFieldCnt += 2;
	 }
	if (((DataServer)GLOoIVLETWRK).FieldPos("PHONE3" )> 0)
	 {
		 lF3Desc=true;
		 cList += ",Ph3Desc,Phone3";
		 nFieldCnt += 2;
	 }
	if (((DataServer)GLOoIVLETWRK).FieldPos("CELL" )> 0)
	 {
		 lCellPos=true;
		 cList += ",Cell";
		 nFieldCnt++;
	 }
	if (((DataServer)GLOoIVLETWRK).FieldPos("FAX" )> 0)
	 {
		 lFaxPos=true;
		 cList += ",Fax";
		 nFieldCnt++;
	 }
	if (((DataServer)GLOoIVLETWRK).FieldPos("EMAIL1" )> 0)
	 {
		 lEmlPos=true;
		 cList += ",Email";
		 nFieldCnt++;
	 }
	if (((DataServer)GLOoIVLETWRK).FieldPos("EMAIL2" )> 0)
	 {
		 lEml2Pos=true;
		 cList += ",Email2";
		 nFieldCnt++;
	 }
	nCount = 0;
	// Banner line: nFieldCnt commas skip the leading columns, six more skip the Receipts group,
	// and Search labels the six columns of the second group. Example: with only FileNum and Key,
	// 2+6 commas put the first Search in column 9.
	XSharp.Core.Functions.FWrite((System.IntPtr)pHandle,XSharp.Core.Functions.Replicate(",",nFieldCnt)+XSharp.Core.Functions.Replicate(",",6)+XSharp.Core.Functions.Replicate("Search,",6)+"\r\n");
	cList += ",Receipts,Total,Last,Last_Date,High,High_Date";
	// List_Codes is the final column and holds the DataFile codes gathered for each group.
	cList += ",Receipts,Total,Last,Last_Date,High,High_Date,List_Codes";
	XSharp.Core.Functions.FWrite((System.IntPtr)pHandle,cList+"\r\n");
	((DataServer)GLOoIVLETWRK).GoTop();
	// The outer loop has no Skip of its own. The group loop near the end advances past every row
	// of the current FileNum, so rows with the same FileNum must be adjacent to end up on one
	// line.
	while ( !(bool)((DataServer)GLOoIVLETWRK).EoF )
	{
		cClient = ((DataServer)GLOoIVLETWRK).FIELDGET("FileNum") ;
		nClient = (uint)XSharp.RT.Functions.Val((string)cClient);
		var ivFPhDesc = XSharp.Core.Functions.Space(0);
		var ivF2Desc = XSharp.Core.Functions.Space(0);
		var ivF3Desc = XSharp.Core.Functions.Space(0);
		// cDesc holds the Key here only for the phone-description fallback below. It is
		// overwritten with the DataFile code list later, so that fallback must stay before the
		// DataFile step.
		cDesc = (string) ((DataServer)GLOoIVLETWRK).FIELDGET("Key") ;
		// Contact values are read from the first row of the group. Later rows of the same FileNum
		// contribute only Amount and ItemDate.
		cFields = ("" +XSharp.Core.Functions.AllTrim( ((DataServer)GLOoIVLETWRK).FIELDGET("FileNum").ToString())+"")+","+ZipCodes.Functions.XSayKeyAbbrv(((DataServer)GLOoIVLETWRK).FIELDGET("Key").ToString());
		if (lNamePos)
		{cFields += "," + ZipCodes.Functions.CommaStr(XSharp.Core.Functions.AllTrim(((DataServer)GLOoIVLETWRK).FIELDGET("NAME").ToString()));}
		if (nParAct==2)
		{
			if (lPrefPos)
			{cFields += "," + ZipCodes.Functions.CommaStr(XSharp.Core.Functions.AllTrim(((DataServer)GLOoIVLETWRK).FIELDGET("Prefix").ToString()));
			}
			if (lFirstPos)
			{cFields += "," + ZipCodes.Functions.CommaStr(XSharp.Core.Functions.AllTrim(((DataServer)GLOoIVLETWRK).FIELDGET("FirstName").ToString()));
			}
			if (lMPos)
			{cFields += "," + ZipCodes.Functions.CommaStr(XSharp.Core.Functions.AllTrim(((DataServer)GLOoIVLETWRK).FIELDGET("MName").ToString()));
			}
			if (lLastPos)
			{cFields += "," + ZipCodes.Functions.CommaStr(XSharp.Core.Functions.AllTrim(((DataServer)GLOoIVLETWRK).FIELDGET("LastName").ToString()));
			}
			if (lSuffPos)
			{cFields += "," + ZipCodes.Functions.CommaStr(XSharp.Core.Functions.AllTrim(((DataServer)GLOoIVLETWRK).FIELDGET("Suffix").ToString()));
			}
		}
		if (lEnvPos)
		{cFields += "," + ZipCodes.Functions.CommaStr(XSharp.Core.Functions.AllTrim(((DataServer)GLOoIVLETWRK).FIELDGET("EnvName").ToString()));
		}
		if (lTitlePos)
		{cFields += "," + ZipCodes.Functions.CommaStr(XSharp.Core.Functions.AllTrim(((DataServer)GLOoIVLETWRK).FIELDGET("Title").ToString()));
		}
		if (lGrtPos)
		{cFields += "," + ZipCodes.Functions.CommaStr(XSharp.Core.Functions.AllTrim(((DataServer)GLOoIVLETWRK).FIELDGET("Greeting").ToString()));
		}
		if (lCompPos)
		{cFields += "," + ZipCodes.Functions.CommaStr(XSharp.Core.Functions.AllTrim(((DataServer)GLOoIVLETWRK).FIELDGET("Company").ToString()));
		}
		if (lAd1Pos)
		{cFields += "," + ZipCodes.Functions.CommaStr(XSharp.Core.Functions.AllTrim(((DataServer)GLOoIVLETWRK).FIELDGET("Address1").ToString()));
		}
		if (lAd2Pos)
		{cFields += "," + ZipCodes.Functions.CommaStr(XSharp.Core.Functions.AllTrim(((DataServer)GLOoIVLETWRK).FIELDGET("Address2").ToString()));
		}
		if (lCityPos)
		{cFields += "," + ZipCodes.Functions.CommaStr(XSharp.Core.Functions.AllTrim(((DataServer)GLOoIVLETWRK).FIELDGET("City").ToString()));
		}
		// State and Zip, like the phone, cell and fax values, are trimmed but not passed through
		// CommaStr.
		if (lStatePos)
		{cFields += "," + XSharp.Core.Functions.AllTrim(((DataServer)GLOoIVLETWRK).FIELDGET("State").ToString());
		}
		if (lZipPos)
		{cFields += "," + XSharp.Core.Functions.AllTrim(((DataServer)GLOoIVLETWRK).FIELDGET("Zip").ToString());
		}
		// oIvMaster is sought by the numeric client number. When no record is found, or a phone is
		// empty on the work row, that description stays empty while its column is still written,
		// which keeps the column count fixed.
		if ((bool)((DataServer)oIvMaster).Seek(new XSharp.__Usual[] {(uint) nClient, (bool) false, (bool) false}))
		 {
			 if (!XSharp.RT.Functions.Empty(((DataServer)GLOoIVLETWRK).FIELDGET("Phone1")))
			 {
				 ivFPhDesc = XSharp.Core.Functions.AllTrim( ((DataServer)oIvMaster).FIELDGET("ft1desc").ToString());
				 if (XSharp.RT.Functions.Empty(ivFPhDesc))
				 {
					 // A blank ft1desc falls back to entry 0 of aTPhone when Key compares equal to
					 // "1", otherwise to entry 0 of aPPhone. Phone2 and Phone3 use entries 1 and
					 // 2.
					 ivFPhDesc = (string) (XSharp.RT.Functions.__StringEquals(cDesc, "1") ? aTPhone[0] : aPPhone[0]) ;
				 }
			 }
			 if (!XSharp.RT.Functions.Empty(((DataServer)GLOoIVLETWRK).FIELDGET("Phone2")))
			 {
				 ivF2Desc = XSharp.Core.Functions.AllTrim( ((DataServer)oIvMaster).FIELDGET("ft2desc").ToString());
				 if (XSharp.RT.Functions.Empty(ivF2Desc))
				 {
					 ivF2Desc = (string) (XSharp.RT.Functions.__StringEquals(cDesc, "1") ? aTPhone[1] : aPPhone[1]) ;
				 }
			 }
			 if (!XSharp.RT.Functions.Empty(((DataServer)GLOoIVLETWRK).FIELDGET("Phone3")))
			 {
				 ivF3Desc = XSharp.Core.Functions.AllTrim( ((DataServer)oIvMaster).FIELDGET("ft3desc").ToString());
				 if (XSharp.RT.Functions.Empty(ivF3Desc))
				 {
					 ivF3Desc = (string) (XSharp.RT.Functions.__StringEquals(cDesc, "1") ? aTPhone[2] : aPPhone[2]) ;
				 }
			 }
		 }
		if (lFtPhPos)
		{cFields += "," + ivFPhDesc + "," + XSharp.Core.Functions.AllTrim(((DataServer)GLOoIVLETWRK).FIELDGET("Phone1").ToString());
		}
		if (lF2Desc)
		{cFields += "," + ivF2Desc + "," +XSharp.Core.Functions.AllTrim( ((DataServer)GLOoIVLETWRK).FIELDGET("Phone2").ToString());
		}
		if (lF3Desc)
		{cFields += "," + ivF3Desc + "," +XSharp.Core.Functions.AllTrim( ((DataServer)GLOoIVLETWRK).FIELDGET("Phone3").ToString());
		}
		if (lCellPos)
		{cFields += "," +XSharp.Core.Functions.AllTrim( ((DataServer)GLOoIVLETWRK).FIELDGET("Cell").ToString());
		}
		if (lFaxPos)
		{cFields = cFields + ",";cFields += XSharp.Core.Functions.AllTrim( ((DataServer)GLOoIVLETWRK).FIELDGET("Fax").ToString());
		}
		if (lEmlPos)
		{cFields = cFields + ",";cFields += ZipCodes.Functions.CommaStr(XSharp.Core.Functions.AllTrim( ((DataServer)GLOoIVLETWRK).FIELDGET("Email1").ToString()));
		}
		if (lEml2Pos)
		{cFields = cFields + ",";cFields += ZipCodes.Functions.CommaStr(XSharp.Core.Functions.AllTrim( ((DataServer)GLOoIVLETWRK).FIELDGET("Email2").ToString()));
		}
		// The first matching receipt seeds count, total, high and last. The loop then walks the
		// following records while OANO still matches nClient. nLastAmt is the running total
		// written under Total, while nXAmt is the amount written under Last.
		if ((bool)((DataServer)oIvRopnKsh).Seek(new XSharp.__Usual[] {cClient, (bool) false, (bool) false}))
		 {
			 nLastAmt = (XSharp.__Float) ((DataServer)oIvRopnKsh).FIELDGET("OAMT") ;
			 nHighAmt = (XSharp.__Float) ((DataServer)oIvRopnKsh).FIELDGET("OAMT") ;
			 nXAmt = (XSharp.__Float) ((DataServer)oIvRopnKsh).FIELDGET("OAMT") ;
			 dHigh = (XSharp.__Date) ((DataServer)oIvRopnKsh).FIELDGET("ODATE") ;
			 dLast = (XSharp.__Date) ((DataServer)oIvRopnKsh).FIELDGET("ODATE") ;
			 nCnt = 1;
			 ((DataServer)oIvRopnKsh).Skip((int)1);
			 while (XSharp.__Usual.__InexactEquals(((DataServer)oIvRopnKsh).FIELDGET("OANO"), nClient) && ! (bool)((DataServer)oIvRopnKsh).EoF)
			 {
				nCnt = nCnt+1;
				nLastAmt = nLastAmt + (XSharp.__Float) ((DataServer)oIvRopnKsh).FIELDGET("OAMT") ;
				// Both tests use >=, so ties go to the later record in FILE order. Example:
				// amounts 50 on d1, 80 on d2 and 30 on d2 give count 3, total 160, high 80 dated
				// d2, and last 30 dated d2.
				if ((XSharp.__Float) ((DataServer)oIvRopnKsh).FIELDGET("OAMT") >= nHighAmt)
				{
					nHighAmt = (XSharp.__Float) ((DataServer)oIvRopnKsh).FIELDGET("OAMT") ;
					dHigh = (XSharp.__Date) ((DataServer)oIvRopnKsh).FIELDGET("ODATE") ;
				}
				if ((XSharp.__Date) ((DataServer)oIvRopnKsh).FIELDGET("ODATE") >= dLast)
				{
					nXAmt = (XSharp.__Float) ((DataServer)oIvRopnKsh).FIELDGET("OAMT") ;
					dLast = (XSharp.__Date) ((DataServer)oIvRopnKsh).FIELDGET("ODATE") ;
				}
				((DataServer)oIvRopnKsh).Skip((int)1);
			 }
		}
		else
		{
			// With no receipts, both dates are set from a blank date string and all numbers to
			// zero, so the group still writes its six columns.
			dLast = dHigh = XSharp.RT.Functions.CToD(XSharp.Core.Functions.Space(10)) ;
			nCnt = 0; nLastAmt = 0; nHighAmt = 0; nXAmt = 0;
		}
		// Codes are joined with ", ". A result containing a comma is wrapped in double quotes so
		// it stays one CSV field; for example, A, B becomes "A, B". A single code is left bare,
		// and no match leaves the last column empty.
		if ((bool)((DataServer)DataFile).Seek(new XSharp.__Usual[] {cClient, (bool) false, (bool) false}))
		 {
			 cDesc = XSharp.Core.Functions.AllTrim( ((DataServer)DataFile).FIELDGET("OCODE").ToString());
			 ((DataServer)DataFile).Skip((int)1);
			 while (XSharp.__Usual.__InexactEquals(((DataServer)DataFile).FIELDGET("OANO"), nClient) && ! (bool)((DataServer)DataFile).EoF)
			 {
				cDesc = cDesc + ", " + XSharp.Core.Functions.AllTrim( ((DataServer)DataFile).FIELDGET("OCODE").ToString());
				((DataServer)DataFile).Skip((int)1);
			 }
			if (XSharp.Core.Functions.Instr(",",cDesc))
			{cDesc = "\"" + cDesc + "\"";
			}
		}
		else
		{
			cDesc = XSharp.Core.Functions.Space(0);
		}
		// The second summary repeats the receipt logic over this FileNum's work rows, reading
		// Amount through Val and ItemDate through CToD. nLCnt starts at 1 because the current row
		// always counts.
		nLAmt = (XSharp.__Float) XSharp.RT.Functions.Val((string)((DataServer)GLOoIVLETWRK).FIELDGET("Amount"));
		nLHighAmt = (XSharp.__Float) XSharp.RT.Functions.Val((string)((DataServer)GLOoIVLETWRK).FIELDGET("Amount"));
		nLXAmt = (XSharp.__Float) XSharp.RT.Functions.Val((string)((DataServer)GLOoIVLETWRK).FIELDGET("Amount"));
		dLHigh = XSharp.RT.Functions.CToD((string)((DataServer)GLOoIVLETWRK).FIELDGET("ItemDate"));
		dLLast = XSharp.RT.Functions.CToD((string)((DataServer)GLOoIVLETWRK).FIELDGET("ItemDate"));
		var nLCnt = 1;
		((DataServer)GLOoIVLETWRK).Skip((int)1);
		// This loop consumes the rest of the group, leaving the work file on the next FileNum's
		// first row or at EoF for the outer loop.
		while (XSharp.__Usual.__InexactEquals(((DataServer)GLOoIVLETWRK).FIELDGET("FileNum"), cClient) && !(bool)((DataServer)GLOoIVLETWRK).EoF)
		{
			nLCnt = nLCnt+1;
			nLAmt = nLAmt + (XSharp.__Float) XSharp.RT.Functions.Val((string)((DataServer)GLOoIVLETWRK).FIELDGET("Amount"));
			if ((XSharp.__Float) XSharp.RT.Functions.Val((string)((DataServer)GLOoIVLETWRK).FIELDGET("Amount")) >= nLHighAmt)
			{
				nLHighAmt = (XSharp.__Float) XSharp.RT.Functions.Val((string)((DataServer)GLOoIVLETWRK).FIELDGET("Amount"));
				dLHigh = XSharp.RT.Functions.CToD((string)((DataServer)GLOoIVLETWRK).FIELDGET("ItemDate"));
			}
			if (XSharp.RT.Functions.CToD((string)((DataServer)GLOoIVLETWRK).FIELDGET("ItemDate")) >= dLLast)
			{
				nLXAmt = (XSharp.__Float) XSharp.RT.Functions.Val((string)((DataServer)GLOoIVLETWRK).FIELDGET("Amount"));
				dLLast = XSharp.RT.Functions.CToD((string)((DataServer)GLOoIVLETWRK).FIELDGET("ItemDate"));
			}
			((DataServer)GLOoIVLETWRK).Skip((int)1);
		}
		// The order here must match the header: count, total, last amount, last date, high amount,
		// high date. Counts are formatted with arguments 4 and 0 and amounts with 12 and 2, each
		// left-trimmed.
		cFields += "," +XSharp.Core.Functions.LTrim(ZipCodes.Functions.NtoC((XSharp.__Float)nCnt, (byte)4, (byte)0)) + "," +XSharp.Core.Functions.LTrim(ZipCodes.Functions.NtoC(nLastAmt, (byte)12, (byte)2)) + "," +XSharp.Core.Functions.LTrim(ZipCodes.Functions.NtoC(nXAmt, (byte)12, (byte)2)) + "," +ZipCodes.Functions.XDtoC(dLast) + "," +XSharp.Core.Functions.LTrim(ZipCodes.Functions.NtoC(nHighAmt, (byte)12, (byte)2)) + "," +ZipCodes.Functions.XDtoC(dHigh);
		// The second group follows the same order, and the code list closes the line.
		cFields += "," +XSharp.Core.Functions.LTrim(ZipCodes.Functions.NtoC((XSharp.__Float)nLCnt, (byte)4, (byte)0)) + "," +XSharp.Core.Functions.LTrim(ZipCodes.Functions.NtoC(nLAmt, (byte)12, (byte)2)) + "," +XSharp.Core.Functions.LTrim(ZipCodes.Functions.NtoC(nLXAmt, (byte)12, (byte)2)) + "," +ZipCodes.Functions.XDtoC(dLLast) + "," +XSharp.Core.Functions.LTrim(ZipCodes.Functions.NtoC(nLHighAmt, (byte)12, (byte)2)) + "," +ZipCodes.Functions.XDtoC(dLHigh) + "," +cDesc;
		XSharp.Core.Functions.FWrite((System.IntPtr)pHandle,cFields+"\r\n");
		// nCount rises once per written data line, which is once per FileNum group.
		++nCount;
	}
	return (XSharp.__Usual) nCount;
	}
}
