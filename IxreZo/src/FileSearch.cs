/*
 * Builds up the oIvSeaxxx result table and filters for a client-file form. AddFamily walks the
 * result rows one client at a time in SeaOrd01 order. For each client it appends master records
 * that share the client's address key and zip and either have the same last name or carry the
 * client's number in fhano. AddSuppData walks the same groups and passes supplementary records of
 * one type to AddTem. AgeDOBVar tests the current master record's birth-date text, and AddFilter
 * and BranchFilter build dBase filter expressions. The oIvSeaxxx and oIvMaster tables are shared
 * form fields; these methods move their record pointers and orders and reset them where later
 * steps depend on them.
 */
using solreTor.bBrowser;
using System.Linq;
using XSharp;
using VO;
using XSharp.RT;
using System.Windows.Forms;
using solreTor.bServer;
using static XSharp.RT.Functions;
using Functions = XSharp.Core.Functions;

public partial class FileSearch : XDataWindow
{
    /// <summary>
    /// Takes no arguments and returns NIL; its result is the rows it appends to oIvSeaxxx.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual AddFamily(params XSharp.__Usual[] args)
    {
        int clientNo,recordNo,recordCount;
        string oldOrder="",streetKey="",fileNoText="",lastName="",zipCode="";
        // streetCount counts qualifying clients with a non-empty address key and
        // missingStreetCount those with an empty one; both feed the warning at the end.
        int streetCount=0;
        int missingStreetCount=0;

        // The row count is read before anything is appended, so rows added here get higher record
        // numbers and are not searched for members themselves.
        recordCount=(int)oIvSeaxxx.RecCount;
        // The active order is saved and put back at the end if it was not SeaOrd01.
        oldOrder=(string)oIvSeaxxx.OrderInfo(5);
        if(oldOrder!="SeaOrd01")
        {
            oIvSeaxxx.SetOrder("SeaOrd01");
        }
        // In this order a client's rows sit together; each pass of the outer loop handles one
        // client, and the skip loop at its bottom moves past that client's remaining rows.
        oIvSeaxxx.GoTop();
        while(oIvSeaxxx.EoF==false)
        {
            clientNo=(int)oIvSeaxxx.FIELDGET(FormFieldSymbols._sano);
            // For a row above recordCount, only the skip loop below runs, and it advances past the
            // row because its sano equals clientNo.
            if(oIvSeaxxx.RecNo<=recordCount)
            {
                recordNo=(int)oIvSeaxxx.RecNo;
                oIvMaster.Seek(clientNo,false,false);
                lastName=Functions.Upper((string)oIvMaster.FIELDGET(FormFieldSymbols._flast));
                // Only the first five zip characters are kept; the inexact comparison below then
                // also matches longer master zips such as 12345-6789.
                zipCode=Functions.SubStr3((string)oIvMaster.FIELDGET(FormFieldSymbols._fzip),1,5);
                // The address key is street, type, direction, post direction, house number, suffix
                // and apartment in upper case; the loop condition below rebuilds it the same way
                // for each record to detect the end of the address.
                streetKey=Functions.Upper((string)(oIvMaster.FIELDGET(FormFieldSymbols._fstreet)+oIvMaster.FIELDGET(FormFieldSymbols._fstrtype)+oIvMaster.FIELDGET(FormFieldSymbols._fstrdir)+oIvMaster.FIELDGET(FormFieldSymbols._fstrpost)+oIvMaster.FIELDGET(FormFieldSymbols._fhousenum)+oIvMaster.FIELDGET(FormFieldSymbols._fhsuffix)+oIvMaster.FIELDGET(FormFieldSymbols._fapt)));
                // Only clients whose fkey text contains 15 are expanded.
                if(Functions.Instr((string)oIvMaster.FIELDGET(FormFieldSymbols._fkey),"15"))
                {
                    if(!Empty(streetKey))
                    {
                        streetCount=streetCount+1;
                        // In STREET order the seek lands on the first record with this address
                        // key, and the records with the same key follow it.
                        oIvMaster.SetOrder("STREET");
                        if((bool)oIvMaster.Seek(streetKey,false,false))
                        {
                            while(__StringEquals(Functions.Upper((string)(oIvMaster.FIELDGET(FormFieldSymbols._fstreet)+oIvMaster.FIELDGET(FormFieldSymbols._fstrtype)+oIvMaster.FIELDGET(FormFieldSymbols._fstrdir)+oIvMaster.FIELDGET(FormFieldSymbols._fstrpost)+oIvMaster.FIELDGET(FormFieldSymbols._fhousenum)+oIvMaster.FIELDGET(FormFieldSymbols._fhsuffix)+oIvMaster.FIELDGET(FormFieldSymbols._fapt))),streetKey)&&oIvMaster.EoF==false)
                            {
                                // A member is a different file number with a matching zip and
                                // either the same upper-case last name or an fhano equal to this
                                // client's number.
                                if(oIvMaster.FIELDGET(FormFieldSymbols._fano)!=clientNo&&XSharp.__Usual.__InexactEquals(oIvMaster.FIELDGET(FormFieldSymbols._fzip),zipCode)&&(__StringEquals(Functions.Upper((string)oIvMaster.FIELDGET(FormFieldSymbols._flast)),lastName)||oIvMaster.FIELDGET(FormFieldSymbols._fhano)==clientNo))
                                {
                                    // The member is appended only when a seek on its seven-wide
                                    // number text finds no row, so a member already listed, or
                                    // added earlier in this run, is not duplicated.
                                    fileNoText=Str2((float)oIvMaster.FIELDGET(FormFieldSymbols._fano),7);
                                    if(oIvSeaxxx.Seek(fileNoText,false,false)==false)
                                    {
                                        // The new row gets sps P and stype M, the master record
                                        // number in srec and the address key in ssep, and copies
                                        // of the master's place, district and user-defined fields.
                                        oIvSeaxxx.NoLockAppend();
                                        oIvSeaxxx.FIELDPUT(FormFieldSymbols._sano,oIvMaster.FIELDGET(FormFieldSymbols._fano));
                                        oIvSeaxxx.FIELDPUT(FormFieldSymbols._sname,oIvMaster.FIELDGET(FormFieldSymbols._flookup));
                                        oIvSeaxxx.FIELDPUT(FormFieldSymbols._sps,"P");
                                        oIvSeaxxx.FIELDPUT(FormFieldSymbols._scity,oIvMaster.FIELDGET(FormFieldSymbols._fcity));
                                        oIvSeaxxx.FIELDPUT(FormFieldSymbols._sstate,oIvMaster.FIELDGET(FormFieldSymbols._fstate));
                                        oIvSeaxxx.FIELDPUT(FormFieldSymbols._szip,oIvMaster.FIELDGET(FormFieldSymbols._fzip));
                                        oIvSeaxxx.FIELDPUT(FormFieldSymbols._scounty,oIvMaster.FIELDGET(FormFieldSymbols._fcounty));
                                        oIvSeaxxx.FIELDPUT(FormFieldSymbols._ssenate,oIvMaster.FIELDGET(FormFieldSymbols._fsenate));
                                        oIvSeaxxx.FIELDPUT(FormFieldSymbols._shouse,oIvMaster.FIELDGET(FormFieldSymbols._fhouse));
                                        oIvSeaxxx.FIELDPUT(FormFieldSymbols._scong,oIvMaster.FIELDGET(FormFieldSymbols._fcong));
                                        oIvSeaxxx.FIELDPUT(FormFieldSymbols._sssn,oIvMaster.FIELDGET(FormFieldSymbols._fssn));
                                        oIvSeaxxx.FIELDPUT(FormFieldSymbols._stype,"M");
                                        oIvSeaxxx.FIELDPUT(FormFieldSymbols._srec,oIvMaster.RecNo);
                                        oIvSeaxxx.FIELDPUT(FormFieldSymbols._shano,oIvMaster.FIELDGET(FormFieldSymbols._fhano));
                                        oIvSeaxxx.FIELDPUT(FormFieldSymbols._sgeo,oIvMaster.FIELDGET(FormFieldSymbols._fmuntwp)+oIvMaster.FIELDGET(FormFieldSymbols._fward)+oIvMaster.FIELDGET(FormFieldSymbols._fpct));
                                        oIvSeaxxx.FIELDPUT(FormFieldSymbols._stract,oIvMaster.FIELDGET(FormFieldSymbols._ftract));
                                        oIvSeaxxx.FIELDPUT(FormFieldSymbols._sblock,oIvMaster.FIELDGET(FormFieldSymbols._fblock));
                                        oIvSeaxxx.FIELDPUT(FormFieldSymbols._ssep,streetKey);
                                        oIvSeaxxx.FIELDPUT(FormFieldSymbols._sudef1,oIvMaster.FIELDGET(FormFieldSymbols._fudef1));
                                        oIvSeaxxx.FIELDPUT(FormFieldSymbols._sudef2,oIvMaster.FIELDGET(FormFieldSymbols._fudef2));
                                        oIvSeaxxx.FIELDPUT(FormFieldSymbols._sudef3,oIvMaster.FIELDGET(FormFieldSymbols._fudef3));
                                        oIvSeaxxx.FIELDPUT(FormFieldSymbols._sudef4,oIvMaster.FIELDGET(FormFieldSymbols._fudef4));
                                        oIvSeaxxx.FIELDPUT(FormFieldSymbols._sudef5,oIvMaster.FIELDGET(FormFieldSymbols._fudef5));
                                    }
                                }
                                oIvMaster.Skip(1);
                            }
                        }

                        // The STREET walk and the duplicate seeks moved both pointers, so the
                        // master goes back to FILE order and the result table returns to the
                        // client's row before skipping.
                        oIvMaster.SetOrder("FILE");
                        oIvSeaxxx.GoTo(recordNo);
                    }
                    else
                    {
                        missingStreetCount=missingStreetCount+1;
                    }
                }
                oIvSeaxxx.Skip(1);
            }

            // Skips the rest of this client's rows.
            while(oIvSeaxxx.FIELDGET(FormFieldSymbols._sano)==clientNo&&oIvSeaxxx.EoF==false)
            {
                oIvSeaxxx.Skip(1);
            }
        }

        if(oldOrder!="SeaOrd01")
        {
            oIvSeaxxx.SetOrder(oldOrder);
        }

        // Warns when empty addresses outnumber a tenth of the found ones: 3 missing against 20
        // gives 3 > 2.0 and shows the message; with none found, a single empty address is enough.
        if(missingStreetCount>streetCount*.1)
        {
            ZipCodes.Functions.MsgBox("If this report doesn't seem to be adding household members, go to Tools->File Maintenance and run Street File Fix.");
        }
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Joins a base filter and an extra condition into one dBase expression. The finally block
    /// writes the result back into args[0], so a caller passing by reference gets it there; the
    /// return value is always NIL.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "cInitFilter", "cFilter" })]
    public virtual XSharp.__Usual AddFilter(params XSharp.__Usual[] args)
    {
        int argCount = args != null ? args.Length : 0;
        XSharp.__Usual cInitFilter = argCount >= 1 ? args[0] : XSharp.__Usual._NIL,
            cFilter = argCount >= 2 ? args[1] : XSharp.__Usual._NIL;
        try
        {

            if (!Empty(cInitFilter))
            {
                // The inexact test checks whether the text begins with a parenthesis; if not, it
                // is wrapped, so A=1 and B=2 give (A=1) .AND. (B=2).
                if (XSharp.__Usual.__InexactNotEquals(cInitFilter, "("))
                {
                    cInitFilter = "(" + cInitFilter + ")";
                }
                cInitFilter = cInitFilter + " .AND. (" + cFilter + ")";
            }
            else
            {
                // With no base filter, the extra condition is used as is, without parentheses.
                cInitFilter = cFilter;
            }

            return XSharp.__Usual._NIL;
        }
        finally
        {
            if (argCount >= 1)
                args[0] = cInitFilter;
        }
    }

    /// <summary>
    /// Returns false when the user aborts and true once every client group is done. recordList is a
    /// ref to the DefaultFilterText field, so that field holds each client's list in turn.
    /// </summary>
    public virtual XSharp.__Usual AddSuppData(string cType,XUseFile oServer)
    {
        ref string recordList=ref DefaultFilterText;
        oServer.SetOrder("FILE");
        oIvSeaxxx.SetOrder("SeaOrd01");
        oIvSeaxxx.GoTop();
        while(oIvSeaxxx.EoF==false)
        {
            // Lets the form process events so that an abort can set lAbortSearch while the loop
            // runs.
            Application.DoEvents();
            if(lAbortSearch)
            {
                return false;
            }
            // The client number is kept in the nClient field, not in a local.
            nClient=(uint)oIvSeaxxx.FIELDGET(FormFieldSymbols._sano);
            // For this client's rows of type cType, recordList gathers a dash and the seven-wide
            // srec number of each, e.g. records 12 and 305 give dash, 12 padded to seven, dash,
            // 305 padded to seven.
            recordList=Functions.Space(0);
            while(oIvSeaxxx.FIELDGET(FormFieldSymbols._sano)==nClient&&oIvSeaxxx.EoF==false)
            {
                if(__StringEquals(Functions.SubStr3((string)oIvSeaxxx.FIELDGET(FormFieldSymbols._stype),1,1),cType))
                {
                    recordList=recordList+"-"+Str2((float)oIvSeaxxx.FIELDGET(FormFieldSymbols._srec),7);
                }
                oIvSeaxxx.Skip(1);
            }

            // oServer is in FILE order and is sought by the client number as seven-wide text; the
            // loop then visits each record whose oano matches.
            if((bool)oServer.Seek(Str2((float)nClient,7),false,false))
            {
                while(oServer.FIELDGET(FormFieldSymbols._oano)==nClient&&oServer.EoF==false)
                {
                    // The check call chosen by cType runs for each record before BranchQual; any
                    // other type runs no check.
                    if(__StringEquals(cType,"C"))
                    {
                        CCheck(1);
                    }
                    else if (__StringEquals(cType, "E"))
                    {
                        ECheck(1);
                    }
                    else if (__StringEquals(cType, "G"))
                    {
                        GCheck(1);
                    }
                    else if(__StringEquals(cType,"V"))
                    {
                        VCheck(1);
                    }
                    else if(__StringEquals(cType,"W"))
                    {
                        WCheck(1);
                    }
                    else if(__StringEquals(cType,"F"))
                    {
                        FCheck(1);
                    }
                    // A record goes to AddTem when BranchQual accepts it and its dash-prefixed
                    // record number is not already in recordList, so records already in the
                    // results are not repeated.
                    if((bool)BranchQual(oServer)&&Functions.Instr("-" + Str2((float)oServer.RecNo,7),recordList)==false)
                    {
                        AddTem(cType,oServer);
                    }
                    oServer.Skip(1);
                }
            }

            // The inner loop above has already passed this client's rows, so this loop only
            // advances when the pointer still sits on that client number.
            while(oIvSeaxxx.FIELDGET(FormFieldSymbols._sano)==nClient&&oIvSeaxxx.EoF==false)
            {
                oIvSeaxxx.Skip(1);
            }
        }
        return true;
    }

    /// <summary>
    /// Returns true when the master record's fdob text matches DobOperator and DobValue1/DobValue2,
    /// and false otherwise; the text is read as year in characters 1-4, month in 5-6 and day in
    /// 7-8.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual AgeDOBVar(params XSharp.__Usual[] args)
    {
        bool lDO;
        string cText="";
        lDO=false;

        cText=(string)oIvMaster.FIELDGET(FormFieldSymbols._fdob);
        if(Empty(cText))
        {
            return false;
        }

        // A seven-character date gets a zero before its last character and is written back to the
        // master record, e.g. 1985031 becomes 19850301.
        if(Functions.SLen(Functions.RTrim(cText))==7)
        {
            cText=Functions.SubStr3(cText,1,6)+"0"+Functions.SubStr3(cText,7,1);
            oIvMaster.FIELDPUT(FormFieldSymbols._fdob,cText);
        }
        // A blank year or month rejects the record when the active mode needs that part.
        if(Empty(Functions.SubStr3(cText,1,4))&&(lBYear||lBYearMonth||lBYearMonthDay))
        {
            return false;
        }
        if(Empty(Functions.SubStr3(cText,5,2))&&(lBMonth||lBMonthDay))
        {
            return false;
        }

        // E tests equality, G at least, L at most and R the inclusive range. Within each, the
        // first set flag among year, year-month, full date, month and month-day picks the slice.
        // These are text comparisons, which order correctly only for fixed-width digits. An
        // unknown operator or no set flag leaves false.
        switch(DobOperator)
        {
            case "E":
                if(lBYear)
                {
                    if(__StringEquals(Functions.SubStr3(cText,1,4),DobValue1))
                    {
                        lDO=true;
                    }
                }
                else if(lBYearMonth)
                {
                    if(__StringEquals(Functions.SubStr3(cText,1,6),DobValue1))
                    {
                        lDO=true;
                    }
                }
                else if(lBYearMonthDay)
                {
                    if(__StringEquals(cText,DobValue1))
                    {
                        lDO=true;
                    }
                }
                else if(lBMonth)
                {
                    if(__StringEquals(Functions.SubStr3(cText,5,2),DobValue1))
                    {
                        lDO=true;
                    }
                }
                else if(lBMonthDay)
                {
                    if(__StringEquals(Functions.SubStr3(cText,5,4),DobValue1))
                    {
                        lDO=true;
                    }
                }

                break;

            case "G":
                if(lBYear)
                {
                    if(__StringCompare(Functions.SubStr3(cText,1,4),DobValue1)>=0)
                    {
                        lDO=true;
                    }
                }
                else if(lBYearMonth)
                {
                    if(__StringCompare(Functions.SubStr3(cText,1,6),DobValue1)>=0)
                    {
                        lDO=true;
                    }
                }
                else if(lBYearMonthDay)
                {
                    if(__StringCompare(cText,DobValue1)>=0)
                    {
                        lDO=true;
                    }
                }
                else if(lBMonth)
                {
                    if(__StringCompare(Functions.SubStr3(cText,5,2),DobValue1)>=0)
                    {
                        lDO=true;
                    }
                }
                else if(lBMonthDay)
                {
                    if(__StringCompare(Functions.SubStr3(cText,5,4),DobValue1)>=0)
                    {
                        lDO=true;
                    }
                }
                break;

            case "L":
                if(lBYear)
                {
                    if(__StringCompare(Functions.SubStr3(cText,1,4),DobValue1)<=0)
                    {
                        lDO=true;
                    }
                }
                else if(lBYearMonth)
                {
                    if(__StringCompare(Functions.SubStr3(cText,1,6),DobValue1)<=0)
                    {
                        lDO=true;
                    }
                }
                else if(lBYearMonthDay)
                {
                    if(__StringCompare(cText,DobValue1)<=0)
                    {
                        lDO=true;
                    }
                }
                else if(lBMonth)
                {
                    if(__StringCompare(Functions.SubStr3(cText,5,2),DobValue1)<=0)
                    {
                        lDO=true;
                    }
                }
                else if(lBMonthDay)
                {
                    if(__StringCompare(Functions.SubStr3(cText,5,4),DobValue1)<=0)
                    {
                        lDO=true;
                    }
                }
                break;

            // With lBYearMonth, DobValue1 198001 and DobValue2 198512, the date 19830715 gives
            // 198307, inside the range, so the result is true.
            case "R":
                if(lBYear)
                {
                    if(__StringCompare(Functions.SubStr3(cText,1,4),DobValue1)>=0&&__StringCompare(Functions.SubStr3(cText,1,4),DobValue2)<=0)
                    {
                        lDO=true;
                    }
                }
                else if(lBYearMonth)
                {
                    if(__StringCompare(Functions.SubStr3(cText,1,6),DobValue1)>=0&&__StringCompare(Functions.SubStr3(cText,1,6),DobValue2)<=0)
                    {
                        lDO=true;
                    }
                }
                else if(lBYearMonthDay)
                {
                    if(__StringCompare(cText,DobValue1)>=0&&__StringCompare(cText,DobValue2)<=0)
                    {
                        lDO=true;
                    }
                }
                else if(lBMonth)
                {
                    if(__StringCompare(Functions.SubStr3(cText,5,2),DobValue1)>=0&&__StringCompare(Functions.SubStr3(cText,5,2),DobValue2)<=0)
                    {
                        lDO=true;
                    }
                }
                else if(lBMonthDay)
                {
                    if(__StringCompare(Functions.SubStr3(cText,5,4),DobValue1)>=0&&__StringCompare(Functions.SubStr3(cText,5,4),DobValue2)<=0)
                    {
                        lDO=true;
                    }
                }
                break;
        }

        return lDO;
    }

    /// <summary>
    /// Returns true with no filter set, or the SetFilter result when branch limits apply to oXopn.
    /// </summary>
    public virtual XSharp.__Usual BranchFilter(XUseFile oXopn)
    {
        uint index;
        string branchList="";
        string cFilterBranch="";
        cFilterBranch=branchList=Functions.Space(0);
        bool lDO=default(bool);
        // With multiple branches off, or lAllCmtes set, oXopn is left unfiltered and the result is
        // true.
        if(!ZipCodes.Functions.GLOlMULTIBRN)
        {
            lDO=true;
        }
        else if(lAllCmtes)
        {
            lDO=true;
        }
        else if(!Empty(aBrnSelect))
        {
            // The list starts with the global branch number and adds each selected branch, all
            // three wide and comma separated. Branch 1 with selections 4 and 12 gives "  1,  4,
            // 12". The $ test keeps records whose three-wide FBRANCH text occurs in it.
            branchList=Str2((float)ZipCodes.Functions.GLOnBRANCHNO,3);
            // The loop counts from 1 up to ALen and reads element index-1, so each selected branch
            // is read once.
            for(index=1; index<=ALen(aBrnSelect); index=checked(index+1))
            {
                branchList=branchList + "," + Str2((float)aBrnSelect[checked((int)index)-1],3);
            }
            cFilterBranch="Str2(FBRANCH,3)$\""+branchList+"\"";
            lDO=(bool)oXopn.SetFilter(XSharp.__Usual._NIL,cFilterBranch);
        }
        else if(ZipCodes.Functions.GLOlMULTIBRN)
        {
            // With multiple branches and no selection, only records of the global branch pass;
            // LTrim drops the padding so the expression reads like FBRANCH=1.
            cFilterBranch="FBRANCH="+Functions.LTrim(Str2((float)ZipCodes.Functions.GLOnBRANCHNO,3));
            lDO=(bool)oXopn.SetFilter(XSharp.__Usual._NIL,cFilterBranch);
        }

        return lDO;
    }
}
