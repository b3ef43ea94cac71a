/*
 * Builds a report of contribution counts and amounts per location, prints it, and can also export
 * it to a CSV file. Callers set the options with InitValues and attach the tables with InitFiles
 * before PrinterExpose runs. PrinterExpose scans contributions in the date range and adds them to
 * per-location rows in aTotals, per-donor rows in aSorted and per-year sums in aNumber. It then
 * sorts and prints those rows under PageHeader, with GoalTotals supplying each location's goals.
 * When a single location is chosen, the scan walks that location's donors. Otherwise it walks
 * every contribution in date order and looks up each donor's location.
 */
using System;
using XSharp;
using VO;

/// <summary>
/// Page position, page count, abort and printed flags (nLineNo, nMaxLin, nPageCnt, lAbortPrint,
/// lSomethingPrinted) are used here but not declared here, so they come from XPrintBase.
/// </summary>
public class ContLocPrint : XPrintBase
{
  /// <summary>
  /// Contribution records. The single-location scan seeks them in FILE order by a 7-character
  /// client number plus DToS date. The all-locations scan switches them to DATE order.
  /// </summary>
  private XUseFile oRopnKsh;

  /// <summary>
  /// Donor master records, keyed by client number in FILE order. They supply the lookup name and
  /// the location fields (_fploc, _fsloc) for each donor.
  /// </summary>
  private XUseFile oMaster;

  /// <summary>
  /// Location descriptions keyed by code. Name, city and state are read after a Seek on the
  /// location code.
  /// </summary>
  private XUseFile oLocKsh;

  /// <summary>
  /// Goal records, searched by location code in GoalTotals. The field may be null, and InitFiles
  /// checks for that before setting its order.
  /// </summary>
  private XUseFile oFopnKsh;

  /// <summary>
  /// Start of the inclusive date range. The contribution seeks use it through DToS.
  /// </summary>
  private __Date dDate1;

  /// <summary>
  /// End of the inclusive date range. It also sets the newest year in aLimits.
  /// </summary>
  private __Date dDate2;

  /// <summary>
  /// Path for the CSV export. An empty value skips the export.
  /// </summary>
  private string cFileName;

  /// <summary>
  /// Selected location code, padded to 10 characters. An empty value means all locations are
  /// reported.
  /// </summary>
  private string cLocation;

  private XFixedText oFxRecords;

  private XFixedText oFxTotal;

  private XProgressBar oPrintBar;

  private XFixedText oFxHelp;

  /// <summary>
  /// True for detail mode, where each location is followed by one line per donor from aSorted.
  /// </summary>
  private bool lDetail;

  private bool lYearTotal;

  /// <summary>
  /// Number of year columns. Headings, aLimits, aNumber, aGoals, aResults and each row's year cells
  /// are all sized from it.
  /// </summary>
  private int nYears;

  private bool lGoals;

  /// <summary>
  /// When false, only contributions whose _fbranch equals GLOnBRANCHNO are counted.
  /// </summary>
  private bool lAllCmtes;

  /// <summary>
  /// Branch numbers whose contributions count as federal. An empty array turns the state/federal
  /// split off.
  /// </summary>
  private XSharp.__Array aFederal;

  /// <summary>
  /// Fills aGoals with the goal amount for each year in aYears, for one location code. Years with
  /// no goal record stay 0. It looks up goals only when the GLOcLOCIDXYN setting is "Y"; otherwise
  /// every goal stays 0.
  /// </summary>
  [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "cCode", "aYears", "aGoals" })]
  public virtual __Usual GoalTotals(params __Usual[] x)
  {
    // Arguments arrive as an array of usuals, and each missing position becomes NIL.
    int nArgs = x != null ? x.Length : 0;
    __Usual cCode = nArgs >= 1 ? x[0] : __Usual._NIL;
    __Usual aYears = nArgs >= 2 ? x[1] : __Usual._NIL;
    __Usual aGoals = nArgs >= 3 ? x[2] : __Usual._NIL;
    uint nPos;
    string cUDef = "";
    // aGoals is reused for every printed location, so it is cleared first. Otherwise a year with
    // no goal record would keep the previous location's goal.
    XSharp.RT.Functions.AFill((XSharp.__Array)aGoals, (__Usual)0, __Usual._NIL, __Usual._NIL);
    if (XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcLOCIDXYN, "Y"))
    {
      if ((bool)((DataServer)oFopnKsh).Seek(new __Usual[] { cCode, false, false }))
      {
        // The scan relies on the CODE order set in InitFiles and stops at the first record with a
        // different code.
        while (__Usual.__InexactEquals(((DataServer)oFopnKsh).FIELDGET((__Usual)FormFieldSymbols._ocode), cCode) && (bool)!((DataServer)oFopnKsh).EoF)
        {
          // _oudef holds the year text that is matched against aYears. For example, with aYears =
          // {"Y", "Y-1", "Y-2"}, a record whose _oudef equals "Y-1" sets aGoals[2]. If two records
          // have the same year, the later one wins.
          cUDef = (string)((DataServer)oFopnKsh).FIELDGET((__Usual)FormFieldSymbols._oudef);
          nPos = XSharp.RT.Functions.AScan((XSharp.__Array)aYears, (__Usual)cUDef);
          if (nPos != 0u)
          {
            ((IIndexer)aGoals)[checked((int)nPos) - 1] = ((DataServer)oFopnKsh).FIELDGET((__Usual)FormFieldSymbols._oamt);
          }
          ((DataServer)oFopnKsh).Skip((__Usual)1);
        }
      }
    }
    // The result is returned through the aGoals array passed in, which the caller reads after the
    // call.
    return __Usual._NIL;
  }

  /// <summary>
  /// Sets the index orders the report depends on: FILE for contributions and master, and CODE for
  /// locations and goals. The seeks in PrinterExpose assume these orders.
  /// </summary>
  [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "oRopnKsh", "oMaster", "oLocKsh", "oFopnKsh" })]
  public virtual __Usual InitFiles(params __Usual[] x)
  {
    int y = x != null ? x.Length : 0;
    __Usual oRopnKsh2 = y >= 1 ? x[0] : __Usual._NIL;
    __Usual oMaster2 = y >= 2 ? x[1] : __Usual._NIL;
    __Usual oLocKsh2 = y >= 3 ? x[2] : __Usual._NIL;
    __Usual oFopnKsh2 = y >= 4 ? x[3] : __Usual._NIL;
    // The four tables are kept in fields, so PrinterExpose and GoalTotals use whatever was passed
    // here.
    oRopnKsh = (XUseFile)(object)__Usual.ToObject(oRopnKsh2);
    oMaster = (XUseFile)(object)__Usual.ToObject(oMaster2);
    oLocKsh = (XUseFile)(object)__Usual.ToObject(oLocKsh2);
    oFopnKsh = (XUseFile)(object)__Usual.ToObject(oFopnKsh2);
    ((DbServer)oRopnKsh).SetOrder(new __Usual[] {"FILE"});
    ((DbServer)oMaster).SetOrder(new __Usual[] {"FILE"});
    ((DbServer)oLocKsh).SetOrder(new __Usual[] {"CODE"});
    // The goals file is opened only with location indexing on (GoalTotals reads it only then).
    if (oFopnKsh != null)
    {
      ((DbServer)oFopnKsh).SetOrder(new __Usual[] {"CODE"});
    }
    // The record pointers are left wherever they were. Only the orders change.
    return __Usual._NIL;
  }

  /// <summary>
  /// Stores the report options. Arguments are positional, and a missing one becomes NIL before the
  /// cast.
  /// </summary>
  [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "dDate1", "dDate2", "cLocation", "lSummary", "lYearTotal", "lGoals", "lAllCmtes", "aFederal", "cFileName", "oFxRecords", "oFxTotal", "nMaxYears", "oPrintBar", "oFxHelp" })]
  public virtual __Usual InitValues(params __Usual[] x)
  {
    int y = x != null ? x.Length : 0;
    __Usual dDate = y >= 1 ? x[0] : __Usual._NIL;
    __Usual dDate2 = y >= 2 ? x[1] : __Usual._NIL;
    __Usual cLocation2 = y >= 3 ? x[2] : __Usual._NIL;
    __Usual lSummary = y >= 4 ? x[3] : __Usual._NIL;
    __Usual lYearTotal2 = y >= 5 ? x[4] : __Usual._NIL;
    __Usual lGoals2 = y >= 6 ? x[5] : __Usual._NIL;
    __Usual lAllCmtes2 = y >= 7 ? x[6] : __Usual._NIL;
    __Usual aFederal2 = y >= 8 ? x[7] : __Usual._NIL;
    __Usual cFileName2 = y >= 9 ? x[8] : __Usual._NIL;
    __Usual oFxRecords2 = y >= 10 ? x[9] : __Usual._NIL;
    __Usual oFxTotal2 = y >= 11 ? x[10] : __Usual._NIL;
    __Usual nMaxYears = y >= 12 ? x[11] : __Usual._NIL;
    __Usual oPrintBar2 = y >= 13 ? x[12] : __Usual._NIL;
    __Usual oFxHelp2 = y >= 14 ? x[13] : __Usual._NIL;
    // Missing arguments arrive as NIL before these casts.
    dDate1 = (__Date)dDate;
    this.dDate2 = (__Date)dDate2;
    // Padding to 10 makes the code match the 10-character location keys used in the seeks. For
    // example, "NY" becomes "NY" followed by 8 spaces. A blank location stays empty under the
    // Empty checks.
    cLocation = XSharp.RT.Functions.PadR(cLocation2, 10, " ");
    // The caller passes a summary flag, and the report stores its inverse as the detail flag.
    lDetail = (bool)!lSummary;
    lYearTotal = (bool)lYearTotal2;
    lGoals = (bool)lGoals2;
    lAllCmtes = (bool)lAllCmtes2;
    aFederal = (XSharp.__Array)aFederal2;
    cFileName = (string)cFileName2;
    oFxRecords = (XFixedText)(object)__Usual.ToObject(oFxRecords2);
    oFxTotal = (XFixedText)(object)__Usual.ToObject(oFxTotal2);
    // nMaxYears sets how many year columns are built and printed. It should not exceed what the
    // page width allows after ReCalc.
    nYears = (int)nMaxYears;
    oPrintBar = (XProgressBar)(object)__Usual.ToObject(oPrintBar2);
    oFxHelp = (XFixedText)(object)__Usual.ToObject(oFxHelp2);
    return __Usual._NIL;
  }

  /// <summary>
  /// Prints the report heading: date range, optional location line, optional all-committees marker,
  /// then the column titles. lFedState chooses the split layout, and aYears supplies one heading
  /// per year column.
  /// </summary>
  [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "lFedState", "aYears" })]
  public override __Usual PageHeader(params __Usual[] x)
  {
    int y = x != null ? x.Length : 0;
    __Usual lFedState = y >= 1 ? x[0] : __Usual._NIL;
    __Usual aYears = y >= 2 ? x[1] : __Usual._NIL;
    // The base header is printed first, so nLineNo already points below it when the report lines
    // start.
    base.PageHeader();
    FcSay((__Usual)nLineNo, (__Usual)nBegCol, (__Usual)"Dates:", __Usual._NIL, (__Usual)1, (__Usual)true, (__Usual)false, (__Usual)32);
    FcSay((__Usual)nLineNo, (__Usual)20, (__Usual)(ZipCodes.Functions.XDateSpell(dDate1, false, false) + " to " + ZipCodes.Functions.XDateSpell(dDate2, false, false)), __Usual._NIL, (__Usual)1, (__Usual)false, (__Usual)false, (__Usual)32);
    AddLine((__Usual)1);
    // The location line appears only when a single location was chosen.
    if (!XSharp.RT.Functions.Empty(cLocation))
    {
      FcSay((__Usual)nLineNo, (__Usual)nBegCol, (__Usual)ZipCodes.Functions.GLOcLOCLABEL, __Usual._NIL, (__Usual)1, (__Usual)true, (__Usual)false, (__Usual)32);
      ((DataServer)oLocKsh).Seek(new __Usual[] {(__Usual)cLocation, false, false});
      FcSay((__Usual)nLineNo, (__Usual)20, (__Usual)(XSharp.Core.Functions.AllTrim((string)((DataServer)oLocKsh).FIELDGET((__Usual)FormFieldSymbols._fdesc)) + "  (" + XSharp.Core.Functions.AllTrim(cLocation) + ")"), __Usual._NIL, (__Usual)1, (__Usual)false, (__Usual)false, (__Usual)32);
      AddLine((__Usual)1);
    }
    if (lAllCmtes)
    {
      FcSay((__Usual)nLineNo, (__Usual)20, (__Usual)"* All Committees *", __Usual._NIL, (__Usual)1, (__Usual)true, (__Usual)false, (__Usual)32);
      // Row layout used by the whole pass: [1] code, [2] name, [3] city, [4] state, [5] state
      // items, [6] state amount, then [7] federal items and [8] federal amount only when a federal
      // branch list is given. Per-year amounts follow from element 7 (or 9 with the federal
      // split), so every index below shifts by two when lFedState changes.
      AddLine((__Usual)1);
    }
    Midline((__Usual)0.5);
    // With the split, a second heading row labels the State and Federal column pairs.
    if ((bool)lFedState)
    {
      FcSay((__Usual)nLineNo, (__Usual)83, (__Usual)"State", __Usual._NIL, (__Usual)3, (__Usual)false, (__Usual)true, (__Usual)32);
      FcSay((__Usual)nLineNo, (__Usual)103, (__Usual)"Federal", __Usual._NIL, (__Usual)3, (__Usual)false, (__Usual)true, (__Usual)32);
      AddLine((__Usual)1);
    }
    // These column positions match those used by FnSay and FcSay in PrinterExpose, so headings and
    // figures line up.
    FcSay((__Usual)nLineNo, (__Usual)nBegCol, (__Usual)"Code", __Usual._NIL, (__Usual)1, (__Usual)true, (__Usual)false, (__Usual)32);
    FcSay((__Usual)nLineNo, (__Usual)15, (__Usual)ZipCodes.Functions.GLOcLOCLABEL, __Usual._NIL, (__Usual)1, (__Usual)true, (__Usual)false, (__Usual)32);
    FcSay((__Usual)nLineNo, (__Usual)55, (__Usual)"City", __Usual._NIL, (__Usual)1, (__Usual)true, (__Usual)false, (__Usual)32);
    FcSay((__Usual)nLineNo, (__Usual)69, (__Usual)"State", __Usual._NIL, (__Usual)1, (__Usual)true, (__Usual)false, (__Usual)32);
    FcSay((__Usual)nLineNo, (__Usual)82, (__Usual)"Items", __Usual._NIL, (__Usual)2, (__Usual)true, (__Usual)false, (__Usual)32);
    FcSay((__Usual)nLineNo, (__Usual)94, (__Usual)"Amount", __Usual._NIL, (__Usual)2, (__Usual)true, (__Usual)false, (__Usual)32);
    if ((bool)lFedState)
    {
      FcSay((__Usual)nLineNo, (__Usual)102, (__Usual)"Items", __Usual._NIL, (__Usual)2, (__Usual)true, (__Usual)false, (__Usual)32);
      FcSay((__Usual)nLineNo, (__Usual)114, (__Usual)"Amount", __Usual._NIL, (__Usual)2, (__Usual)true, (__Usual)false, (__Usual)32);
      FcSay((__Usual)nLineNo, (__Usual)124, (__Usual)"Total", __Usual._NIL, (__Usual)2, (__Usual)true, (__Usual)false, (__Usual)32);
    }
    if (lYearTotal || lGoals)
    {
      // Year headings start 10 columns past the last amount column, in the same grid the year
      // figures use.
      int nCol = checked(((bool)lFedState ? 124 : 94) + 10);
      // aYears must hold at least nYears entries. For example, with the split, year 1 is printed
      // at 134 and year 2 at 144, which equals nBegPos + 10 * i in PrinterExpose.
      for (int i = 1; !(i > nYears); i = checked(i + 1))
      {
        FcSay((__Usual)nLineNo, (__Usual)nCol, ((IIndexer)aYears)[i - 1], __Usual._NIL, (__Usual)2, (__Usual)true, (__Usual)false, (__Usual)32);
        nCol = checked(nCol + 10);
      }
    }
    AddLine((__Usual)1);
    Midline((__Usual)1);
    return __Usual._NIL;
  }

  /// <summary>
  /// Runs the whole report in three phases: accumulate totals from the tables, print the sorted
  /// rows with totals, and optionally export to CSV. It returns lSomethingPrinted.
  /// </summary>
  [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { })]
  public override __Usual PrinterExpose(params __Usual[] x)
  {
    uint nPos = 0u;
    // key holds the current client number and location code. Its methods are wrapped as code
    // blocks for AScan, so each scan compares against key's values at the moment of the scan.
    LookupKey key = new LookupKey();
    key.cLocCode = "";
    XSharp.__Array aTotals, aExport, aSorted;
    int nBranch;
    uint nCount;
    int nTot, nTotFed;
    uint nAt, nYearCol, nElem, nLNam;
    int nStart;
    string cLookup = "";
    string cYear = "";
    string cPass = "";
    __Float nStateAmt, nFedAmt;
    bool lFedState, lFlag;
    uint nUpper, nLine;
    XSharp.__Array aRow;
    XSharp.__Array aLimits, aNumber, aGoals, aResults;
    int nBegPos;

    oFxHelp.Buffer = (__Usual)"Counting";
    nCount = 0u;
    nFedAmt = (__Float)0;
    nStateAmt = (__Float)0;
    // An empty federal branch list turns off the state/federal split. Every contribution then
    // counts as state, and rows keep only six fixed columns.
    lFedState = XSharp.RT.Functions.ALen(aFederal) != 0u;
    if (lFedState)
    {
      nBegPos = 124;
      // Row 1 starts as the "(none)" row, with a 10-space code. In single-location mode it is
      // overwritten with that location. In all-locations mode it collects donors whose location
      // code is empty.
      aTotals = new XSharp.__Array(new __Usual[] {
        (__Usual)new XSharp.__Array(new __Usual[] { XSharp.Core.Functions.Space(10u), "(none)", "", "", 0, 0, 0, 0 }) });
    }
    else
    {
      nBegPos = 94;
      aTotals = new XSharp.__Array(new __Usual[] {
        (__Usual)new XSharp.__Array(new __Usual[] { XSharp.Core.Functions.Space(10u), "(none)", "", "", 0, 0 }) });
    }
    // Widen the page for one 10-character column per year to the right of the last fixed column.
    // For example, with the split and 3 years the width is 124 + 30 = 154.
    ReCalc((__Usual)checked(nBegPos + 10 * nYears));
    // aSorted holds donor rows for detail mode, aNumber holds report-wide year sums, and aGoals
    // and aResults are reused for each printed location.
    aSorted = new XSharp.__Array(new __Usual[0]);
    aLimits = new XSharp.__Array(new __Usual[0]);
    aNumber = new XSharp.__Array(new __Usual[0]);
    aGoals = new XSharp.__Array(new __Usual[0]);
    aResults = new XSharp.__Array(new __Usual[0]);
    if (lYearTotal || lGoals)
    {
      for (int i = 1; i <= nYears; i++)
      {
        // Row 1 gets its nYears zero year cells here. Rows added later get theirs when they are
        // created.
        XSharp.RT.Functions.AAdd((XSharp.__Array)aTotals[0], (__Usual)0);
      }
      for (int i = 0; i <= nYears - 1; i++)
      {
        // aLimits holds the years newest first, counting back from the end date. For example, an
        // end date in 2024 with nYears = 3 gives "2024", "2023", "2022". Contributions dated
        // outside those years are counted in the main totals but in no year column.
        cYear = XSharp.RT.Functions.Str2((__Float)checked((int)XSharp.RT.Functions.Year(dDate2) - i), 4u);
        XSharp.RT.Functions.AAdd(aLimits, (__Usual)cYear);
        XSharp.RT.Functions.AAdd(aNumber, (__Usual)0);
        XSharp.RT.Functions.AAdd(aGoals, (__Usual)0);
        XSharp.RT.Functions.AAdd(aResults, (__Usual)XSharp.Core.Functions.Space(0u));
      }
    }

    // Single-location mode walks the donors of that location and reads each donor's contributions
    // in the range.
    if (!XSharp.RT.Functions.Empty(cLocation))
    {
      ((DbServer)oMaster).SetFilter(__Usual._NIL, (__Usual)("\"" + cLocation + "\"$FSLOC+FPLOC"));
      // The filtered table is counted once up front so the progress bar has a real maximum.
      // Counting costs a full extra pass over the filtered records.
      nTot = 0;
      ((DataServer)oMaster).GoTop();
      while ((bool)!((DataServer)oMaster).EoF)
      {
        nTot = checked(nTot + 1);
        ((DataServer)oMaster).Skip((__Usual)1);
      }
      // The progress bar is advanced once per master record, matching the count just made.
      oPrintBar.InitShow((__Usual)nTot);
      ((DataServer)oLocKsh).Seek((__Usual)cLocation, false, false);
      // Row 1 becomes the chosen location. Every contribution in this mode is added to it.
      aTotals[0, 0] = (__Usual)cLocation;
      aTotals[0, 1] = (__Usual)XSharp.Core.Functions.AllTrim((string)((DataServer)oLocKsh).FIELDGET((__Usual)FormFieldSymbols._fdesc));
      aTotals[0, 2] = (__Usual)XSharp.Core.Functions.AllTrim((string)((DataServer)oLocKsh).FIELDGET((__Usual)FormFieldSymbols._fcity));
      aTotals[0, 3] = (__Usual)XSharp.Core.Functions.AllTrim((string)((DataServer)oLocKsh).FIELDGET((__Usual)FormFieldSymbols._fstate));
      ((DbServer)oRopnKsh).SetOrder((__Usual)"FILE");
      ((DataServer)oMaster).GoTop();
      while ((bool)!((DataServer)oMaster).EoF)
      {
        // Events are processed on every record so the window stays responsive and lAbortPrint can
        // be checked between records.
        XSharp.RT.Functions.DoEvents();
        if (lAbortPrint)
        {
          break;
        }
        key.NClient = (uint)((DataServer)oMaster).FIELDGET((__Usual)FormFieldSymbols._fano);
        cLookup = (string)((DataServer)oMaster).FIELDGET((__Usual)FormFieldSymbols._flookup);
        ((DataServer)oRopnKsh).Seek((__Usual)(XSharp.RT.Functions.Str2((__Float)key.NClient, 7u) + XSharp.RT.Functions.DToS(dDate1)), true, false);
        // The loop stops at the next client, past dDate2, or at end of file. This relies on FILE
        // order grouping a client's contributions by date.
        while (__Usual.__InexactEquals(((DataServer)oRopnKsh).FIELDGET((__Usual)FormFieldSymbols._oano), (__Usual)key.NClient)
          && (__Date)((DataServer)oRopnKsh).FIELDGET((__Usual)FormFieldSymbols._odate) <= dDate2
          && (bool)!((DataServer)oRopnKsh).EoF)
        {
          // A contribution counts only if it is from the current branch (or all committees are
          // wanted) and it either has a non-empty _occi value or is of type IK.
          if ((lAllCmtes || __Usual.__InexactEquals(((DataServer)oRopnKsh).FIELDGET((__Usual)FormFieldSymbols._fbranch), (__Usual)ZipCodes.Functions.GLOnBRANCHNO))
            && (!XSharp.RT.Functions.Empty(((DataServer)oRopnKsh).FIELDGET((__Usual)FormFieldSymbols._occi)) || __Usual.__InexactEquals(((DataServer)oRopnKsh).FIELDGET((__Usual)FormFieldSymbols._otype), "IK")))
          {
            // The branch decides both the state/federal column and the committee filter above.
            nBranch = (int)((DataServer)oRopnKsh).FIELDGET((__Usual)FormFieldSymbols._fbranch);
            // A contribution counts as federal only when the split is on and its branch appears in
            // aFederal. Otherwise it goes into the state columns.
            lFlag = lFedState && XSharp.RT.Functions.AScan(aFederal, (__Usual)nBranch) != 0u;
            if (lDetail)
            {
              // The scan is linear over aSorted, so detail mode costs grows with the square of the
              // number of donors.
              nPos = XSharp.RT.Functions.AScan(aSorted, new __Usual((object)new CodeBlock(new Projector<__Usual, __Usual>(key.MatchesClient), " { |x|, x[3] == NClient }")));
              // The first contribution of a donor creates that donor's detail row, with the chosen
              // location's code and name. Amounts then collect in its columns 5 to 8.
              if (nPos == 0u)
              {
                if (lFedState)
                {
                  XSharp.RT.Functions.AAdd(aSorted, (__Usual)new XSharp.__Array(new __Usual[] { cLocation, aTotals[0, 1], key.NClient, cLookup, 0, 0, 0, 0 }));
                }
                else
                {
                  XSharp.RT.Functions.AAdd(aSorted, (__Usual)new XSharp.__Array(new __Usual[] { cLocation, aTotals[0, 1], key.NClient, cLookup, 0, 0 }));
                }
                // A new row is always appended, so its position is the array length.
                nPos = XSharp.RT.Functions.ALen(aSorted);
              }
            }
            if (lFlag)
            {
              aTotals[0, 6] = aTotals[0, 6] + (__Usual)1;
              aTotals[0, 7] = aTotals[0, 7] + ((DataServer)oRopnKsh).FIELDGET((__Usual)FormFieldSymbols._oamt);
              nFedAmt = nFedAmt + (__Float)((DataServer)oRopnKsh).FIELDGET((__Usual)FormFieldSymbols._oamt);
              if (lDetail)
              {
                aSorted[checked((int)nPos) - 1, 6] = aSorted[checked((int)nPos) - 1, 6] + (__Usual)1;
                aSorted[checked((int)nPos) - 1, 7] = aSorted[checked((int)nPos) - 1, 7] + ((DataServer)oRopnKsh).FIELDGET((__Usual)FormFieldSymbols._oamt);
              }
            }
            else
            {
              aTotals[0, 4] = aTotals[0, 4] + (__Usual)1;
              aTotals[0, 5] = aTotals[0, 5] + ((DataServer)oRopnKsh).FIELDGET((__Usual)FormFieldSymbols._oamt);
              nStateAmt = nStateAmt + (__Float)((DataServer)oRopnKsh).FIELDGET((__Usual)FormFieldSymbols._oamt);
              if (lDetail)
              {
                aSorted[checked((int)nPos) - 1, 4] = aSorted[checked((int)nPos) - 1, 4] + (__Usual)1;
                aSorted[checked((int)nPos) - 1, 5] = aSorted[checked((int)nPos) - 1, 5] + ((DataServer)oRopnKsh).FIELDGET((__Usual)FormFieldSymbols._oamt);
              }
            }
            if (lYearTotal || lGoals)
            {
              // The contribution year, as 4-character text, is matched against aLimits. Years
              // outside the window do not match and add nothing to the year columns.
              cYear = XSharp.RT.Functions.Str2((__Float)XSharp.RT.Functions.Year((__Date)((DataServer)oRopnKsh).FIELDGET((__Usual)FormFieldSymbols._odate)), 4u);
              nElem = XSharp.RT.Functions.AScan(aLimits, (__Usual)cYear);
              if (nElem != 0u)
              {
                // Year n lands just past the fixed columns: element 6 + n without the split, or 8
                // + n with it. For example, the second year with the split is element 10, which is
                // index 9 zero-based.
                nYearCol = checked(nElem + (lFedState ? 8u : 6u));
                aTotals[0, checked((int)nYearCol) - 1] = aTotals[0, checked((int)nYearCol) - 1] + ((DataServer)oRopnKsh).FIELDGET((__Usual)FormFieldSymbols._oamt);
                aNumber[checked((int)nElem) - 1] = aNumber[checked((int)nElem) - 1] + ((DataServer)oRopnKsh).FIELDGET((__Usual)FormFieldSymbols._oamt);
              }
            }
            // The running total shown on screen is the state amount plus the federal amount.
            oFxTotal.Buffer = (__Usual)XSharp.RT.Functions.Str3(nStateAmt + nFedAmt, 12u, 2u);
          }
          ((DataServer)oRopnKsh).Skip((__Usual)1);
        }
        ((DataServer)oMaster).Skip((__Usual)1);
        ((ProgressBar)oPrintBar).Advance((__Usual)1);
        // In this mode nCount counts master records, not contributions.
        nCount = checked(nCount + 1u);
        oFxRecords.Buffer = (__Usual)XSharp.RT.Functions.Str2((__Float)nCount, 7u);
      }
    }
    else
    {
      ((DbServer)oRopnKsh).SetOrder((__Usual)"DATE");
      ((DataServer)oRopnKsh).Seek((__Usual)XSharp.RT.Functions.DToS(dDate1), true, false);
      nStart = (int)((DataServer)oRopnKsh).RecNo;
      // nCount starts from the key position of the first record, so the on-screen record count
      // continues from that position.
      nCount = (uint)((DbServer)oRopnKsh).OrderKeyNo();
      ((DataServer)oRopnKsh).Seek((__Usual)XSharp.RT.Functions.DToS(dDate2), true, true);
      // With the third argument true, the seek goes to the last key for dDate2. For example, keys
      // 101 to 150 give 150 + 1 - 101 = 50 records for the progress bar.
      nTot = (int)(((DbServer)oRopnKsh).OrderKeyNo() + (__Usual)1 - (__Usual)nCount);
      ((DataServer)oRopnKsh).GoTo((__Usual)nStart);
      oPrintBar.InitShow((__Usual)nTot);
      // Each contribution is read once, and the loop stops at the first record dated after dDate2.
      while ((__Date)((DataServer)oRopnKsh).FIELDGET((__Usual)FormFieldSymbols._odate) <= dDate2 && (bool)!((DataServer)oRopnKsh).EoF)
      {
        XSharp.RT.Functions.DoEvents();
        if (lAbortPrint)
        {
          break;
        }
        if ((lAllCmtes || __Usual.__InexactEquals(((DataServer)oRopnKsh).FIELDGET((__Usual)FormFieldSymbols._fbranch), (__Usual)ZipCodes.Functions.GLOnBRANCHNO))
          && (!XSharp.RT.Functions.Empty(((DataServer)oRopnKsh).FIELDGET((__Usual)FormFieldSymbols._occi)) || __Usual.__InexactEquals(((DataServer)oRopnKsh).FIELDGET((__Usual)FormFieldSymbols._otype), "IK")))
        {
          // Here the contribution supplies the client number, and the master record is found from
          // it.
          key.NClient = (uint)((DataServer)oRopnKsh).FIELDGET((__Usual)FormFieldSymbols._oano);
          nBranch = (int)((DataServer)oRopnKsh).FIELDGET((__Usual)FormFieldSymbols._fbranch);
          ((DataServer)oMaster).Seek((__Usual)key.NClient, false, false);
          // _fploc is used when it is filled. Otherwise the location falls back to _fsloc.
          if (XSharp.RT.Functions.Empty(((DataServer)oMaster).FIELDGET((__Usual)FormFieldSymbols._fploc)))
          {
            key.cLocCode = (string)((DataServer)oMaster).FIELDGET((__Usual)FormFieldSymbols._fsloc);
          }
          else
          {
            key.cLocCode = (string)((DataServer)oMaster).FIELDGET((__Usual)FormFieldSymbols._fploc);
          }
          cLookup = (string)((DataServer)oMaster).FIELDGET((__Usual)FormFieldSymbols._flookup);
          lFlag = lFedState && XSharp.RT.Functions.AScan(aFederal, (__Usual)nBranch) != 0u;
          if (!XSharp.RT.Functions.Empty(key.cLocCode))
          {
            // The location row is found by its code in element 1. A code not seen before adds a
            // new row below.
            nAt = XSharp.RT.Functions.AScan(aTotals, new __Usual((object)new CodeBlock(new Projector<__Usual, __Usual>(key.MatchesLocation), " { |x|, x[1] == cLocCode }")));
            if (nAt == 0u)
            {
              ((DataServer)oLocKsh).Seek((__Usual)key.cLocCode, false, false);
              if (lFedState)
              {
                XSharp.RT.Functions.AAdd(aTotals, (__Usual)new XSharp.__Array(new __Usual[] {
                  key.cLocCode,
                  XSharp.Core.Functions.AllTrim((string)((DataServer)oLocKsh).FIELDGET((__Usual)FormFieldSymbols._fdesc)),
                  XSharp.Core.Functions.AllTrim((string)((DataServer)oLocKsh).FIELDGET((__Usual)FormFieldSymbols._fcity)),
                  ((DataServer)oLocKsh).FIELDGET((__Usual)FormFieldSymbols._fstate),
                  0, 0, 0, 0 }));
              }
              else
              {
                XSharp.RT.Functions.AAdd(aTotals, (__Usual)new XSharp.__Array(new __Usual[] {
                  key.cLocCode,
                  XSharp.Core.Functions.AllTrim((string)((DataServer)oLocKsh).FIELDGET((__Usual)FormFieldSymbols._fdesc)),
                  XSharp.Core.Functions.AllTrim((string)((DataServer)oLocKsh).FIELDGET((__Usual)FormFieldSymbols._fcity)),
                  ((DataServer)oLocKsh).FIELDGET((__Usual)FormFieldSymbols._fstate),
                  0, 0 }));
              }
              // New locations get zero year columns only when year totals or goals are on. This
              // keeps each row's length equal to the fixed columns plus nYears.
              nAt = XSharp.RT.Functions.ALen(aTotals);
              if (lYearTotal || lGoals)
              {
                for (int i = 1; i <= nYears; i++)
                {
                  XSharp.RT.Functions.AAdd((XSharp.__Array)aTotals[checked((int)nAt) - 1], (__Usual)0);
                }
              }
            }
          }
          else
          {
            // An empty location code goes to the "(none)" row at index 1.
            nAt = 1u;
          }
          if (lDetail)
          {
            // A donor has one detail row for the whole report, found by client number in element
            // 3.
            nPos = XSharp.RT.Functions.AScan(aSorted, new __Usual((object)new CodeBlock(new Projector<__Usual, __Usual>(key.MatchesClientEntry), " { |x|, x[3] == NClient }")));
            if (nPos == 0u)
            {
              if (lFedState)
              {
                XSharp.RT.Functions.AAdd(aSorted, (__Usual)new XSharp.__Array(new __Usual[] { key.cLocCode, aTotals[checked((int)nAt) - 1, 1], key.NClient, cLookup, 0, 0, 0, 0 }));
              }
              else
              {
                XSharp.RT.Functions.AAdd(aSorted, (__Usual)new XSharp.__Array(new __Usual[] { key.cLocCode, aTotals[checked((int)nAt) - 1, 1], key.NClient, cLookup, 0, 0 }));
              }
              nPos = XSharp.RT.Functions.ALen(aSorted);
            }
          }
          // The same state/federal and per-year accumulation as in the single-location branch, but
          // applied to row nAt.
          if (lFlag)
          {
            aTotals[checked((int)nAt) - 1, 6] = aTotals[checked((int)nAt) - 1, 6] + (__Usual)1;
            aTotals[checked((int)nAt) - 1, 7] = aTotals[checked((int)nAt) - 1, 7] + ((DataServer)oRopnKsh).FIELDGET((__Usual)FormFieldSymbols._oamt);
            nFedAmt = nFedAmt + (__Float)((DataServer)oRopnKsh).FIELDGET((__Usual)FormFieldSymbols._oamt);
            if (lDetail)
            {
              aSorted[checked((int)nPos) - 1, 6] = aSorted[checked((int)nPos) - 1, 6] + (__Usual)1;
              aSorted[checked((int)nPos) - 1, 7] = aSorted[checked((int)nPos) - 1, 7] + ((DataServer)oRopnKsh).FIELDGET((__Usual)FormFieldSymbols._oamt);
            }
          }
          else
          {
            aTotals[checked((int)nAt) - 1, 4] = aTotals[checked((int)nAt) - 1, 4] + (__Usual)1;
            aTotals[checked((int)nAt) - 1, 5] = aTotals[checked((int)nAt) - 1, 5] + ((DataServer)oRopnKsh).FIELDGET((__Usual)FormFieldSymbols._oamt);
            nStateAmt = nStateAmt + (__Float)((DataServer)oRopnKsh).FIELDGET((__Usual)FormFieldSymbols._oamt);
            if (lDetail)
            {
              aSorted[checked((int)nPos) - 1, 4] = aSorted[checked((int)nPos) - 1, 4] + (__Usual)1;
              aSorted[checked((int)nPos) - 1, 5] = aSorted[checked((int)nPos) - 1, 5] + ((DataServer)oRopnKsh).FIELDGET((__Usual)FormFieldSymbols._oamt);
            }
          }
          if (lYearTotal || lGoals)
          {
            cYear = XSharp.RT.Functions.Str2((__Float)XSharp.RT.Functions.Year((__Date)((DataServer)oRopnKsh).FIELDGET((__Usual)FormFieldSymbols._odate)), 4u);
            nElem = XSharp.RT.Functions.AScan(aLimits, (__Usual)cYear);
            if (nElem != 0u)
            {
              nYearCol = checked(nElem + (lFedState ? 8u : 6u));
              aTotals[checked((int)nAt) - 1, checked((int)nYearCol) - 1] = aTotals[checked((int)nAt) - 1, checked((int)nYearCol) - 1] + ((DataServer)oRopnKsh).FIELDGET((__Usual)FormFieldSymbols._oamt);
              aNumber[checked((int)nElem) - 1] = aNumber[checked((int)nElem) - 1] + ((DataServer)oRopnKsh).FIELDGET((__Usual)FormFieldSymbols._oamt);
            }
          }
        }
        ((DataServer)oRopnKsh).Skip((__Usual)1);
        // In this mode nCount counts contribution records, matching the nTot range computed before
        // the loop.
        nCount = checked(nCount + 1u);
        oFxRecords.Buffer = (__Usual)XSharp.RT.Functions.Str2((__Float)nCount, 7u);
        oFxTotal.Buffer = (__Usual)XSharp.RT.Functions.Str3(nStateAmt + nFedAmt, 12u, 2u);
        ((ProgressBar)oPrintBar).Advance((__Usual)1);
      }
    }

    oFxHelp.Buffer = (__Usual)"Generating Report";
    // The comparer delegates are created on first use and kept in static fields, so later runs
    // reuse them.
    Combiner<__Usual, __Usual, __Usual> byName = SortComparers.byNameComparer;
    if ((object)byName == null)
    {
      byName = new Combiner<__Usual, __Usual, __Usual>(SortComparers.Instance.CompareByName);
      SortComparers.byNameComparer = byName;
    }
    // Both sorts compare names upper-cased. The detail sort keys on name plus donor lookup, which
    // keeps each location's donors contiguous for the print loop below.
    XSharp.RT.Functions.ASort(aTotals, __Usual._NIL, __Usual._NIL, new __Usual((object)new CodeBlock2(byName, " { |x,y|, Upper( x[2] ) < Upper( y[2] ) }")));
    Combiner<__Usual, __Usual, __Usual> byNameAndAmount = SortComparers.byNameAndAmountComparer;
    if ((object)byNameAndAmount == null)
    {
      byNameAndAmount = new Combiner<__Usual, __Usual, __Usual>(SortComparers.Instance.CompareByNameAndAmount);
      SortComparers.byNameAndAmountComparer = byNameAndAmount;
    }
    XSharp.RT.Functions.ASort(aSorted, __Usual._NIL, __Usual._NIL, new __Usual((object)new CodeBlock2(byNameAndAmount, " { |x,y|, Upper( x[2] + x[4] ) < Upper( y[2] + y[4] ) }")));
    // nUpper bounds the donor scan in the print loop. It is reused later for the export column
    // count.
    nUpper = XSharp.RT.Functions.ALen(aSorted);
    PageHeader((__Usual)lFedState, (__Usual)aLimits);
    // nTot is reused here as the report-wide state item count, summed from the rows.
    nTotFed = 0;
    nTot = 0;
    // One pass per location row, in name order. Each pass prints the row, optional goals and year
    // lines, then its donors in detail mode.
    for (uint ddd = 1u; ddd <= XSharp.RT.Functions.ALen(aTotals); ddd = checked(ddd + 1u))
    {
      int nRow = checked((int)ddd) - 1;
      // Start a new page when fewer than four lines remain. Otherwise separate each location after
      // the first with a thin rule.
      if (nLineNo >= nMaxLin - 4)
      {
        PageHeader((__Usual)lFedState, (__Usual)aLimits);
      }
      else if (nPageCnt > 0)
      {
        DrawLineUnder((__Usual)nLineNo, (__Usual)nBegCol, (__Usual)nLineNo, (__Usual)nEndCol, (__Usual)0.5);
        AddLine((__Usual)1);
      }
      // key.cLocCode now holds the row's code, which GoalTotals and the detail scan use.
      key.cLocCode = (string)aTotals[nRow, 0];
      FcSay((__Usual)nLineNo, (__Usual)nBegCol, (__Usual)key.cLocCode, __Usual._NIL, (__Usual)1, (__Usual)lDetail, (__Usual)false, (__Usual)32);
      FcSay((__Usual)nLineNo, (__Usual)15, (__Usual)ZipCodes.Functions.XTheName((string)aTotals[nRow, 1]), __Usual._NIL, (__Usual)1, (__Usual)lDetail, (__Usual)false, (__Usual)32);
      FcSay((__Usual)nLineNo, (__Usual)55, aTotals[nRow, 2], __Usual._NIL, (__Usual)1, (__Usual)lDetail, (__Usual)false, (__Usual)32);
      FcSay((__Usual)nLineNo, (__Usual)69, aTotals[nRow, 3], __Usual._NIL, (__Usual)1, (__Usual)lDetail, (__Usual)false, (__Usual)32);
      FnSay((__Usual)nLineNo, (__Usual)81, aTotals[nRow, 4], (__Usual)"999,999,999", (__Usual)2, (__Usual)lDetail, (__Usual)false, (__Usual)32);
      FnSay((__Usual)nLineNo, (__Usual)94, aTotals[nRow, 5], (__Usual)"999,999,999.99", (__Usual)2, (__Usual)lDetail, (__Usual)false, (__Usual)32);
      if (lFedState)
      {
        FnSay((__Usual)nLineNo, (__Usual)101, aTotals[nRow, 6], (__Usual)"999,999,999", (__Usual)2, (__Usual)lDetail, (__Usual)false, (__Usual)32);
        FnSay((__Usual)nLineNo, (__Usual)114, aTotals[nRow, 7], (__Usual)"999,999,999.99", (__Usual)2, (__Usual)lDetail, (__Usual)false, (__Usual)32);
        // The third amount column is the row's state amount plus its federal amount.
        FnSay((__Usual)nLineNo, (__Usual)124, aTotals[nRow, 5] + aTotals[nRow, 7], (__Usual)"999,999,999.99", (__Usual)2, (__Usual)lDetail, (__Usual)false, (__Usual)32);
      }
      if (lGoals)
      {
        // Results are cleared for each row, so the export never carries the previous location's
        // results.
        XSharp.RT.Functions.AFill(aResults, (__Usual)XSharp.Core.Functions.Space(0u), __Usual._NIL, __Usual._NIL);
        GoalTotals((__Usual)key.cLocCode, (__Usual)aLimits, (__Usual)aGoals);
        for (int i = 1; i <= nYears; i++)
        {
          // Example: without the split, year 2 is element 8 of the row, which is index 7
          // zero-based.
          nYearCol = (uint)((lFedState ? 8 : 6) + i);
          // Goal results are shown per year. A blank means no goal is set. "Yes" means the goal
          // and the actual match when both are formatted to 2 decimals. "FS -" means the actual
          // fell short, and "FS +" means it went over.
          if (__Usual.__InexactEquals(aGoals[i - 1], (__Usual)0))
          {
            cPass = XSharp.Core.Functions.Space(0u);
          }
          else if (XSharp.RT.Functions.__StringEquals(XSharp.RT.Functions.Str3((__Float)aGoals[i - 1], 10u, 2u), XSharp.RT.Functions.Str3((__Float)aTotals[nRow, checked((int)nYearCol) - 1], 10u, 2u)))
          {
            cPass = "Yes";
          }
          else if (aGoals[i - 1] > aTotals[nRow, checked((int)nYearCol) - 1])
          {
            cPass = "FS -";
          }
          else if (aGoals[i - 1] < aTotals[nRow, checked((int)nYearCol) - 1])
          {
            cPass = "FS +";
          }
          else
          {
            cPass = "...";
          }
          aResults[i - 1] = (__Usual)cPass;
          // Each result is printed in its year's column, on the same line as the location figures.
          FcSay((__Usual)nLineNo, (__Usual)checked(nBegPos + 10 * i), (__Usual)cPass, __Usual._NIL, (__Usual)2, (__Usual)false, (__Usual)false, (__Usual)32);
        }
        // With a single location, a second line lists the goal amounts under the year columns.
        if (!XSharp.RT.Functions.Empty(cLocation))
        {
          AddLine((__Usual)1);
          FcSay((__Usual)nLineNo, (__Usual)nBegPos, (__Usual)"Goals:", __Usual._NIL, (__Usual)2, (__Usual)false, (__Usual)false, (__Usual)32);
          for (int i = 1; i <= nYears; i++)
          {
            FnSay((__Usual)nLineNo, (__Usual)checked(nBegPos + 10 * i), aGoals[i - 1], (__Usual)"999,999.99", (__Usual)2, (__Usual)false, (__Usual)false, (__Usual)32);
          }
        }
      }
      // The year amounts go on their own line, below the goal results when goals are shown.
      if (lYearTotal || (lGoals && !XSharp.RT.Functions.Empty(cLocation)))
      {
        if (lGoals)
        {
          AddLine((__Usual)1);
        }
        // A row built with year cells has 6 or 8 fixed elements plus nYears.
        nLNam = XSharp.RT.Functions.ALen((XSharp.__Array)aTotals[nRow]);
        for (int i = 1; i <= nYears; i++)
        {
          nYearCol = (uint)((lFedState ? 8 : 6) + i);
          // A row shorter than its year columns means accumulation stopped early, for example from
          // an abort. The rest of the years are skipped and the row length and row number are
          // printed instead.
          if (nLNam < nYearCol)
          {
            FcSay((__Usual)nLineNo, (__Usual)checked(nBegPos + 10 * i), (__Usual)("interrupted. " + XSharp.RT.Functions.Str2((__Float)nLNam, 3u) + XSharp.RT.Functions.Str2((__Float)ddd, 4u)), __Usual._NIL, (__Usual)2, (__Usual)lDetail, (__Usual)false, (__Usual)32);
            break;
          }
          FnSay((__Usual)nLineNo, (__Usual)checked(nBegPos + 10 * i), aTotals[nRow, checked((int)nYearCol) - 1], (__Usual)"999,999,999.99", (__Usual)2, (__Usual)lDetail, (__Usual)false, (__Usual)32);
        }
      }
      // Adding these cells makes each row longer than its year columns. The export depends on this
      // to fill its goal and result headings.
      if (lGoals && !XSharp.RT.Functions.Empty(cFileName))
      {
        for (int i = 1; i <= nYears; i++)
        {
          // Goal values and results are added to each row only when exporting. The CSV header
          // below gets matching "goal" and "result" columns.
          XSharp.RT.Functions.AAdd((XSharp.__Array)aTotals[nRow], aGoals[i - 1]);
          XSharp.RT.Functions.AAdd((XSharp.__Array)aTotals[nRow], aResults[i - 1]);
        }
      }
      if (lDetail)
      {
        DrawLineUnder((__Usual)nLineNo, (__Usual)nBegCol, (__Usual)nLineNo, (__Usual)nEndCol, (__Usual)0.5);
        AddLine((__Usual)1);
        // aSorted codes are padded to 10 characters, so the lookup key is padded the same way. The
        // scan finds the first donor of this location, and the while loop relies on the sort
        // keeping that location's donors together.
        key.cLocCode = XSharp.RT.Functions.PadR(aTotals[nRow, 0], 10, " ");
        nPos = XSharp.RT.Functions.AScan(aSorted, new __Usual((object)new CodeBlock(new Projector<__Usual, __Usual>(key.MatchesLocationEntry), " { |x| x[1] == cLocCode }")));
        if (nPos != 0u)
        {
          nLine = 0u;
          while (nPos <= nUpper && __Usual.__InexactEquals(aSorted[checked((int)nPos) - 1, 0], (__Usual)key.cLocCode))
          {
            int nEntry = checked((int)nPos) - 1;
            // The detail list breaks one line later than the location rows. It repeats the
            // location name with "(continued)" on the new page.
            if (nLineNo >= nMaxLin - 3)
            {
              PageHeader((__Usual)lFedState, (__Usual)aLimits);
              FcSay((__Usual)nLineNo, (__Usual)nBegCol, (__Usual)(XSharp.Core.Functions.AllTrim((string)aTotals[nRow, 1]) + " (continued)"), __Usual._NIL, (__Usual)1, (__Usual)false, (__Usual)true, (__Usual)32);
              AddLine((__Usual)1);
            }
            // Donor numbering restarts at 1 for each location.
            nLine = checked(nLine + 1u);
            FcSay((__Usual)nLineNo, (__Usual)20, (__Usual)(XSharp.RT.Functions.Str2((__Float)nLine, 4u) + "."), __Usual._NIL, (__Usual)2, (__Usual)false, (__Usual)false, (__Usual)32);
            // Element 3 is the client number and element 4 is the master lookup value.
            FnSay((__Usual)nLineNo, (__Usual)30, aSorted[nEntry, 2], (__Usual)"9999999", (__Usual)2, (__Usual)false, (__Usual)false, (__Usual)32);
            FcSay((__Usual)nLineNo, (__Usual)33, aSorted[nEntry, 3], __Usual._NIL, (__Usual)1, (__Usual)false, (__Usual)false, (__Usual)32);
            FnSay((__Usual)nLineNo, (__Usual)81, aSorted[nEntry, 4], (__Usual)"999,999,999", (__Usual)2, (__Usual)false, (__Usual)false, (__Usual)32);
            FnSay((__Usual)nLineNo, (__Usual)94, aSorted[nEntry, 5], (__Usual)"999,999,999.99", (__Usual)2, (__Usual)false, (__Usual)false, (__Usual)32);
            if (lFedState)
            {
              FnSay((__Usual)nLineNo, (__Usual)101, aSorted[nEntry, 6], (__Usual)"999,999,999", (__Usual)2, (__Usual)false, (__Usual)false, (__Usual)32);
              FnSay((__Usual)nLineNo, (__Usual)114, aSorted[nEntry, 7], (__Usual)"999,999,999.99", (__Usual)2, (__Usual)false, (__Usual)false, (__Usual)32);
              FnSay((__Usual)nLineNo, (__Usual)124, aSorted[nEntry, 5] + aSorted[nEntry, 7], (__Usual)"999,999,999.99", (__Usual)2, (__Usual)false, (__Usual)false, (__Usual)32);
            }
            AddLine((__Usual)1);
            nPos = checked(nPos + 1u);
          }
        }
      }
      // nPageCnt also counts locations printed, which is why the separator above is skipped before
      // the first one.
      nPageCnt = checked(nPageCnt + 1);
      // Item counts are summed here from the rows. The amount totals come from the running
      // nStateAmt and nFedAmt kept during the scan.
      nTot = (int)((__Usual)nTot + aTotals[nRow, 4]);
      if (lFedState)
      {
        nTotFed = (int)((__Usual)nTotFed + aTotals[nRow, 6]);
      }
    }

    // The totals block starts on a fresh page when fewer than five lines remain.
    if (nLineNo >= nMaxLin - 4)
    {
      PageHeader((__Usual)lFedState, (__Usual)aLimits);
    }
    else
    {
      AddLine((__Usual)1);
      Midline((__Usual)1);
    }
    FcSay((__Usual)nLineNo, (__Usual)15, (__Usual)"Totals", __Usual._NIL, (__Usual)1, (__Usual)true, (__Usual)false, (__Usual)32);
    FnSay((__Usual)nLineNo, (__Usual)81, (__Usual)nTot, (__Usual)"999,999,999", (__Usual)2, (__Usual)!lFedState, (__Usual)false, (__Usual)34);
    // Without the split the state amount is the grand total, so it gets the dollar picture. With
    // the split the dollar sign goes on the combined total at column 124.
    FnSay((__Usual)nLineNo, (__Usual)94, (__Usual)nStateAmt, (__Usual)(lFedState ? "999,999,999.99" : "$999,999,999.99"), (__Usual)2, (__Usual)!lFedState, (__Usual)false, (__Usual)34);
    if (lFedState)
    {
      FnSay((__Usual)nLineNo, (__Usual)101, (__Usual)nTotFed, (__Usual)"999,999,999", (__Usual)2, (__Usual)false, (__Usual)false, (__Usual)32);
      FnSay((__Usual)nLineNo, (__Usual)114, (__Usual)nFedAmt, (__Usual)"999,999,999.99", (__Usual)2, (__Usual)false, (__Usual)false, (__Usual)32);
      FnSay((__Usual)nLineNo, (__Usual)124, (__Usual)(nStateAmt + nFedAmt), (__Usual)"$999,999,999.99", (__Usual)2, (__Usual)true, (__Usual)false, (__Usual)32);
    }
    // Year totals come from aNumber, which holds every counted contribution in each year.
    if (lYearTotal)
    {
      for (int i = 1; i <= nYears; i++)
      {
        FnSay((__Usual)nLineNo, (__Usual)checked(nBegPos + 10 * i), aNumber[i - 1], (__Usual)"999,999,999.99", (__Usual)2, (__Usual)true, (__Usual)false, (__Usual)32);
      }
    }
    AddLine((__Usual)1);
    // The closing rule is drawn only if the page still has room for it.
    if (nLineNo < nMaxLin - 3)
    {
      Midline((__Usual)1);
    }
    PageFooter((__Usual)"End of Report");

    if (!XSharp.RT.Functions.Empty(cFileName))
    {
      // Header labels depend on the split and on detail mode. Detail rows carry client number and
      // lookup instead of city and state.
      if (lFedState)
      {
        if (lDetail)
        {
          aExport = new XSharp.__Array(new __Usual[] {
            (__Usual)new XSharp.__Array(new __Usual[] { "Code", ZipCodes.Functions.GLOcLOCLABEL, "File #", "Name", ZipCodes.Functions.GLOcBRNSTATE, "Amount", "Fed", "Amount" }) });
        }
        else
        {
          aExport = new XSharp.__Array(new __Usual[] {
            (__Usual)new XSharp.__Array(new __Usual[] { "Code", ZipCodes.Functions.GLOcLOCLABEL, "City", "State", ZipCodes.Functions.GLOcBRNSTATE, "Amount", "Fed", "Amount" }) });
        }
      }
      else
      {
        if (lDetail)
        {
          aExport = new XSharp.__Array(new __Usual[] {
            (__Usual)new XSharp.__Array(new __Usual[] { "Code", ZipCodes.Functions.GLOcLOCLABEL, "File #", "Name", "Count", "Amount" }) });
        }
        else
        {
          aExport = new XSharp.__Array(new __Usual[] {
            (__Usual)new XSharp.__Array(new __Usual[] { "Code", ZipCodes.Functions.GLOcLOCLABEL, "City", "State", "Count", "Amount" }) });
        }
      }
      // The year columns use the aLimits text, newest first, in the same order as the row cells.
      if (lYearTotal || lGoals)
      {
        for (int i = 1; i <= nYears; i++)
        {
          XSharp.RT.Functions.AAdd((XSharp.__Array)aExport[0], aLimits[i - 1]);
        }
      }
      if (lGoals)
      {
        for (int i = 1; i <= nYears; i++)
        {
          XSharp.RT.Functions.AAdd((XSharp.__Array)aExport[0], aLimits[i - 1] + (__Usual)" goal");
          XSharp.RT.Functions.AAdd((XSharp.__Array)aExport[0], aLimits[i - 1] + (__Usual)" result");
        }
      }
      // The summary export copies exactly as many row elements as there are header columns, and
      // replaces the name with the XTheName form. Detail mode exports aSorted rows as they are,
      // without year columns.
      nUpper = XSharp.RT.Functions.ALen((XSharp.__Array)aExport[0]);
      if (lDetail)
      {
        for (uint ddd = 1u; ddd <= XSharp.RT.Functions.ALen(aSorted); ddd = checked(ddd + 1u))
        {
          XSharp.RT.Functions.AAdd(aExport, aSorted[checked((int)ddd) - 1]);
        }
      }
      else
      {
        // Summary rows are rebuilt field by field up to nUpper. For example, with no split, 3
        // years and goals, the header has 6 + 3 + 6 = 15 columns and each row has the same 15
        // elements.
        for (uint ddd = 1u; ddd <= XSharp.RT.Functions.ALen(aTotals); ddd = checked(ddd + 1u))
        {
          aRow = new XSharp.__Array(new __Usual[0]);
          for (nLine = 1u; nLine <= nUpper; nLine = checked(nLine + 1u))
          {
            if (nLine == 2u)
            {
              // Element 2 is the location name, which is exported in its XTheName form, as
              // printed.
              XSharp.RT.Functions.AAdd(aRow, (__Usual)ZipCodes.Functions.XTheName((string)aTotals[checked((int)ddd) - 1, checked((int)nLine) - 1]));
            }
            else
            {
              XSharp.RT.Functions.AAdd(aRow, aTotals[checked((int)ddd) - 1, checked((int)nLine) - 1]);
            }
          }
          XSharp.RT.Functions.AAdd(aExport, (__Usual)aRow);
        }
      }
      if (lFedState)
      {
        // The closing row uses the report-wide counts and the running amount totals.
        XSharp.RT.Functions.AAdd(aExport, (__Usual)new XSharp.__Array(new __Usual[] { "", "", "Total", "", nTot, nStateAmt, nTotFed, nFedAmt }));
      }
      else
      {
        XSharp.RT.Functions.AAdd(aExport, (__Usual)new XSharp.__Array(new __Usual[] { "", "", "Total", "", nTot, nStateAmt }));
      }
      if (lYearTotal)
      {
        // Year totals are added only to the final "Total" row, after its fixed columns.
        nPos = XSharp.RT.Functions.ALen(aExport);
        for (int i = 1; i <= nYears; i++)
        {
          XSharp.RT.Functions.AAdd((XSharp.__Array)aExport[checked((int)nPos) - 1], aNumber[i - 1]);
        }
      }
      // Exp2CSV receives the header row first, then the data rows, then the totals row.
      Exp2CSV((__Usual)aExport, (__Usual)cFileName);
    }
    // The return value is the inherited lSomethingPrinted flag.
    return (__Usual)lSomethingPrinted;
  }

  /// <summary>
  /// Passes all arguments to the XPrintBase constructor. The report options and tables are set
  /// later by InitValues and InitFiles.
  /// </summary>
  [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "lBrowser" })]
  public ContLocPrint(params __Usual[] x) : base(x)
  {
	  // Replace null with an empty string, so the Empty checks in PrinterExpose treat a missing
	  // file name or location as "none".
	  this.cFileName = cFileName ?? "";
	  this.cLocation = cLocation ?? "";
  }

  /// <summary>
  /// Holds the values compared by the AScan code blocks. Changing NClient or cLocCode before a scan
  /// changes what that scan matches.
  /// </summary>
  private sealed class LookupKey
  {
    public uint NClient;
    public string cLocCode;

    /// <summary>
    /// True when element 3 of a row, the client number in aSorted rows, equals NClient.
    /// </summary>
    internal __Usual MatchesClient(__Usual x)
    {
      return (__Usual)(((IIndexer)x)[2] == (__Usual)NClient);
    }

    /// <summary>
    /// True when element 1, the location code, equals cLocCode.
    /// </summary>
    internal __Usual MatchesLocation(__Usual x)
    {
      return (__Usual)(((IIndexer)x)[0] == (__Usual)cLocCode);
    }

    /// <summary>
    /// The same test as MatchesClient. The all-locations scan uses it to find donor rows.
    /// </summary>
    internal __Usual MatchesClientEntry(__Usual x)
    {
      return (__Usual)(((IIndexer)x)[2] == (__Usual)NClient);
    }

    /// <summary>
    /// The same test as MatchesLocation. The detail print uses it with a code padded to 10
    /// characters.
    /// </summary>
    internal __Usual MatchesLocationEntry(__Usual x)
    {
      return (__Usual)(((IIndexer)x)[0] == (__Usual)cLocCode);
    }
  }

  /// <summary>
  /// Holds the two sort delegates and the single instance whose methods back them.
  /// </summary>
  [Serializable]
  private sealed class SortComparers
  {
    public static Combiner<__Usual, __Usual, __Usual> byNameComparer;
    public static Combiner<__Usual, __Usual, __Usual> byNameAndAmountComparer;

    public static readonly SortComparers Instance = new SortComparers();

    /// <summary>
    /// Acts as a less-than for ASort. It returns true when x's element 2 sorts before y's after
    /// both are upper-cased.
    /// </summary>
    internal __Usual CompareByName(__Usual x, __Usual y)
    {
      return (__Usual)(XSharp.RT.Functions.__StringCompare(XSharp.Core.Functions.Upper((string)((IIndexer)x)[1]), XSharp.Core.Functions.Upper((string)((IIndexer)y)[1])) < 0);
    }

    /// <summary>
    /// Compares element 2 followed by element 4, upper-cased. For aSorted rows that is the location
    /// name followed by the donor lookup, so donors sort by location first.
    /// </summary>
    internal __Usual CompareByNameAndAmount(__Usual x, __Usual y)
    {
      return (__Usual)(XSharp.RT.Functions.__StringCompare(XSharp.Core.Functions.Upper((string)(((IIndexer)x)[1] + ((IIndexer)x)[3])), XSharp.Core.Functions.Upper((string)(((IIndexer)y)[1] + ((IIndexer)y)[3]))) < 0);
    }
  }
}
