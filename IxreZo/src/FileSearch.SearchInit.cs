/*
 * Checks the search form, picks the file that will drive the search and its index order, and
 * builds the filter text for the master file. It works in a fixed order: it validates every tab,
 * reads the per-file search counts, and fills aSearch with one entry per searched file. Each entry
 * is a six-character record count followed by a file letter. The entries are sorted to choose
 * cFirst, and that letter decides which server gets a COUNTY, CODE or DATE order. Only when cFirst
 * is "M" or "T" is an xBase filter string put together and set on oIvMaster. The local helpers at
 * the end pass that string in and out of the Clipper-convention filter builders.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using static ZipCodes.Functions;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

public partial class FileSearch : XDataWindow
{

    /// <summary>
    /// Validates every criteria tab, works out which file leads the search and its index order,
    /// then builds and applies the master-file filter. Returns false when a tab fails validation,
    /// the user backs out of a prompt or the filter cannot be set, true otherwise.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual SearchInit(params __Usual[] x)
    {
        // Loop counter, used for the aSearch scan after master is dropped and for the five
        // user-defined field rows.
        byte y;
        // One entry per searched file: a six-character count (or six spaces) plus a letter such as
        // "M", "C", "E", "W", "G", "F" or "V". After sorting, character 7 of the first entry picks
        // cFirst.
        __Array aSearch;
        // Holds the nixie part of the filter while it is built. It is merged into cJunk on its own
        // or ORed with cFilter2.
        string cFilter1 = "";

        // Holds the no-mail part of the filter, kept apart so it can be ORed with cFilter1 when
        // the either-or box is checked.
        string cFilter2 = "";

        // The master-file filter expression, extended step by step and finally given to
        // oIvMaster.SetFilter.
        string cJunk = "";

        // The third tab's XValid1, OpenFiles and CounterInit run before any tab is validated.
        // Because of that, they run even when validation then fails and the method returns false.
        oTPTABMAIN3.XValid1();
        OpenFiles();
        this.CounterInit();
        // Tabs are checked one at a time in this fixed order. The first tab whose XValidFields is
        // false ends the method, so the tabs after it are not checked.
        if (!oTPTABMAIN1.XValidFields())
        {
            return false;
        }
        else if (!oTPTABMAIN2.XValidFields())
        {
            return false;
        }
        else if (!oTPTABMAIN3.XValidFields())
        {
            return false;
        }
        else if (!oTPTABMAIN4.XValidFields())
        {
            return false;
        }
        else if (!oTPTABGROUP.XValidFields())
        {
            return false;
        }
        else if (!oTPTABCONT1.XValidFields())
        {
            return false;
        }
        else if (!oTPTABCONT2.XValidFields())
        {
            return false;
        }
        else if (!oTPTABEXP1.XValidFields())
        {
            return false;
        }
        else if (!oTPTABEXP2.XValidFields())
        {
            return false;
        }
        else if (!oTPTABLIST.XValidFields())
        {
            return false;
        }
        else if (!oTPTABITEM.XValidFields())
        {
            return false;
        }
        else if (!oTPTABVOTER.XValidFields())
        {
            return false;
        }
        else if (!oTPTABWORK.XValidFields())
        {
            return false;
        }
        else if (!oTPTABSEARCH.XValidFields())
        {
            return false;
        }
        // SearchVarInit runs only after every tab has passed. The per-file counts and criteria
        // arrays read from here on are taken after that call.
        this.SearchVarInit();
        // Total number of files being searched, narrowed to a byte. For example, master plus donor
        // criteria give 1 + 1 = 2.
        nSearches = (byte)(nSMaster + nSGroup + nSExp + nSDonor + nSWorker + nSContact + nSList + nSItem + nSPTarget);
        // Starts empty on every call, so entries from an earlier search never carry over.
        aSearch = new __Array(new __Usual[0]);
        if ((nSearches == 0))
        {
            // With no criteria and the reprint box checked, the method returns true at once.
            // Ordering and filtering are skipped entirely.
            if ((IVarGet(__Usual.ToObject(oTPTABSEARCH.ReprintCBX), "Checked") == true))
            {
                return true;
            }
            // With no criteria, the user must confirm a search of the whole file. Answering no
            // returns false.
            if (!ZipCodes.Functions.YesNoBox("No parameters have been entered.  Does this mean that you wish to search your entire file?", "No Search Parameters"))
            {
                return false;
            }
            // When none of the five include boxes on the search tab is checked, detail output is
            // turned off.
            if ((IVarGet(__Usual.ToObject(oTPTABSEARCH.DonorInclCBX), "Checked") == false) && (IVarGet(__Usual.ToObject(oTPTABSEARCH.ExpdInclCBX), "Checked") == false) && (IVarGet(__Usual.ToObject(oTPTABSEARCH.WorkerInclCBX), "Checked") == false) && (IVarGet(__Usual.ToObject(oTPTABSEARCH.ContactInclCBX), "Checked") == false) && (IVarGet(__Usual.ToObject(oTPTABSEARCH.ListInclCBX), "Checked") == false))
            {
                IVarPut(__Usual.ToObject(oTPTABOUTPUT.DetailCBX), "Checked", false);
            }
            // With nothing searched, the master file leads. The block that picks cFirst from
            // aSearch needs nSearches > 0, so it leaves this value alone.
            cFirst = "M";
        }
        else
        {
            // Applies only with the multi-branch flag on, the all-committees box off, and criteria
            // on the master file alone.
            if (ZipCodes.Functions.GLOlMULTIBRN && (IVarGet(__Usual.ToObject(oTPTABMAIN1.AllCmteCBX), "Checked") == false) && (nSMaster == 1) && ((nSGroup + nSExp + nSDonor + nSWorker + nSContact + nSList + nSItem) == 0))
            {
                // Answering yes ticks all committees and sets lAllCmtes, then the search goes on.
                if ((ZipCodes.Functions.YesNoBox("This is a master file search only.  Do you wish to include all committees?\r\n\r\n" +
"(In other words: everything in the master file, regardless of origination.)", "All Committees?")))
                {
                    IVarPut(__Usual.ToObject(oTPTABMAIN1.AllCmteCBX), "Checked", true);
                    lAllCmtes = true;
                }
                else
                {
                    ((TabControl)oDCTabControl).SelectTab(FormFieldSymbols._tabmain3);
                    __InternalSend(oTPTABMAIN3.Cmte1SLE, "SetFocus");
                    return false;
                }
            }
            // Any search with criteria clears the reprint box.
            IVarPut(__Usual.ToObject(oTPTABSEARCH.ReprintCBX), "Checked", false);
        }
        if ((nSMaster == 1))
        {
            // Report output, or any text in the first precinct/county field, gives master a blank
            // count. Six spaces sort ahead of any right-aligned number, so master then comes
            // first.
            if (__StringEquals(cOutPut, "R") || !Empty(IVarGet(__Usual.ToObject(oTPTABMAIN2.PctCounty1SLE), "Buffer")))
            {
                AAdd(aSearch, Space(6) + "M");
            }
            else
            {
                // When donor, worker, contact, list or item criteria exist and any of the date,
                // code or county flags is already set, master adds no entry. These flags are read
                // here before this method assigns them further down.
                if (((nSDonor + nSWorker + nSContact + nSList + nSItem) > 0) && ((lByDate || lByCode || lByCounty)))
                {
                }
                else
                {
                    // Master's record count, padded to six characters. For example, 1200 records
                    // give "  1200M".
                    AAdd(aSearch, Str2((__Float)((DbServer)oIvMaster).LastRec, 6) + "M");
                }
            }
            // With a master-only search and no occupation or party text, detail output is cleared
            // under the same include-box rule used for the empty search.
            if ((nSearches == 1) && Empty(IVarGet(__Usual.ToObject(oTPTABMAIN1.Occu1SLE), "Buffer") + IVarGet(__Usual.ToObject(oTPTABMAIN1.Occu2SLE), "Buffer") + IVarGet(__Usual.ToObject(oTPTABMAIN1.Occu3SLE), "Buffer") + IVarGet(__Usual.ToObject(oTPTABMAIN1.Occu4SLE), "Buffer")) && Empty(IVarGet(__Usual.ToObject(oTPTABMAIN1.Party1SLE), "Buffer") + IVarGet(__Usual.ToObject(oTPTABMAIN1.Party2SLE), "Buffer")))
            {
                if ((IVarGet(__Usual.ToObject(oTPTABSEARCH.DonorInclCBX), "Checked") == false) && (IVarGet(__Usual.ToObject(oTPTABSEARCH.ExpdInclCBX), "Checked") == false) && (IVarGet(__Usual.ToObject(oTPTABSEARCH.WorkerInclCBX), "Checked") == false) && (IVarGet(__Usual.ToObject(oTPTABSEARCH.ContactInclCBX), "Checked") == false) && (IVarGet(__Usual.ToObject(oTPTABSEARCH.ListInclCBX), "Checked") == false))
                {
                    IVarPut(__Usual.ToObject(oTPTABOUTPUT.DetailCBX), "Checked", false);
                }
            }
        }
        // Whatever decides entry into this block, only the inner nSDonor == 1 case adds a "C"
        // entry or changes cumulative. Otherwise cumulative keeps its earlier value.
        if (!((nSDonor != 1) && !lDDonor) || (IVarGet(__Usual.ToObject(oTPTABMAIN1.DonorIncludeCBX), "Checked") == true))
        {
            if ((nSDonor == 1))
            {
                // Adds the donor file's record count with letter "C". For example, 850 records
                // give "   850C".
                AAdd(aSearch, Str2((__Float)((DbServer)oIvRopnKsh).LastRec, 6) + "C");
                // cumulative becomes true as soon as any one of these contribution-summary fields
                // on the second contribution tab has text. It becomes false only if all of them
                // are empty.
                if (!Empty(IVarGet(__Usual.ToObject(oTPTABCONT2.LastGLER), "Buffer")))
                {
                    cumulative = true;
                }
                else if (!Empty(IVarGet(__Usual.ToObject(oTPTABCONT2.HighGLER), "Buffer")))
                {
                    cumulative = true;
                }
                else if (!Empty(IVarGet(__Usual.ToObject(oTPTABCONT2.AvgMNGLER), "Buffer")))
                {
                    cumulative = true;
                }
                else if (!Empty(IVarGet(__Usual.ToObject(oTPTABCONT2.PeriodGLER), "Buffer")))
                {
                    cumulative = true;
                }
                else if (!Empty(IVarGet(__Usual.ToObject(oTPTABCONT2.SearchGLER), "Buffer")))
                {
                    cumulative = true;
                }
                else if (!Empty(IVarGet(__Usual.ToObject(oTPTABCONT2.SystemGLER), "Buffer")))
                {
                    cumulative = true;
                }
                else if (!Empty(IVarGet(__Usual.ToObject(oTPTABCONT2.YearGLER), "Buffer")))
                {
                    cumulative = true;
                }
                else if (!Empty(IVarGet(__Usual.ToObject(oTPTABCONT2.ElectionGLER), "Buffer")))
                {
                    cumulative = true;
                }
                else if (!Empty(IVarGet(__Usual.ToObject(oTPTABCONT2.LDateAfterSLE), "Buffer")))
                {
                    cumulative = true;
                }
                else if (!Empty(IVarGet(__Usual.ToObject(oTPTABCONT2.LDateBeforeSLE), "Buffer")))
                {
                    cumulative = true;
                }
                else if (!Empty(IVarGet(__Usual.ToObject(oTPTABCONT2.FDateAfterSLE), "Buffer")))
                {
                    cumulative = true;
                }
                else if (!Empty(IVarGet(__Usual.ToObject(oTPTABCONT2.FDateBeforeSLE), "Buffer")))
                {
                    cumulative = true;
                }
                else if (!Empty(IVarGet(__Usual.ToObject(oTPTABCONT2.FirstCode1SLE), "Buffer")))
                {
                    cumulative = true;
                }
                else if (!Empty(IVarGet(__Usual.ToObject(oTPTABCONT2.FirstCode2SLE), "Buffer")))
                {
                    cumulative = true;
                }
                else if (!Empty(IVarGet(__Usual.ToObject(oTPTABCONT2.LastCode1SLE), "Buffer")))
                {
                    cumulative = true;
                }
                else if (!Empty(IVarGet(__Usual.ToObject(oTPTABCONT2.LastCode2SLE), "Buffer")))
                {
                    cumulative = true;
                }
                else if (!Empty(IVarGet(__Usual.ToObject(oTPTABCONT2.Amt1GLER), "Buffer")))
                {
                    cumulative = true;
                }
                else if (!Empty(IVarGet(__Usual.ToObject(oTPTABCONT2.Amt2GLER), "Buffer")))
                {
                    cumulative = true;
                }
                else
                {
                    cumulative = false;
                }
            }
        }
        if ((nSExp == 1))
        {
            // The expense file's record count with letter "E". The E-suffixed entry is skipped
            // later when a new lead is chosen after master is dropped.
            AAdd(aSearch, Str2((__Float)((DbServer)ExpenseServer).LastRec, 6) + "E");
            // lECum follows the same rule as cumulative: true if any of these expense-summary
            // fields has text, false only if every one is blank.
            if (!Empty(IVarGet(__Usual.ToObject(oTPTABEXP2.LastGLER), "Buffer")))
            {
                lECum = true;
            }
            else if (!Empty(IVarGet(__Usual.ToObject(oTPTABEXP2.HighGLER), "Buffer")))
            {
                lECum = true;
            }
            else if (!Empty(IVarGet(__Usual.ToObject(oTPTABEXP2.PeriodGLER), "Buffer")))
            {
                lECum = true;
            }
            else if (!Empty(IVarGet(__Usual.ToObject(oTPTABEXP2.SearchGLER), "Buffer")))
            {
                lECum = true;
            }
            else if (!Empty(IVarGet(__Usual.ToObject(oTPTABEXP2.SystemGLER), "Buffer")))
            {
                lECum = true;
            }
            else if (!Empty(IVarGet(__Usual.ToObject(oTPTABEXP2.LDateSLE), "Buffer")))
            {
                lECum = true;
            }
            else if (!Empty(IVarGet(__Usual.ToObject(oTPTABEXP2.FDateSLE), "Buffer")))
            {
                lECum = true;
            }
            else
            {
                lECum = false;
            }
        }
        // The memo box stays as set only for output "P" with donor or expense criteria. In every
        // other case it is unchecked.
        if (((cOutPut != "P") || ((0 == (nSDonor + nSExp)))))
        {
            IVarPut(__Usual.ToObject(oTPTABSEARCH.MemoInclCBX), "Checked", false);
        }
        if ((nSPTarget == 1))
        {
            // This search uses the master letter with a blank count, so it sorts ahead of every
            // counted entry.
            AAdd(aSearch, Space(6) + "M");
        }
        if (((nSWorker == 1)) || (IVarGet(__Usual.ToObject(oTPTABMAIN1.WorkerIncludeCBX), "Checked") == true))
        {
            // The worker include box gets past the outer test, but only nSWorker == 1 adds the "W"
            // entry.
            if ((nSWorker == 1))
            {
                AAdd(aSearch, Str2((__Float)((DbServer)oIvWopnKsh).LastRec, 6) + "W");
            }
        }
        if ((nSList == 1))
        {
            AAdd(aSearch, Str2((__Float)((DbServer)DataFile).LastRec, 6) + "G");
        }
        if ((nSItem == 1))
        {
            AAdd(aSearch, Str2((__Float)((DbServer)oIvIopnKsh).LastRec, 6) + "F");
        }
        if ((nSContact == 1))
        {
            AAdd(aSearch, Str2((__Float)((DbServer)VoterServer).LastRec, 6) + "V");
        }
        if ((nSearches > 0))
        {
            // A group search always leads with "T". Next comes any notepad text, which makes "N"
            // the lead. Only without either is the lead taken from aSearch.
            if ((nSGroup == 1))
            {
                cFirst = "T";
            }
            else if (!Empty(IVarGet(__Usual.ToObject(oTPTABMAIN3.NotepadMLE), "Buffer")))
            {
                cFirst = "N";
            }
            else
            {
                // Sorting ascending by the padded count puts the smallest file first. For example,
                // "   850C" sorts before "  1200M", so cFirst becomes "C".
                ASort(aSearch, __Usual._NIL, __Usual._NIL, __Usual._NIL);
                // Position 7 is the letter right after the six-character count.
                cFirst = SubStr3((string)aSearch[0], 7, 1);
            }
        }
        // County ordering is used unless the notepad leads. It applies when county entries exist
        // with neither county exclude box checked, or when the first precinct/county field has
        // text.
        if ((cFirst != "N") && (((IVarGet(__Usual.ToObject(oTPTABMAIN2.CntyExcludeCBX), "Checked") == false) && (IVarGet(__Usual.ToObject(oTPTABMAIN2.CntyGrpExcludeCBX), "Checked") == false) && (ACount(aCounty) > 0)) || !Empty(IVarGet(__Usual.ToObject(oTPTABMAIN2.PctCounty1SLE), "Buffer"))))
        {
            lByCounty = true;
            // Master may be dropped only when more than one file is searched. The exception is a
            // two-file search in which one of them is the expense file.
            if ((nSearches > 1) && ((nSearches != 2) || !(nSExp == 1)))
            {
                // Master is dropped when the county is its only criterion. That means these text
                // fields are all blank and every listed master array, plus nEmplen, adds up to
                // zero.
                if ((nSMaster == 1) && Empty(IVarGet(__Usual.ToObject(oTPTABMAIN1.DOBGLER), "Buffer") + IVarGet(__Usual.ToObject(oTPTABMAIN2.MunTwp1SLE), "Buffer") + IVarGet(__Usual.ToObject(oTPTABMAIN2.Ward1SLE), "Buffer") + IVarGet(__Usual.ToObject(oTPTABMAIN2.TractSLE), "Buffer") + IVarGet(__Usual.ToObject(oTPTABMAIN1.SexSLE), "Buffer") + IVarGet(__Usual.ToObject(oTPTABMAIN2.CongSLE), "Buffer") + IVarGet(__Usual.ToObject(oTPTABMAIN2.SenateSLE), "Buffer") + IVarGet(__Usual.ToObject(oTPTABMAIN2.HouseSLE), "Buffer")) && ((ACount(aParty) + ACount(Occupations) + ACount(aBlock) + ACount(aCounty) + ACount(aClient) + ACount(aNoMail) + ACount(aNixie) + ACount(aElect) + ACount(aPollQ) + ACount(aRegDate) + ACount(aUpdate) + ACount(aEntryDate) + ACount(aFileNum) + nEmplen) == 0))
                {
                    nSMaster = 0;
                    if (__StringEquals(cFirst, "M"))
                    {
                        // When master led, the lead passes to the next entry not marked "E". For
                        // example, with "      M", "   300E", "   850C", the "E" entry is skipped
                        // and cFirst becomes "C". If only "E" entries follow, cFirst stays "M".
                        for (y = 2; y <= nSearches; y++)
                        {
                            if (SubStr3((string)aSearch[y - 1], 7, 1) != "E")
                            {
                                cFirst = SubStr3((string)aSearch[y - 1], 7, 1);
                                break;
                            }
                        }
                    }
                    // Keeps nSearches in step with nSMaster, which has just been set to zero.
                    nSearches = (byte)((nSearches - 1));
                }
            }
            // A master lead reads master in COUNTY order.
            if (__StringEquals(cFirst, "M"))
            {
                ((DbServer)oIvMaster).SetOrder("COUNTY");
            }
            else
            {
                // Otherwise the lead file gets COUNTY order and master is set to FILE order. A
                // lead letter with no branch here ("T" or "E") changes only master's order.
                if (__StringEquals(cFirst, "C"))
                {
                    ((DbServer)oIvRopnKsh).SetOrder("COUNTY");
                }
                else if ((__StringEquals(cFirst, "W")))
                {
                    ((DbServer)oIvWopnKsh).SetOrder("COUNTY");
                }
                else if ((__StringEquals(cFirst, "V")))
                {
                    ((DbServer)VoterServer).SetOrder("COUNTY");
                }
                else if ((__StringEquals(cFirst, "G")))
                {
                    ((DbServer)DataFile).SetOrder("COUNTY");
                }
                else if ((__StringEquals(cFirst, "F")))
                {
                    ((DbServer)oIvIopnKsh).SetOrder("COUNTY");
                }
                ((DbServer)oIvMaster).SetOrder("FILE");
            }
        }
        else
        {
            // Without county ordering, the lead file's order is chosen from its own criteria. Any
            // date criteria give DATE order and set lByDate. Otherwise CODE order is used only
            // when code or code-exclusion entries exist.
            if (__StringEquals(cFirst, "C"))
            {

                if (Empty(aCDate))
                {
                    // lByCode is assigned in each no-date branch, so it can become false here.
                    // lByDate is only ever set to true in this block.
                    lByCode = ((ACount(aCCode) + ACount(aCExcl)) > 0);
                    if (lByCode)
                    {
                        ((DbServer)oIvRopnKsh).SetOrder("CODE");
                    }
                }
                else
                {
                    lByDate = true;
                    ((DbServer)oIvRopnKsh).SetOrder("DATE");
                }
            }
            else if ((__StringEquals(cFirst, "E")))
            {
                if (Empty(aEDate))
                {
                    lByCode = ((ACount(aECode) + ACount(aEExcl)) > 0);
                    if (lByCode)
                    {
                        ((DbServer)ExpenseServer).SetOrder("CODE");
                    }
                }
                else
                {
                    lByDate = true;
                    ((DbServer)ExpenseServer).SetOrder("DATE");
                }
            }
            else if ((__StringEquals(cFirst, "W")))
            {
                if (Empty(aWDate))
                {
                    lByCode = ((ACount(aWCode) + ACount(aWExcl)) > 0);
                    if (lByCode)
                    {
                        ((DbServer)oIvWopnKsh).SetOrder("CODE");
                    }
                }
                else
                {
                    lByDate = true;
                    ((DbServer)oIvWopnKsh).SetOrder("DATE");
                }
            }
            else if ((__StringEquals(cFirst, "V")))
            {
                if (Empty(aVDate))
                {
                    lByCode = ((ACount(aVCode) + ACount(aVExcl)) > 0);
                    if (lByCode)
                    {
                        ((DbServer)VoterServer).SetOrder("CODE");
                    }
                }
                else
                {
                    lByDate = true;
                    ((DbServer)VoterServer).SetOrder("DATE");
                }
            }
            else if ((__StringEquals(cFirst, "G")))
            {
                if (Empty(aGDate))
                {
                    lByCode = ((ACount(aGCode) + ACount(aGExcl)) > 0);
                    if (lByCode)
                    {
                        ((DbServer)DataFile).SetOrder("CODE");
                    }
                }
                else
                {
                    lByDate = true;
                    ((DbServer)DataFile).SetOrder("DATE");
                }
            }
            else if ((__StringEquals(cFirst, "F")))
            {
                if (Empty(aFDate))
                {
                    lByCode = ((ACount(aFCode) + ACount(aFExcl)) > 0);
                    if (lByCode)
                    {
                        ((DbServer)oIvIopnKsh).SetOrder("CODE");
                    }
                }
                else
                {
                    lByDate = true;
                    ((DbServer)oIvIopnKsh).SetOrder("DATE");
                }
            }
        }
        // Both flags are reset on every call, before and whether or not a master filter is built.
        lESearchFilter = false;
        lQSearchFilter = false;
        // The string is built only when cFirst is "M" or "T". For any other lead, oIvMaster's
        // filter is not touched here.
        if (Instr(cFirst, "MT"))
        {
            // All three filter strings begin as empty strings for this build.
            cJunk = cFilter2 = cFilter1 = Space(0);
            // A key string of fewer than three characters keeps only records whose FKEY appears
            // inside that key string. The xBase $ operator tests whether the left side is
            // contained in the right.
            if (SLen(cKeyStr) < 3)
            {
                cJunk = "FKEY$\"" + cKeyStr + "\"";
            }
            if (IVarGet(__Usual.ToObject(oTPTABMAIN3.NMSelectAllCBX), "Checked") == true)
            {
                // Select-all for no-mail matches records whose fifth FOPTIONS character is "Y" or
                // "X". It takes precedence over the no-mail list.
                cFilter2 = "SubStr(FOPTIONS,5,1)$\"YX\"";
            }
            else if ((ACount(aNoMail) != 0))
            {
                cFilter2 = ApplySearchFilter(cFilter2, aNoMail, 5, "FOPTIONS", IVarGet(__Usual.ToObject(oTPTABMAIN3.NMExcludeCBX), "Checked"));
            }

            if (IVarGet(__Usual.ToObject(oTPTABMAIN3.NxSelectAllCBX), "Checked") == true)
            {
                // Select-all for nixie matches records with anything in the first five characters
                // of FMAIL. It takes precedence over the nixie list.
                cFilter1 = "!Empty(Substr(FMAIL,1,5))";
            }
            else if ((ACount(aNixie) != 0))
            {
                cFilter1 = ApplySearchFilter(cFilter1, aNixie, 5, "FMAIL", IVarGet(__Usual.ToObject(oTPTABMAIN3.NxExcludeCBX), "Checked"));
            }

            // With the either-or box checked, the no-mail and nixie tests are joined by OR. If
            // either of them is empty, the other is added alone.
            if (IVarGet(__Usual.ToObject(oTPTABMAIN3.NoMailORNixieCBX), "Checked") == true && !Empty(cFilter2) && !Empty(cFilter1))
            {
                cJunk = ApplyAddFilter(cJunk, cFilter2 + " .OR. " + cFilter1);
            }
            else
            {
                if (!Empty(cFilter2))
                {
                    cJunk = ApplyAddFilter(cJunk, cFilter2);
                }
                if (!Empty(cFilter1))
                {
                    cJunk = ApplyAddFilter(cJunk, cFilter1);
                }
            }
            if (nEmplen != 0)
            {
                // Employer entries are compared against the uppercased FCOMPANY, with the exclude
                // flag always false.
                cJunk = ApplySearchFilter(cJunk, aEmployer, 0, "Upper(FCOMPANY)", false);
            }
            if ((ACount(aCity) != 0))
            {
                // The city length comes from the current FCITY value of oIvMaster, so the
                // comparison uses that field's stored length.
                cJunk = ApplySearchFilter(cJunk, aCity, SLen((string)((DataServer)oIvMaster).FIELDGET(FormFieldSymbols._fcity)), "Upper(FCITY)", IVarGet(__Usual.ToObject(oTPTABMAIN1.CityExcludeCBX), "Checked"));
            }

            if ((ACount(Occupations) != 0))
            {
                cJunk = ApplySearchFilter(cJunk, Occupations, 10, "FOCC", IVarGet(__Usual.ToObject(oTPTABMAIN1.OccExcludeCBX), "Checked"));
            }

            if ((ACount(aParty) != 0))
            {
                cJunk = ApplySearchFilter(cJunk, aParty, 2, "FPARTY", IVarGet(__Usual.ToObject(oTPTABMAIN1.PartyExcludeCBX), "Checked"));
            }

            if (!Empty(DobOperator))
            {
                // The date-of-birth test passes both values and the chosen operator as the sixth
                // argument, in place of the "R" used by the date ranges.
                cJunk = ApplySearchFilter(cJunk, new __Array(new __Usual[] { DobValue1, DobValue2 }), 8, "FDOB", false, DobOperator);
            }

            if ((ACount(aRegDate) != 0))
            {
                cJunk = ApplySearchFilter(cJunk, aRegDate, 10, "FREGDATE", IVarGet(__Usual.ToObject(oTPTABMAIN4.RegDateExclCBX), "Checked"), "R");
            }

            if ((ACount(aEntryDate) != 0))
            {
                cJunk = ApplySearchFilter(cJunk, aEntryDate, 10, "FEDATE", IVarGet(__Usual.ToObject(oTPTABMAIN3.EntryDateExclCBX), "Checked"), "R");
            }

            if ((ACount(aUpdate) != 0))
            {
                // Both update-date boxes may apply at once. Each one adds its own test.
                if ((bool)IVarGet(__Usual.ToObject(oTPTABMAIN1.ActiveCodesCBX), "Checked"))
                {
                    cJunk = ApplySearchFilter(cJunk, aUpdate, 10, "FUPDATE", false, "R");
                }
                if ((bool)IVarGet(__Usual.ToObject(oTPTABMAIN1.TimeStampCBX), "Checked"))
                {
                    // The first two update dates become eight-character DToS strings (yyyymmdd).
                    // These are compared with the first eight characters of FDT.
                    cJunk = ApplySearchFilter(cJunk, new __Array(new __Usual[] { DToS((__Date)aUpdate[0]), DToS((__Date)aUpdate[1]) }), 8, "SUBSTR(FDT,1,8)", false, "R");
                }
            }
            if ((ACount(aFileNum) != 0))
            {
                cJunk = ApplySearchFilter(cJunk, aFileNum, 7, "FANO", IVarGet(__Usual.ToObject(oTPTABMAIN3.FileNumExclCBX), "Checked"), "R");
            }

            if ((ACount(aHouse) != 0))
            {
                cJunk = ApplySearchFilter(cJunk, aHouse, 3, "FHOUSE", IVarGet(__Usual.ToObject(oTPTABMAIN2.HouseExcludeCBX), "Checked"));
            }

            if ((ACount(aSenate) != 0))
            {
                cJunk = ApplySearchFilter(cJunk, aSenate, 2, "FSENATE", IVarGet(__Usual.ToObject(oTPTABMAIN2.SenateExcludeCBX), "Checked"));
            }

            if ((ACount(aCongress) != 0))
            {
                cJunk = ApplySearchFilter(cJunk, aCongress, 2, "FCONG", IVarGet(__Usual.ToObject(oTPTABMAIN2.CongExcludeCBX), "Checked"));
            }

            if (!Empty(cZip1 + cZip2))
            {
                // Both ZIP values are passed as a pair. The filter is added when at least one of
                // them has text.
                cJunk = ApplySearchFilter(cJunk, new __Array(new __Usual[] { cZip1, cZip2 }), 5, "FZIP", false, "R");
            }
            // "Y" adds a non-empty SSN test and "N" adds an empty SSN test.
            if (Instr(cSSNInclude, "YN"))
            {
                cJunk = ApplyAddFilter(cJunk, (__StringEquals(cSSNInclude, "Y")) ? ("!EMPTY(FSSN)") : ("EMPTY(FSSN)"));
            }
            if (!Empty(cLocation))
            {
                // A record matches the location on either FPLOC or FSLOC.
                cJunk = ApplyAddFilter(cJunk, ("FPLOC=\"" + cLocation + "\"  .OR. FSLOC=\"" + cLocation + "\""));
            }

            if (IVarGet(__Usual.ToObject(oTPTABSEARCH.AbsEarlyCBX), "Checked") == true)
            {
                // Keeps records whose first FVOTES character is blank.
                cJunk = ApplyAddFilter(cJunk, "EMPTY(SUBSTR(FVOTES,1,1))");
            }

            // "Pure R" means FVOTES contains "R" and no "D". The exclude box wraps that test in a
            // negation.
            if (IVarGet(__Usual.ToObject(oTPTABMAIN4.PureRCBX), "Checked") == true)
            {
                if (IVarGet(__Usual.ToObject(oTPTABMAIN4.PureRExcludeCBX), "Checked") == true)
                {
                    cJunk = ApplyAddFilter(cJunk, "!(\"R\"$FVOTES .AND. !\"D\"$FVOTES)");
                }
                else
                {
                    cJunk = ApplyAddFilter(cJunk, "\"R\"$FVOTES .AND. !\"D\"$FVOTES");
                }
            }
            // When pure R is also checked, the pure-D test is joined with ApplyOrFilter instead of
            // ApplyAddFilter. Each pure-D test has its own exclude negation.
            if (IVarGet(__Usual.ToObject(oTPTABMAIN4.PureDCBX), "Checked") == true)
            {
                if (IVarGet(__Usual.ToObject(oTPTABMAIN4.PureRCBX), "Checked") == true)
                {
                    if (IVarGet(__Usual.ToObject(oTPTABMAIN4.PureDExcludeCBX), "Checked") == true)
                    {
                        cJunk = ApplyOrFilter(cJunk, "!(\"D\"$FVOTES .AND. !\"R\"$FVOTES)");
                    }
                    else
                    {
                        cJunk = ApplyOrFilter(cJunk, "\"D\"$FVOTES .AND. !\"R\"$FVOTES");
                    }
                }
                else if (IVarGet(__Usual.ToObject(oTPTABMAIN4.PureDExcludeCBX), "Checked") == true)
                {
                    cJunk = ApplyAddFilter(cJunk, "!(\"D\"$FVOTES .AND. !\"R\"$FVOTES)");
                }
                else
                {
                    cJunk = ApplyAddFilter(cJunk, "\"D\"$FVOTES .AND. !\"R\"$FVOTES");
                }

            }

            // Each member code joins by OR. The code must equal FUDEF1 after padding to the width
            // in GLOaPUDEF[0,3], and FUDEF5 must be on or after the paired date, rebuilt by CTOD
            // from its DToC text.
            if (!Empty(IVarGet(__Usual.ToObject(oTPTABMAIN3.MemberCode1SLE), "Buffer")))
            {
                cJunk = ApplyOrFilter(cJunk, "FUDEF1=\"" + PadR(IVarGet(__Usual.ToObject(oTPTABMAIN3.MemberCode1SLE), "Buffer"), (int)ZipCodes.Functions.GLOaPUDEF[0, 3], " ") + "\" .AND. FUDEF5>=CTOD(\"" + DToC((__Date)IVarGet(__Usual.ToObject(oTPTABMAIN3.MemberDate1SLE), "Buffer")) + "\")");

            }
            if (!Empty(IVarGet(__Usual.ToObject(oTPTABMAIN3.MemberCode2SLE), "Buffer")))
            {
                cJunk = ApplyOrFilter(cJunk, "FUDEF1=\"" + PadR(IVarGet(__Usual.ToObject(oTPTABMAIN3.MemberCode2SLE), "Buffer"), (int)ZipCodes.Functions.GLOaPUDEF[0, 3], " ") + "\" .AND. FUDEF5>=CTOD(\"" + DToC((__Date)IVarGet(__Usual.ToObject(oTPTABMAIN3.MemberDate2SLE), "Buffer")) + "\")");
            }

            if (!Empty(IVarGet(__Usual.ToObject(oTPTABMAIN3.MemberCode3SLE), "Buffer")))
            {
                cJunk = ApplyOrFilter(cJunk, "FUDEF1=\"" + PadR(IVarGet(__Usual.ToObject(oTPTABMAIN3.MemberCode3SLE), "Buffer"), (int)ZipCodes.Functions.GLOaPUDEF[0, 3], " ") + "\" .AND. FUDEF5>=CTOD(\"" + DToC((__Date)IVarGet(__Usual.ToObject(oTPTABMAIN3.MemberDate3SLE), "Buffer")) + "\")");

            }

            if (!Empty(IVarGet(__Usual.ToObject(oTPTABMAIN3.MemberCode4SLE), "Buffer")))
            {
                cJunk = ApplyOrFilter(cJunk, "FUDEF1=\"" + PadR(IVarGet(__Usual.ToObject(oTPTABMAIN3.MemberCode4SLE), "Buffer"), (int)ZipCodes.Functions.GLOaPUDEF[0, 3], " ") + "\" .AND. FUDEF5>=CTOD(\"" + DToC((__Date)IVarGet(__Usual.ToObject(oTPTABMAIN3.MemberDate4SLE), "Buffer")) + "\")");

            }
            // Goes through the five rows of Pudef, which are zero-based here. A row adds a filter
            // on FUDEF1 to FUDEF5 only when its second column equals 1 and its first column is not
            // "C".
            for (y = 1; y <= 5; y++)
            {
                if (__Usual.__InexactEquals(((__Array)oTPTABMAIN3.Pudef)[y - 1, 1], 1) && __Usual.__InexactNotEquals(((__Array)oTPTABMAIN3.Pudef)[y - 1, 0], "C"))
                {
                    // Columns 2 and 3 give the two values, GLOaPUDEF gives the width, and column 4
                    // is passed through as the sixth argument.
                    cJunk = ApplySearchFilter(cJunk, new __Array(new __Usual[] { ((__Array)oTPTABMAIN3.Pudef)[y - 1, 2], ((__Array)oTPTABMAIN3.Pudef)[y - 1, 3] }), ZipCodes.Functions.GLOaPUDEF[y - 1, 3], "FUDEF" + Str2((__Float)y, 1), false, ((__Array)oTPTABMAIN3.Pudef)[y - 1, 4]);
                }
            }
            if ((ACount(aUdef1) != 0))
            {
                // Each list is compared against the uppercased first N characters of its field,
                // where N comes from GLOaPUDEF. For example, a width of 10 yields
                // "UPPER(SUBSTR(FUDEF1,1,10) )", because Str2 gives " 10" and LTrim strips the
                // space.
                cJunk = ApplySearchFilter(cJunk, aUdef1, ZipCodes.Functions.GLOaPUDEF[0, 3], "UPPER(SUBSTR(FUDEF1,1," + LTrim(Str2((__Float)ZipCodes.Functions.GLOaPUDEF[0, 3], 3)) + ") )", false);
            }
            if ((ACount(aUdef2) != 0))
            {
                cJunk = ApplySearchFilter(cJunk, aUdef2, ZipCodes.Functions.GLOaPUDEF[1, 3], "UPPER(SUBSTR(FUDEF2,1," + LTrim(Str2((__Float)ZipCodes.Functions.GLOaPUDEF[1, 3], 3)) + ") )", false);
            }
            if ((ACount(aUdef3) != 0))
            {
                cJunk = ApplySearchFilter(cJunk, aUdef3, ZipCodes.Functions.GLOaPUDEF[2, 3], "UPPER(SUBSTR(FUDEF3,1," + LTrim(Str2((__Float)ZipCodes.Functions.GLOaPUDEF[2, 3], 3)) + ") )", false);
            }
            if ((ACount(aUdef4) != 0))
            {
                cJunk = ApplySearchFilter(cJunk, aUdef4, ZipCodes.Functions.GLOaPUDEF[3, 3], "UPPER(SUBSTR(FUDEF4,1," + LTrim(Str2((__Float)ZipCodes.Functions.GLOaPUDEF[3, 3], 3)) + ") )", false);
            }
            if ((ACount(aUdef5) != 0))
            {
                cJunk = ApplySearchFilter(cJunk, aUdef5, ZipCodes.Functions.GLOaPUDEF[4, 3], "UPPER(SUBSTR(FUDEF5,1," + LTrim(Str2((__Float)ZipCodes.Functions.GLOaPUDEF[4, 3], 3)) + ") )", false);
            }
            if (!Empty(aElect))
            {
                // Election entries ("E") and poll-question entries ("Q") each pass their own
                // required match count.
                cJunk = ApplyElecPollFilter(cJunk, "E", aElect, nVMatches);
            }

            if (!Empty(aPollQ))
            {
                cJunk = ApplyElecPollFilter(cJunk, "Q", aPollQ, nPMatches);
            }
            // Shows the finished filter text, but only when the operator name equals this one
            // value.
            if ((__StringEquals(ZipCodes.Functions.GLOcOPERATOR, "DEV.OPERATOR")))
            {
                ZipCodes.Functions.MsgBox(cJunk, "cfilter -- pops up on DEV.OPERATOR only");
            }

            // The existing filter is cleared before the new one is set. On success the master file
            // is moved to the top; on failure the filter text is shown and the method returns
            // false, so no search runs over the unfiltered file.
            if (!Empty(cJunk))
            {
                ((DbServer)oIvMaster).SetFilter();
                if ((bool)((DbServer)oIvMaster).SetFilter(__Usual._NIL, cJunk))
                {
                    ((DbServer)oIvMaster).GoTop();
                }
                else
                {
                    ZipCodes.Functions.MsgBox(cJunk, "FILTERING FAILED");
                    return false;
                }
            }
        }
        // Also reached when the lead is not "M" or "T", or when no filter text was built. In those
        // cases oIvMaster's filter is left as it was.
        return true;

        // Builds a Clipper-style argument array with the current filter in slot 0 and the caller's
        // arguments after it, in order.
        __Usual[] FilterArguments(string filter, __Usual[] arguments)
        {
            __Usual[] call = new __Usual[arguments.Length + 1];
            call[0] = ((__Usual)((__Usual)filter));
            arguments.CopyTo(call, 1);
            return call;
        }

        // The filter builders receive the whole array. The new filter text is read back from slot
        // 0 after the call, which carries back a change the builder made to its first parameter.
        string ApplySearchFilter(string filter, params __Usual[] arguments)
        {
            __Usual[] call = FilterArguments(filter, arguments);
            SearchFilter(call);
            return (string)call[0];
        }

        // Same round trip as ApplySearchFilter, for AddFilter.
        string ApplyAddFilter(string filter, params __Usual[] arguments)
        {
            __Usual[] call = FilterArguments(filter, arguments);
            AddFilter(call);
            return (string)call[0];
        }

        // Same round trip for OrFilter. The member-code and combined pure-D tests use it.
        string ApplyOrFilter(string filter, params __Usual[] arguments)
        {
            __Usual[] call = FilterArguments(filter, arguments);
            OrFilter(call);
            return (string)call[0];
        }

        // Same round trip for ElecPollFilter. It takes the "E" or "Q" type, the entry array and
        // the match count after the filter.
        string ApplyElecPollFilter(string filter, params __Usual[] arguments)
        {
            __Usual[] call = FilterArguments(filter, arguments);
            ElecPollFilter(call);
            return (string)call[0];
        }
    }
}
