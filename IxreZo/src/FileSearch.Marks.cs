// Methods of FileSearch that no file held, written from their callers in FileSearch.*:
// - the answer kept for a client in the search's NOF work file (OSEQ the search sequence cCombSeq,
//   OANO the client, OVAR "Y" taken or "N" turned down; CumulativeSearch reads it back by seeking
//   cCombSeq + Str(nClient, 7)): MakeItX writes it, LookForX asks whether the client is still
//   open, GoAhead marks a client that passed;
// - AddTem, which adds a found record to the search file (SEA) the way the household expansion in
//   FileSearch.cs does: the client's master data, STYPE the kind of record, SREC its record number
//   and for a transaction its date, amount and code; for the merge and special outputs also its row
//   of the merge work file (oMerge), for the USPS output its row of the postal file (uspsFile);
// - KeyCheck, the master key test of the transaction scans, as the search filter FKEY$cKeyStr.
using XSharp;
using XSharp.Internal;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

public partial class FileSearch
{
    // Work strings of the scans: the pledge code of the expense row read (FileSearch.6) and the
    // record list of AddSuppData (FileSearch.cs).
    private string EmptyTextMarker = "";
    private string DefaultFilterText = "";

    /// <summary>Keeps cVar ("Y" or "N") as the answer of this search for nClient.</summary>
    [ClipperCallingConvention(new string[] { "cVar" })]
    public virtual __Usual MakeItX(params __Usual[] x)
    {
        string cVar = x != null && x.Length > 0 ? RT.AsString(x[0]) : "N";
        if (oIvNofxxx == null)
        {
            return __Usual._NIL;
        }
        if (!(bool)oIvNofxxx.Seek(cCombSeq + RT.Str2((__Float)nClient, 7), false, false))
        {
            oIvNofxxx.NoLockAppend();
            oIvNofxxx.FIELDPUT("OSEQ", cCombSeq);
            oIvNofxxx.FIELDPUT("OANO", nClient);
        }
        oIvNofxxx.FIELDPUT("OVAR", cVar);
        return __Usual._NIL;
    }

    /// <summary>False when nClient was already turned down ("N") in this search.</summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual LookForX(params __Usual[] x)
    {
        if (oIvNofxxx == null)
        {
            return true;
        }
        return !((bool)oIvNofxxx.Seek(cCombSeq + RT.Str2((__Float)nClient, 7), false, false) && __Usual.__InexactEquals(oIvNofxxx.FIELDGET("OVAR"), "N"));
    }

    /// <summary>Marks nClient as taken in this search.</summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual GoAhead(params __Usual[] x)
    {
        return MakeItX("Y");
    }

    /// <summary>True when the client of the current row of oServer has a master key the search asks for.</summary>
    [ClipperCallingConvention(new string[] { "oServer" })]
    public virtual __Usual KeyCheck(params __Usual[] x)
    {
        XUseFile oServer = (XUseFile)__Usual.ToObject(x[0]);
        if (Core.SLen(cKeyStr) >= 3)
        {
            return true;
        }
        string cMasterKey = ZipCodes.Functions.XGetKey((uint)oServer.FIELDGET("OANO"), oIvMaster);
        return Core.Instr(Core.AllTrim(cMasterKey), cKeyStr);
    }

    /// <summary>Adds the current record of oServer (kind cType: M master, C receipt, E expense, ...) to the search file for nClient.</summary>
    [ClipperCallingConvention(new string[] { "cType", "oServer" })]
    public virtual __Usual AddTem(params __Usual[] x)
    {
        string cType = RT.AsString(x[0]);
        XUseFile oServer = (XUseFile)__Usual.ToObject(x[1]);
        bool lMaster = cType == "M";
        if (!lMaster && !(bool)oIvMaster.Seek(nClient, false, false))
        {
            return false;
        }
        XUseFile oPerson = lMaster ? oServer : oIvMaster;
        oIvSeaxxx.NoLockAppend();
        oIvSeaxxx.FIELDPUT("SANO", oPerson.FIELDGET("FANO"));
        oIvSeaxxx.FIELDPUT("STYPE", cType);
        oIvSeaxxx.FIELDPUT("SREC", oServer.RecNo);
        oIvSeaxxx.FIELDPUT("SNAME", oPerson.FIELDGET("FLOOKUP"));
        oIvSeaxxx.FIELDPUT("SPS", "P");
        oIvSeaxxx.FIELDPUT("SCITY", oPerson.FIELDGET("FCITY"));
        oIvSeaxxx.FIELDPUT("SSTATE", oPerson.FIELDGET("FSTATE"));
        oIvSeaxxx.FIELDPUT("SZIP", oPerson.FIELDGET("FZIP"));
        oIvSeaxxx.FIELDPUT("SCOUNTY", oPerson.FIELDGET("FCOUNTY"));
        oIvSeaxxx.FIELDPUT("SCONG", oPerson.FIELDGET("FCONG"));
        oIvSeaxxx.FIELDPUT("SSENATE", oPerson.FIELDGET("FSENATE"));
        oIvSeaxxx.FIELDPUT("SHOUSE", oPerson.FIELDGET("FHOUSE"));
        oIvSeaxxx.FIELDPUT("SSSN", oPerson.FIELDGET("FSSN"));
        oIvSeaxxx.FIELDPUT("SHANO", oPerson.FIELDGET("FHANO"));
        oIvSeaxxx.FIELDPUT("SGEO", oPerson.FIELDGET("FMUNTWP") + oPerson.FIELDGET("FWARD") + oPerson.FIELDGET("FPCT"));
        oIvSeaxxx.FIELDPUT("STRACT", oPerson.FIELDGET("FTRACT"));
        oIvSeaxxx.FIELDPUT("SBLOCK", oPerson.FIELDGET("FBLOCK"));
        for (int i = 1; i <= 5; i++)
        {
            oIvSeaxxx.FIELDPUT("SUDEF" + i.ToString(), oPerson.FIELDGET("FUDEF" + i.ToString()));
        }
        if (!lMaster)
        {
            oIvSeaxxx.FIELDPUT("SDATE", oServer.FIELDGET("ODATE"));
            oIvSeaxxx.FIELDPUT("SAMT", oServer.FIELDGET("OAMT"));
            oIvSeaxxx.FIELDPUT("STRANS", oServer.FIELDGET("OTRANS"));
            oIvSeaxxx.FIELDPUT("SCODE", oServer.FIELDGET("OCODE"));
        }
        if (Core.Instr(cOutPut, "MS"))
        {
            // The merge and special outputs read the merge work file: its row of the record found.
            oMerge.InitValues(oIvSeaxxx, cType, oPerson.FIELDGET("FKEY"), oPerson.FIELDGET("FANO"));
            oMerge.MakeNewRec();
        }
        else if (cOutPut == "Z")
        {
            // The postal file: the client's name and the address the search tab chooses.
            ZipCodes.Functions.XCAddr(oPerson, RT.AsString(RT.IVarGet(__Usual.ToObject(oTPTABSEARCH.AddressCMB), "Value")));
            uspsFile.NoLockAppend();
            uspsFile.FIELDPUT("FILENUM", RT.Str2((__Float)oPerson.FIELDGET("FANO"), 7));
            uspsFile.FIELDPUT("POS", ZipCodes.Functions.C_POS);
            uspsFile.FIELDPUT("KEY", oPerson.FIELDGET("FKEY"));
            uspsFile.FIELDPUT("NAME", oPerson.FIELDGET("FLOOKUP"));
            uspsFile.FIELDPUT("FULLNAME", ZipCodes.Functions.XEnvName(oPerson, 1));
            uspsFile.FIELDPUT("ADDRESS1", ZipCodes.Functions.C_ADDR1);
            uspsFile.FIELDPUT("ADDRESS2", ZipCodes.Functions.C_ADDR2);
            uspsFile.FIELDPUT("CITY", ZipCodes.Functions.C_CITY);
            uspsFile.FIELDPUT("STATE", ZipCodes.Functions.C_STATE);
            uspsFile.FIELDPUT("ZIP", ZipCodes.Functions.C_ZIP);
        }
        return true;
    }
}
