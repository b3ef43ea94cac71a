/*
 * Builds a new browse file from the search-result server oIvSeaxxx, appending one row per result
 * record. XBrowseFields chooses the column layout, based on which search counts are nonzero and
 * whether election, poll or county filters are set. The first four columns of each entry define
 * the file, and the sixth names the oIvSeaxxx field to copy. Each row's _sano positions oIvMaster,
 * which fills name, address, phone, district, birth-date, vote and poll columns; most groups are
 * written only when their marker column exists. A description is then taken from a server picked
 * by the row's type code, and a progress bar advances once per row.
 */
using System;
using XSharp;
using XSharp.RT;
using VO;
using ZipCodes;
using static XSharp.RT.Functions;

    public partial class FileSearch : XDataWindow {
        [XSharp.Internal.ClipperCallingConventionAttribute(new string[] {})]
public virtual __Usual BuildDbGrid(params __Usual[] x) {
  uint y, i1, as_u, nSano;
  __Array aTmpFlds, aFldDef;
  bool include_vote_fields, include_poll_fields, include_empl;
  uint nBPREF = 0U, nBADDR1 = 0U, nBFE = 0U, nBPQ = 0U, nBEMPL = 0U, nBTITLE = 0U, nBHOUSENUM = 0U, nBMUNTWP = 0U;
  // Vote columns are wanted when the expense and donor counts sum above zero, poll columns when
  // that sum plus worker, contact and list counts does; nSExp=0, nSDonor=0, nSWorker=3 gives vote
  // false and poll true.
  include_vote_fields = ((nSExp + nSDonor) > 0);
  include_empl = false;
  include_poll_fields = (((nSExp + nSDonor) + nSWorker) + nSContact + nSList) > 0;
  
// The fourth argument is true when aElect or aPollQ is non-empty or the three county SLE buffers,
// joined, are not empty.
aTmpFlds = AClone(ZipCodes.Functions.XBrowseFields(cKeyStr, include_poll_fields, include_vote_fields, (! (Empty(aElect) && Empty(aPollQ))) || (! Empty(IVarGet(__Usual.ToObject(oTPTABMAIN2.PctCounty1SLE), "Buffer") + IVarGet(__Usual.ToObject(oTPTABMAIN2.PctCounty2SLE), "Buffer") + IVarGet(__Usual.ToObject(oTPTABMAIN2.PctCounty3SLE), "Buffer"))), include_empl));
  aFldDef = new __Array(new __Usual[0]); 
  {
    i1 = 1;
    // aFldDef receives only the first four columns of each entry, which XBrowserFile takes as its
    // definitions; aTmpFlds keeps full entries in the same order, so position y names the same
    // column in both.
    while ((i1 <= ALen(aTmpFlds)))
      {
        AAdd(aFldDef, new __Array( new __Usual[] {aTmpFlds[(int)i1 - 1, 0], aTmpFlds[(int)i1 - 1, 1], aTmpFlds[(int)i1 - 1, 2], aTmpFlds[(int)i1 - 1, 3]} ));
      i1 = i1 + 1; }
  }
  // The browse file is rebuilt for every search from the current field definitions. The previous
  // one is closed first, as the new one is made under the same name and opened exclusive.
  if (browseFile == null)
    {
      browseFile = new XBrowserFile(aFldDef);
    }
  else
    {
      browseFile.Close();
      browseFile = new XBrowserFile(aFldDef);
    }
  // AScan gives the 1-based position of the first matching entry, or 0 when absent; a nonzero
  // value switches on a column group below and, for BFE and BPQ, marks where the run of numbered
  // columns starts. The inexact comparison lets a name such as BFE3 match BFE.
  nBMUNTWP = AScan(aTmpFlds, new CodeBlock(new Projector<__Usual, __Usual>(field => __Usual.__InexactEquals(((__Array)field)[0], "BMUNTWP")), " { |x| x[1] = \"BMUNTWP\" }"));
  nBADDR1 = AScan(aTmpFlds, new CodeBlock(new Projector<__Usual, __Usual>(field => __Usual.__InexactEquals(((__Array)field)[0], "BADDR1")), " { |x| x[1] = \"BADDR1\" }"));
  nBPREF = AScan(aTmpFlds, new CodeBlock(new Projector<__Usual, __Usual>(field => __Usual.__InexactEquals(((__Array)field)[0], "BPREF")), " { |x| x[1] = \"BPREF\" }"));
  nBFE = AScan(aTmpFlds, new CodeBlock(new Projector<__Usual, __Usual>(field => __Usual.__InexactEquals(((__Array)field)[0], "BFE")), " { |x| x[1] = \"BFE\" }"));
  nBPQ = AScan(aTmpFlds, new CodeBlock(new Projector<__Usual, __Usual>(field => __Usual.__InexactEquals(((__Array)field)[0], "BPQ")), " { |x| x[1] = \"BPQ\" }"));
  nBHOUSENUM = AScan(aTmpFlds, new CodeBlock(new Projector<__Usual, __Usual>(field => __Usual.__InexactEquals(((__Array)field)[0], "BHOUSENUM")), " { |x| x[1] = \"BHOUSENUM\" }"));
  // The column count bounds the per-row copy loop and the BFE and BPQ runs.
  as_u = ALen(aFldDef);
  oDCPrintBar.InitShow(oIvSeaxxx.RecCount);
  oIvSeaxxx.GoTop();
  while (! (bool)oIvSeaxxx.EoF)
    {
      // NoLockAppend adds the blank row that every FIELDPUT in this pass writes into.
      browseFile.NoLockAppend();
      {
        y = 1;
        while ((y <= as_u))
          {
            // Entries with a source symbol in column 6 are copied straight from the result row by
            // position; the rest are filled by name below.
            if (__Usual.__InexactNotEquals(aTmpFlds[(int)y - 1, 5], default(__Symbol)))
              {
                browseFile.FIELDPUT(y, oIvSeaxxx.FIELDGET(aTmpFlds[(int)y - 1, 5]));
              }
          y = y + 1; }
      }
      // All later oIvMaster reads for this row come from the record this seek on _sano lands on.
      nSano = (uint) oIvSeaxxx.FIELDGET(FormFieldSymbols._sano);
      oIvMaster.Seek(nSano, false, false);
      browseFile.FIELDPUT(FormFieldSymbols._bkey, oIvMaster.FIELDGET(FormFieldSymbols._fkey));
      if (nBPREF != 0U)
        {
          browseFile.FIELDPUT(FormFieldSymbols._bpref, oIvMaster.FIELDGET(FormFieldSymbols._fpref));
          browseFile.FIELDPUT(FormFieldSymbols._bfirst, oIvMaster.FIELDGET(FormFieldSymbols._ffirst));
          browseFile.FIELDPUT(FormFieldSymbols._bmiddle, oIvMaster.FIELDGET(FormFieldSymbols._fmiddle));
          browseFile.FIELDPUT(FormFieldSymbols._blast, oIvMaster.FIELDGET(FormFieldSymbols._flast));
          browseFile.FIELDPUT(FormFieldSymbols._bsuff, oIvMaster.FIELDGET(FormFieldSymbols._fsuff));
          browseFile.FIELDPUT(FormFieldSymbols._bspouse, oIvMaster.FIELDGET(FormFieldSymbols._fspouse));
          browseFile.FIELDPUT(FormFieldSymbols._bgreeting, oIvMaster.FIELDGET(FormFieldSymbols._fgreeting));
        }
      // The address is first taken from the GLOoIVMASTR2 record found under the same _sano. Rows
      // whose _sps is "2" keep it and take _fehw; any other _sps overwrites both address lines
      // from oIvMaster and takes _fahw instead.
      if (nBADDR1 != 0U)
        {
          if ((bool)ZipCodes.Functions.GLOoIVMASTR2.Seek(nSano, false, false))
            {
              if (nBEMPL != 0U)
                {
                  browseFile.FIELDPUT(FormFieldSymbols._bempl, oIvMaster.FIELDGET(FormFieldSymbols._fcompany));
                }
              if (nBTITLE != 0U)
                {
                  browseFile.FIELDPUT(FormFieldSymbols._btitle, oIvMaster.FIELDGET(FormFieldSymbols._ftitle));
                }
              browseFile.FIELDPUT(FormFieldSymbols._baddr1, ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(FormFieldSymbols._faddr1));
              browseFile.FIELDPUT(FormFieldSymbols._baddr2, ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(FormFieldSymbols._faddr2));
            }
          if (__Usual.__InexactEquals(oIvSeaxxx.FIELDGET(FormFieldSymbols._sps), "2"))
            {
              browseFile.FIELDPUT(FormFieldSymbols._bhwm, oIvMaster.FIELDGET(FormFieldSymbols._fehw));
            }
          else
            {
              browseFile.FIELDPUT(FormFieldSymbols._bhwm, oIvMaster.FIELDGET(FormFieldSymbols._fahw));
              browseFile.FIELDPUT(FormFieldSymbols._baddr1, oIvMaster.FIELDGET(FormFieldSymbols._faddr1));
              browseFile.FIELDPUT(FormFieldSymbols._baddr2, oIvMaster.FIELDGET(FormFieldSymbols._faddr2));
            }
        }
      // Phone, cell, fax and e-mail are written for every row, with no group check.
      browseFile.FIELDPUT(FormFieldSymbols._bphone1, oIvMaster.FIELDGET(FormFieldSymbols._ft1));
      browseFile.FIELDPUT(FormFieldSymbols._bphone2, oIvMaster.FIELDGET(FormFieldSymbols._ft2));
      browseFile.FIELDPUT(FormFieldSymbols._bphone3, oIvMaster.FIELDGET(FormFieldSymbols._ft3));
      browseFile.FIELDPUT(FormFieldSymbols._bcell, oIvMaster.FIELDGET(FormFieldSymbols._fcell));
      browseFile.FIELDPUT(FormFieldSymbols._bfax, oIvMaster.FIELDGET(FormFieldSymbols._ffax));
      browseFile.FIELDPUT(FormFieldSymbols._bemail1, oIvMaster.FIELDGET(FormFieldSymbols._femail));
      if (nBMUNTWP != 0U)
        {
          browseFile.FIELDPUT(FormFieldSymbols._bparty, oIvMaster.FIELDGET(FormFieldSymbols._fparty));
          browseFile.FIELDPUT(FormFieldSymbols._bmuntwp, oIvMaster.FIELDGET(FormFieldSymbols._fmuntwp));
          browseFile.FIELDPUT(FormFieldSymbols._bward, oIvMaster.FIELDGET(FormFieldSymbols._fward));
          browseFile.FIELDPUT(FormFieldSymbols._bpct, oIvMaster.FIELDGET(FormFieldSymbols._fpct));
          browseFile.FIELDPUT(FormFieldSymbols._bgender, oIvMaster.FIELDGET(FormFieldSymbols._fsex));
          // The birth date is read as year, month, day in eight characters: "19850312" gives year
          // "1985", month from XNum2Month("03", false), and Val("12") = 12 passed to NtoC with
          // width 2 and no decimals. An empty date leaves these four columns as appended.
          if (! Empty(oIvMaster.FIELDGET(FormFieldSymbols._fdob)))
            {
              browseFile.FIELDPUT(FormFieldSymbols._bdob, oIvMaster.FIELDGET(FormFieldSymbols._fdob));
              browseFile.FIELDPUT(FormFieldSymbols._byear, XSharp.Core.Functions.SubStr3((string)oIvMaster.FIELDGET(FormFieldSymbols._fdob), 1, 4));
              browseFile.FIELDPUT(FormFieldSymbols._bmonth, ZipCodes.Functions.XNum2Month(XSharp.Core.Functions.SubStr3((string)oIvMaster.FIELDGET(FormFieldSymbols._fdob), 5, 2), false));
              browseFile.FIELDPUT(FormFieldSymbols._bday, ZipCodes.Functions.NtoC((__Float)Val(XSharp.Core.Functions.SubStr3((string)oIvMaster.FIELDGET(FormFieldSymbols._fdob), 7, 2)), 2, 0));
            }
        }
      if (nBFE != 0U)
        {
          {
            // From the first BFE column on, each column whose name begins with BFE gets one
            // character of _fvotes chosen by the digits after the prefix, so BFE7 takes character
            // 7. The run stops at the first other name, so BFE columns must sit together in the
            // field list.
            y = nBFE;
            while ((y <= as_u))
              {
                if (__Usual.__InexactEquals(aTmpFlds[(int)y - 1, 0], "BFE"))
                  {
                    i1 = (uint) Val(XSharp.Core.Functions.SubStr2((string)aTmpFlds[(int)y - 1, 0], 4));
                    browseFile.FIELDPUT(String2Symbol((string)aTmpFlds[(int)y - 1, 0]), XSharp.Core.Functions.SubStr3((string)oIvMaster.FIELDGET(FormFieldSymbols._fvotes), i1, 1));
                  }
                else
                  {
                    break;
                  }
              y = y + 1; }
          }
        }
      if (nBPQ != 0U)
        {
          {
            // Same scheme for BPQ columns against _fpoll: BPQ12 takes character 12.
            y = nBPQ;
            while ((y <= as_u))
              {
                if (__Usual.__InexactEquals(aTmpFlds[(int)y - 1, 0], "BPQ"))
                  {
                    i1 = (uint) Val(XSharp.Core.Functions.SubStr2((string)aTmpFlds[(int)y - 1, 0], 4));
                    browseFile.FIELDPUT(String2Symbol((string)aTmpFlds[(int)y - 1, 0]), XSharp.Core.Functions.SubStr3((string)oIvMaster.FIELDGET(FormFieldSymbols._fpoll), i1, 1));
                  }
                else
                  {
                    break;
                  }
              y = y + 1; }
          }
        }
      if (nBHOUSENUM != 0U)
        {
          // "E" when the house number is empty or its last non-blank character is 0, 2, 4, 6 or 8,
          // otherwise "O": "123" gives "O", "40" gives "E", and "12B" gives "O".
          browseFile.FIELDPUT(FormFieldSymbols._bevenodd, ! Empty(oIvMaster.FIELDGET(FormFieldSymbols._fhousenum)) ? (! XSharp.Core.Functions.Instr(XSharp.Core.Functions.SubStr3(XSharp.Core.Functions.RTrim((string)oIvMaster.FIELDGET(FormFieldSymbols._fhousenum)), XSharp.Core.Functions.SLen(XSharp.Core.Functions.RTrim((string)oIvMaster.FIELDGET(FormFieldSymbols._fhousenum))), 1), "02468") ? "O" : "E") : "E");
          browseFile.FIELDPUT(FormFieldSymbols._bhousenum, oIvMaster.FIELDGET(FormFieldSymbols._fhousenum));
          browseFile.FIELDPUT(FormFieldSymbols._bhsuffix, oIvMaster.FIELDGET(FormFieldSymbols._fhsuffix));
          browseFile.FIELDPUT(FormFieldSymbols._bstrdir, oIvMaster.FIELDGET(FormFieldSymbols._fstrdir));
          browseFile.FIELDPUT(FormFieldSymbols._bstreet, oIvMaster.FIELDGET(FormFieldSymbols._fstreet));
          browseFile.FIELDPUT(FormFieldSymbols._bstrtype, oIvMaster.FIELDGET(FormFieldSymbols._fstrtype));
          browseFile.FIELDPUT(FormFieldSymbols._bstrpost, oIvMaster.FIELDGET(FormFieldSymbols._fstrpost));
          browseFile.FIELDPUT(FormFieldSymbols._bapt, oIvMaster.FIELDGET(FormFieldSymbols._fapt));
        }
      browseFile.FIELDPUT(FormFieldSymbols._boccu, oIvMaster.FIELDGET(FormFieldSymbols._foccu));
      // With poll columns present, _stype chooses the description source: C, E, V and W go to
      // record _srec of oIvRopnKsh, ExpenseServer, VoterServer or oIvWopnKsh and read _odesc, G
      // looks up _scode through XSayDesc, and any other type leaves it unset.
      if (include_poll_fields)
        {
          if (__Usual.__InexactEquals(oIvSeaxxx.FIELDGET(FormFieldSymbols._stype), "C"))
            {
              oIvRopnKsh.GoTo(oIvSeaxxx.FIELDGET(FormFieldSymbols._srec));
              browseFile.FIELDPUT(FormFieldSymbols._bdesc, oIvRopnKsh.FIELDGET(FormFieldSymbols._odesc));
            }
          else
            {
              if (__Usual.__InexactEquals(oIvSeaxxx.FIELDGET(FormFieldSymbols._stype), "E"))
                {
                  ExpenseServer.GoTo(oIvSeaxxx.FIELDGET(FormFieldSymbols._srec));
                  browseFile.FIELDPUT(FormFieldSymbols._bdesc, ExpenseServer.FIELDGET(FormFieldSymbols._odesc));
                }
              else
                {
                  if (__Usual.__InexactEquals(oIvSeaxxx.FIELDGET(FormFieldSymbols._stype), "G"))
                    {
                      browseFile.FIELDPUT(FormFieldSymbols._bdesc, ZipCodes.Functions.XSayDesc("G", (string)oIvSeaxxx.FIELDGET(FormFieldSymbols._scode), oIvComKsh));
                    }
                  else
                    {
                      if (__Usual.__InexactEquals(oIvSeaxxx.FIELDGET(FormFieldSymbols._stype), "V"))
                        {
                          VoterServer.GoTo(oIvSeaxxx.FIELDGET(FormFieldSymbols._srec));
                          browseFile.FIELDPUT(FormFieldSymbols._bdesc, VoterServer.FIELDGET(FormFieldSymbols._odesc));
                        }
                      else
                        {
                          if (__Usual.__InexactEquals(oIvSeaxxx.FIELDGET(FormFieldSymbols._stype), "W"))
                            {
                              oIvWopnKsh.GoTo(oIvSeaxxx.FIELDGET(FormFieldSymbols._srec));
                              browseFile.FIELDPUT(FormFieldSymbols._bdesc, oIvWopnKsh.FIELDGET(FormFieldSymbols._odesc));
                            }
                        }
                    }
                }
            }
        }
      // One skip and one bar step per row, matching the RecCount given to InitShow.
      oIvSeaxxx.Skip(1);
      oDCPrintBar.Advance(1);
    };
  return __Usual._NIL;
}
    }
