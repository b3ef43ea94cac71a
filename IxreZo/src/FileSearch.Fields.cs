        /*
         * Declares the state of a search window built on XDataWindow, along with the small members
         * that expose that state. The visible part is a tab control with fifteen tab pages, a
         * block of text labels, a progress bar and two push buttons. Twenty-two XUseFile fields
         * hold data files, and many arrays, flags, strings and counters hold search criteria and
         * tallies. Private getters wrap the files, the tabs and some strings and flags as __Usual
         * values, and byte-backed public properties let other code read and write small numeric
         * settings. EnableDisableControls switches the window between its idle and running
         * layouts, and FillControls loads one stored record from oIvRptKsh into the tab pages.
         */
        using XSharp;



public partial class FileSearch : XDataWindow
{

    /// <summary>
    /// The window's tab control. GetTabControl hands it out wrapped in a __Usual, so callers get
    /// this same reference rather than a new control.
    /// </summary>
    protected XTabControl oDCTabControl;
        /// <summary>
        /// Tab page fields. EnableDisableControls passes its state to ten of them: MAIN1 to MAIN3,
        /// CONT1, CONT2, EXP1, EXP2, LIST, VOTER and WORK. FillControls fills fourteen of them,
        /// every one except oTPTABITEM. Adding a page means updating both methods if it should
        /// follow the window state or load saved settings.
        /// </summary>
        protected TabMain1 oTPTABMAIN1;
        protected TabMain2 oTPTABMAIN2;
        protected TabMain3 oTPTABMAIN3;
        protected TabMain4 oTPTABMAIN4;
        protected TabGroup oTPTABGROUP;
        protected TabCont1 oTPTABCONT1;
        protected TabCont2 oTPTABCONT2;
        protected TabExp1 oTPTABEXP1;
        protected TabExp2 oTPTABEXP2;
        protected TabWork oTPTABWORK;
        protected TabVoter oTPTABVOTER;
        protected TabList oTPTABLIST;
        protected IxreZo.TabItem oTPTABITEM;
        protected IxreZo.TabSearch oTPTABSEARCH;
        protected TabOutput oTPTABOUTPUT;
        /// <summary>
        /// These labels and the ones down to oDCFxVFound, plus oDCFxSelected and oDCFxSFound, are
        /// hidden when EnableDisableControls gets 1 and shown for any other value. They are visible
        /// only in the running layout.
        /// </summary>
        protected XFixedText oDCCheckedFx;
        protected XFixedText oDCFoundFx;
        protected XPushButtonBold oCCPBSearch;
        protected XFixedText oDCIndFx;
        protected XFixedText oDCFxICheck;
        protected XFixedText oDCFxIFound;
        protected XFixedText oDCPACFx;
        protected XFixedText oDCFxPCheck;
        protected XFixedText oDCFxPFound;
        protected XFixedText oDCVendorFx;
        protected XFixedText oDCFxMCheck;
        protected XFixedText oDCFxMFound;
        protected XFixedText oDCContFx;
        protected XFixedText oDCFxCCheck;
        protected XFixedText oDCFxCFound;
        protected XFixedText oDCExpFx;
        protected XFixedText oDCFxECheck;
        protected XFixedText oDCFxEFound;
        protected XFixedText oDCListFx;
        protected XFixedText oDCFxGCheck;
        protected XFixedText oDCFxGFound;
        protected XFixedText oDCWorkerFx;
        protected XFixedText oDCFxWCheck;
        protected XFixedText oDCFxWFound;
        protected XFixedText oDCVoterFx;
        protected XFixedText oDCFxVCheck;
        protected XFixedText oDCFxVFound;
        /// <summary>
        /// EnableDisableControls neither shows nor hides these three labels, so switching layouts
        /// leaves their visibility as it was.
        /// </summary>
        protected XFixedText oDCItemFx;
        protected XFixedText oDCFxFCheck;
        protected XFixedText oDCFxFFound;
        protected XFixedText oDCFxSelected;
        protected XFixedText oDCFxSFound;
        /// <summary>
        /// Help text, shown in the idle layout and hidden in the running one. GetHelpText returns
        /// this control wrapped as a __Usual.
        /// </summary>
        protected XHelpText oDCFxHelp;
        /// <summary>
        /// A single button serves both states: EnableDisableControls changes its caption to "Close"
        /// when idle and to "Stop Search" when running, instead of swapping in a second button.
        /// </summary>
        protected XPushButtonBold oCCPBCancelAbort;
        /// <summary>
        /// The progress bar and the progress text below it appear only in the running layout, and
        /// nParAct 1 hides them again.
        /// </summary>
        protected XProgressBar oDCPrintBar;
        protected XHelpText oDCFxProgress;

        /// <summary>
        /// Data files used by the search. Many of them are handed out through private Get...File
        /// methods, each wrapped as a __Usual holding the current reference.
        /// </summary>
        private XUseFile oIvMaster;

        private XUseFile oIvMastr2;

        private XUseFile oIvMasSup;

        private XUseFile oIvLogHis;

        private XUseFile oIvComKsh;

        private XUseFile oIvCPGKsh;

        private XUseFile oIvPctKsh;

        private XUseFile oIvGroup;

        private XUseFile oIvNoteKsh;

        private XUseFile oIvRopnKsh;

        /// <summary>
        /// ExpenseServer, DataFile and VoterServer are returned by GetEopnKshFile, GetGopnKshFile
        /// and GetVopnKshFile, whose names do not match these field names. Anyone renaming these
        /// fields has to find those getters by their bodies.
        /// </summary>
        private XUseFile ExpenseServer;

        private XUseFile oIvWopnKsh;

        private XUseFile VoterServer;

        private XUseFile DataFile;

        private XUseFile oIvIopnKsh;

        private XUseFile oIvLinkKsh;

        /// <summary>
        /// FillControls seeks a key in this file and then reads its current record. A successful
        /// call leaves the file positioned on that record, and any other reader of this file sees
        /// the moved position.
        /// </summary>
        private XUseFile oIvRptKsh;

        private XUseFile oIvNofxxx;

        private XUseFile oIvSeaxxx;

        private XUseFile uspsFile;

        private XUseFile oIvParxxx;

        private XUseFile browseFile;

        private uint nClient;

        private string cKeyStr;

        private string cSIndex;

        private string cCombo;

        private string cCombSeq;

        private string cFirst;

        private string cPState;

        private bool lAlreadyF;

        private bool lByCode;

        private bool lByDate;

        private bool lByCounty;

        private bool lFederal;

        private bool lAllDonor;

        private bool lAllWorker;

        private bool lAllContact;

        private bool lAllList;

        private bool lAllItem;

        private bool lAllCmtes;

        private bool lCandidate;

        private bool lCheckTheKey;

        private bool lOccMissingCode;

        private bool lESearchFilter;

        private bool lQSearchFilter;

        private XMergeFileRec oMerge;

        private string cAbsReturn;

        private string cEarlyVote;

        private int nElectLen;

        private XSharp.__Array aElectCode;

        private int nIFound;

        private int nMFound;

        private int nPFound;

        private int nCFound;

        private int nEFound;

        private int nWFound;

        private int nVFound;

        private int nGFound;

        private int nFFound;

        private int nICheck;

        private int nMCheck;

        private int nPCheck;

        private int nCCheck;

        private int nECheck;

        private int nWCheck;

        private int nVCheck;

        private int nGCheck;

        private int nFCheck;

        private int nSCounter;

        private int nSDeleted;

        /// <summary>
        /// These byte fields back the public properties sGroup, sMaster, sExp, sDonor, sWorker,
        /// sContact, sList, sItem and sPTarget. Each holds 0 to 255, and every write through a
        /// property goes through a (byte) cast.
        /// </summary>
        private byte nSGroup;

        private byte nSMaster;

        private byte nSExp;

        private byte nSDonor;

        private byte nSWorker;

        private byte nSContact;

        private byte nSList;

        private byte nSItem;

        private byte nSPTarget;

        private byte nSearches;

        private string cOutPut;

        private bool lReprint;

        private XSharp.__Array aTPhone;

        private XSharp.__Array aPPhone;

        private string gZip;

        private string cZip1;

        private string cZip2;

        private string DobOperator;

        private string DobValue1;

        private string DobValue2;

        private bool lBYear;

        private bool lBYearMonth;

        private bool lBYearMonthDay;

        private bool lBMonth;

        private bool lBMonthDay;

        private string cDonors;

        private string cWorkers;

        private string cContacts;

        private string cLists;

        private string cItems;

        private string cEmailInclude;

        private string cFaxInclude;

        private string cSSNInclude;

        private string cPhoneInclude;

        private string cLocation;

        private XSharp.__Array aCity;

        private XSharp.__Array aEmployer;

        private XSharp.__Array Occupations;

        private XSharp.__Array aState;

        private XSharp.__Array aParty;

        private XSharp.__Array aCounty;

        private XSharp.__Array aBlock;

        private XSharp.__Array aStreet;

        private XSharp.__Array aCongress;

        private XSharp.__Array aSenate;

        private XSharp.__Array aHouse;

        private XSharp.__Array aClient;

        private XSharp.__Array aNotes;

        private XSharp.__Array aWarnings;

        private XSharp.__Array aRegDate;

        private XSharp.__Array aEntryDate;

        private XSharp.__Array aUpdate;

        private XSharp.__Array aFileNum;

        private XSharp.__Array aNoMail;

        private XSharp.__Array aNixie;

        private XSharp.__Array aBrnSelect;

        private XSharp.__Array aElect;

        private XSharp.__Array aPollQ;

        private uint nVMatches;

        private uint nPMatches;

        private uint nEmplen;

        private string cCountyPct;

        private string cMuntwp;

        private string cWard;

        private string cPrecinct;

        private uint nCaptain;

        private XSharp.__Array aUdef1;

        private XSharp.__Array aUdef2;

        private XSharp.__Array aUdef3;

        private XSharp.__Array aUdef4;

        private XSharp.__Array aUdef5;

        private XSharp.__Array aCCode;

        private XSharp.__Array aCSkip;

        private XSharp.__Array aCExcl;

        private XSharp.__Array aCDate;

        private XSharp.__Array aCMailDate;

        private XSharp.__Array aCEntryDT;

        private XSharp.__Array aPDate1;

        private XSharp.__Array aPDate2;

        private XSharp.__Array aLCode;

        private XSharp.__Array aCAcct;

        private XSharp.__Array categoryList;

        private XSharp.__Array aCCatSkip;

        private XSharp.__Array aCCatExcl;

        private XSharp.__Array pgyrList;

        private XSharp.__Array pgyrSkipList;

        private XSharp.__Array aCPGYRExcl;

        private XSharp.__Array aCForm;

        private XSharp.__Array aCType;

        /// <summary>
        /// C# is case-sensitive, so cumulative and the Cumulative field declared further down are
        /// two separate flags. Setting one leaves the other unchanged.
        /// </summary>
        private bool cumulative;

        private bool lDDonor;

        private bool lRelated;

        private bool lCMatchAll;

        private XSharp.__Array aCMatchAll;

        private bool lFirstCodes;

        private bool lLastCodes;

        private XSharp.__Array aCFirst;

        private XSharp.__Array aCLast;

        private XSharp.__Array aECode;

        private XSharp.__Array aESkip;

        private XSharp.__Array aEExcl;

        private XSharp.__Array aEDate;

        private XSharp.__Array aEAcct;

        private XSharp.__Array aEvent;

        private XSharp.__Array aEventSkip;

        private XSharp.__Array aEventExcl;

        private XSharp.__Array aECat;

        private XSharp.__Array aECatSkip;

        private XSharp.__Array aECatExcl;

        private XSharp.__Array aEPGYR;

        private XSharp.__Array aEPGYRSkip;

        private XSharp.__Array aEPGYRExcl;

        private bool lECum;

        private XSharp.__Array aEForm;

        private XSharp.__Array aEType;

        private bool lDExp;

        private bool lEMatchAll;

        private XSharp.__Array aEMatchAll;

        private bool lPoliticalExp;

        private bool lCandExp;

        private XSharp.__Array aGroup;

        private XSharp.__Array aTDate;

        private bool lDGroup;

        private bool lTMatchAll;

        private XSharp.__Array aTMatchAll;

        private XSharp.__Array aCodeList;

        private XSharp.__Array aGCode;

        private XSharp.__Array aGSkip;

        private XSharp.__Array aGExcl;

        private XSharp.__Array aGDate;

        private XSharp.__Array aGMailDate;

        private XSharp.__Array aGEntryDT;

        private bool lDList;

        private bool lGMatchAll;

        private XSharp.__Array aGMatchAll;

        private bool Cumulative;

        private XSharp.__Array aFCode;

        private XSharp.__Array aFSkip;

        private XSharp.__Array aFExcl;

        private XSharp.__Array aFDate;

        private XSharp.__Array aFEntryDT;

        private bool lDItem;

        private bool lFMatchAll;

        private XSharp.__Array aFMatchAll;

        private bool lFCum;

        private XSharp.__Array aVCode;

        private XSharp.__Array aVSkip;

        private XSharp.__Array aVExcl;

        private XSharp.__Array aVDate;

        private XSharp.__Array aVMailDate;

        private XSharp.__Array aVEntryDT;

        private bool lDContact;

        private bool lVMatchAll;

        private XSharp.__Array aVMatchAll;

        private bool lVCum;

        private XSharp.__Array aWCode;

        private XSharp.__Array aWSkip;

        private XSharp.__Array aWExcl;

        private XSharp.__Array aWDate;

        private XSharp.__Array aWMailDate;

        private XSharp.__Array aWEntryDT;

        private bool lDWorker;

        private bool lWMatchAll;

        private XSharp.__Array aWMatchAll;

        private bool lWCum;

        /// <summary>
        /// Every field from here down to FilterList is static. Its single value is shared by all
        /// FileSearch instances, so two search windows open at once read and overwrite the same
        /// counters, amounts, dates and flags.
        /// </summary>
        internal static uint CurrentCount;

        internal static bool IsSearchActive;

        internal static uint ScanLimit;

        internal static XSharp.__Float AmountOne;

        internal static XSharp.__Float AmountTwo;

        internal static XSharp.__Float AmountThree;

        internal static XSharp.__Float AmountFour;

        internal static XSharp.__Float AmountFive;

        internal static XSharp.__Float AmountSix;

        internal static XSharp.__Float AmountSeven;

        internal static XSharp.__Float AmountEight;

        internal static XSharp.__Float AmountNine;

        internal static XSharp.__Date StartDate;

        internal static XSharp.__Date EndDate;

        /// <summary>
        /// These static __Array fields are shared references. Adding elements through one window
        /// changes what every other window sees, while assigning a new array replaces it for all of
        /// them.
        /// </summary>
        internal static XSharp.__Array SearchResults;

        internal static XSharp.__Array SelectedRecords;

        internal static XSharp.__Array ReportRows;

        internal static uint RecordCount;

        internal static uint PageCount;

        internal static uint LineCount;

        internal static bool IsPrinting;

        internal static uint ItemCount;

        internal static uint ErrorCount;

        internal static uint SkipCount;

        internal static uint ExportCount;

        internal static bool IsExporting;

        internal static bool CandidateMatched;

        internal static bool IsDirty;

        internal static uint ResultLimit;

        internal static XSharp.__Date FromDate;

        internal static XSharp.__Date ToDate;

        internal static bool IsFiltered;

        internal static XSharp.__Array FilterList;

        /// <summary>
        /// Like the other value getters here, it converts the field to a __Usual at call time.
        /// Callers get the value as it stands at that moment and are not notified of later changes.
        /// </summary>
        private XSharp.__Usual GetAbsReturn()
        {
            return cAbsReturn;
        }

        private XSharp.__Usual GetAllCommittees()
        {
            return lAllCmtes;
        }

        private XSharp.__Usual GetAllContacts()
        {
            return lAllContact;
        }

        private XSharp.__Usual GetAllDonors()
        {
            return lAllDonor;
        }

        private XSharp.__Usual GetAllItems()
        {
            return lAllItem;
        }

        private XSharp.__Usual GetAllLists()
        {
            return lAllList;
        }

        private XSharp.__Usual GetAllWorkers()
        {
            return lAllWorker;
        }

        private XSharp.__Usual GetByCode()
        {
            return lByCode;
        }

        private XSharp.__Usual GetByCounty()
        {
            return lByCounty;
        }

        private XSharp.__Usual GetByDate()
        {
            return lByDate;
        }

        private XSharp.__Usual GetCombSequence()
        {
            return cCombSeq;
        }

        private XSharp.__Usual GetEarlyVote()
        {
            return cEarlyVote;
        }

        private XSharp.__Usual GetFirst()
        {
            return cFirst;
        }

        /// <summary>
        /// Uses __Usual.FromObject to box the control reference. The caller gets the same object
        /// the window holds, so calling Show or Hide on the result affects this window's own help
        /// text.
        /// </summary>
        private XSharp.__Usual GetHelpText()
        {
            return __Usual.FromObject(oDCFxHelp);
        }

        /// <summary>
        /// The file getters follow the same pattern: each wraps the current XUseFile reference.
        /// Moving the record pointer through the returned value moves it for this window too.
        /// </summary>
        private XSharp.__Usual GetComKshFile()
        {
            return __Usual.FromObject(oIvComKsh);
        }

        private XSharp.__Usual GetCpgKshFile()
        {
            return __Usual.FromObject(oIvCPGKsh);
        }

        /// <summary>
        /// Returns ExpenseServer even though the method is named for a different file.
        /// GetGopnKshFile returns DataFile and GetVopnKshFile returns VoterServer in the same way.
        /// </summary>
        private XSharp.__Usual GetEopnKshFile()
        {
            return __Usual.FromObject(ExpenseServer);
        }

        private XSharp.__Usual GetGopnKshFile()
        {
            return __Usual.FromObject(DataFile);
        }

        private XSharp.__Usual GetGroupFile()
        {
            return __Usual.FromObject(oIvGroup);
        }

        private XSharp.__Usual GetIopnKshFile()
        {
            return __Usual.FromObject(oIvIopnKsh);
        }

        private XSharp.__Usual GetLinkKshFile()
        {
            return __Usual.FromObject(oIvLinkKsh);
        }

        private XSharp.__Usual GetLogHisFile()
        {
            return __Usual.FromObject(oIvLogHis);
        }

        private XSharp.__Usual GetMasSupFile()
        {
            return __Usual.FromObject(oIvMasSup);
        }

        private XSharp.__Usual GetMasterFile()
        {
            return __Usual.FromObject(oIvMaster);
        }

        private XSharp.__Usual GetMastr2File()
        {
            return __Usual.FromObject(oIvMastr2);
        }

        private XSharp.__Usual GetNoteKshFile()
        {
            return __Usual.FromObject(oIvNoteKsh);
        }

        private XSharp.__Usual GetPctKshFile()
        {
            return __Usual.FromObject(oIvPctKsh);
        }

        private XSharp.__Usual GetRopnKshFile()
        {
            return __Usual.FromObject(oIvRopnKsh);
        }

        private XSharp.__Usual GetRptKshFile()
        {
            return __Usual.FromObject(oIvRptKsh);
        }

        private XSharp.__Usual GetSeaFile()
        {
            return __Usual.FromObject(oIvSeaxxx);
        }

        private XSharp.__Usual GetVopnKshFile()
        {
            return __Usual.FromObject(VoterServer);
        }

        private XSharp.__Usual GetWopnKshFile()
        {
            return __Usual.FromObject(oIvWopnKsh);
        }

        private XSharp.__Usual GetKeyStr()
        {
            return cKeyStr;
        }

        private XSharp.__Usual GetPState()
        {
            return cPState;
        }

        /// <summary>
        /// Public, virtual property over nSContact. The getter widens the byte into a __Usual, and
        /// the setter converts whatever __Usual it gets to a byte. The other s... properties below
        /// work the same way on their own fields.
        /// </summary>
        public virtual XSharp.__Usual sContact
        {
            get
            {
                return nSContact;
            }

            set
            {
                // The explicit (byte) conversion of the incoming __Usual decides what is stored. A
                // value that cannot convert to a byte fails here rather than reaching the field.
                nSContact = (byte)value;
            }
        }

        public virtual XSharp.__Usual sDonor
        {
            get
            {
                return nSDonor;
            }

            set
            {
                nSDonor = (byte)value;
            }
        }

        public virtual XSharp.__Usual sExp
        {
            get
            {
                return nSExp;
            }

            set
            {
                nSExp = (byte)value;
            }
        }

        public virtual XSharp.__Usual sGroup
        {
            get
            {
                return nSGroup;
            }

            set
            {
                nSGroup = (byte)value;
            }
        }

        private XSharp.__Usual GetSIndex()
        {
            return cSIndex;
        }

        public virtual XSharp.__Usual sItem
        {
            get
            {
                return nSItem;
            }

            set
            {
                nSItem = (byte)value;
            }
        }

        public virtual XSharp.__Usual sList
        {
            get
            {
                return nSList;
            }

            set
            {
                nSList = (byte)value;
            }
        }

        public virtual XSharp.__Usual sMaster
        {
            get
            {
                return nSMaster;
            }

            set
            {
                nSMaster = (byte)value;
            }
        }

        public virtual XSharp.__Usual sPTarget
        {
            get
            {
                return nSPTarget;
            }

            set
            {
                nSPTarget = (byte)value;
            }
        }

        public virtual XSharp.__Usual sWorker
        {
            get
            {
                return nSWorker;
            }

            set
            {
                nSWorker = (byte)value;
            }
        }

        /// <summary>
        /// Tab page getters return the page objects wrapped as __Usual values. These are the same
        /// instances EnableDisableControls and FillControls work on.
        /// </summary>
        private XSharp.__Usual GetTabCont1()
        {
            return __Usual.FromObject(oTPTABCONT1);
        }

        private XSharp.__Usual GetTabCont2()
        {
            return __Usual.FromObject(oTPTABCONT2);
        }

        private XSharp.__Usual GetTabControl()
        {
            return __Usual.FromObject(oDCTabControl);
        }

        private XSharp.__Usual GetTabExp1()
        {
            return __Usual.FromObject(oTPTABEXP1);
        }

        private XSharp.__Usual GetTabExp2()
        {
            return __Usual.FromObject(oTPTABEXP2);
        }

        private XSharp.__Usual GetTabGroup()
        {
            return __Usual.FromObject(oTPTABGROUP);
        }

        private XSharp.__Usual GetTabList()
        {
            return __Usual.FromObject(oTPTABLIST);
        }

        private XSharp.__Usual GetTabMain1()
        {
            return __Usual.FromObject(oTPTABMAIN1);
        }

        private XSharp.__Usual GetTabMain2()
        {
            return __Usual.FromObject(oTPTABMAIN2);
        }

        private XSharp.__Usual GetTabMain3()
        {
            return __Usual.FromObject(oTPTABMAIN3);
        }

        private XSharp.__Usual GetTabMain4()
        {
            return __Usual.FromObject(oTPTABMAIN4);
        }

        private XSharp.__Usual GetTabOutput()
        {
            return __Usual.FromObject(oTPTABOUTPUT);
        }

        private XSharp.__Usual GetTabSearch()
        {
            return __Usual.FromObject(oTPTABSEARCH);
        }

        private XSharp.__Usual GetTabVoter()
        {
            return __Usual.FromObject(oTPTABVOTER);
        }

        private XSharp.__Usual GetTabWork()
        {
            return __Usual.FromObject(oTPTABWORK);
        }

        /// <summary>
        /// Switches the window between two layouts and forwards the same state code to ten tab
        /// pages. It returns NIL in both cases. The exact value 1 selects the idle layout, and
        /// every other integer (0, 2, -1 and so on) selects the running one.
        /// </summary>
        public virtual XSharp.__Usual EnableDisableControls(int nParAct)
        {
            // For 1, the button caption becomes "Close", help text and the search button are
            // shown, the progress bar, progress text and tally labels are hidden, and lStartSea is
            // reset to false. For anything else, the caption becomes "Stop Search", help and
            // search are hidden, and progress and tallies are shown, with lStartSea left as it is.
            if (nParAct == 1)
            {
                ((VO.Control)oCCPBCancelAbort).Caption = "Close"; ((VO.Control)oDCFxHelp).Show(); ((VO.Control)oCCPBSearch).Show(); ((VO.Control)oDCPrintBar).Hide(); ((VO.Control)oDCFxProgress).Hide(); ((VO.Control)oDCCheckedFx).Hide(); ((VO.Control)oDCFoundFx).Hide(); ((VO.Control)oDCIndFx).Hide(); ((VO.Control)oDCFxICheck).Hide(); ((VO.Control)oDCFxIFound).Hide(); ((VO.Control)oDCPACFx).Hide(); ((VO.Control)oDCFxPCheck).Hide(); ((VO.Control)oDCFxPFound).Hide(); ((VO.Control)oDCVendorFx).Hide(); ((VO.Control)oDCFxMCheck).Hide(); ((VO.Control)oDCFxMFound).Hide(); ((VO.Control)oDCContFx).Hide(); ((VO.Control)oDCFxCCheck).Hide(); ((VO.Control)oDCFxCFound).Hide(); ((VO.Control)oDCExpFx).Hide(); ((VO.Control)oDCFxECheck).Hide(); ((VO.Control)oDCFxEFound).Hide(); ((VO.Control)oDCListFx).Hide(); ((VO.Control)oDCFxGCheck).Hide(); ((VO.Control)oDCFxGFound).Hide(); ((VO.Control)oDCWorkerFx).Hide(); ((VO.Control)oDCFxWCheck).Hide(); ((VO.Control)oDCFxWFound).Hide(); ((VO.Control)oDCVoterFx).Hide(); ((VO.Control)oDCFxVCheck).Hide(); ((VO.Control)oDCFxVFound).Hide(); ((VO.Control)oDCFxSelected).Hide(); ((VO.Control)oDCFxSFound).Hide(); lStartSea = false;
            }
            else
            {
                ((VO.Control)oCCPBCancelAbort).Caption = "Stop Search"; ((VO.Control)oDCFxHelp).Hide(); ((VO.Control)oCCPBSearch).Hide(); ((VO.Control)oDCPrintBar).Show(); ((VO.Control)oDCFxProgress).Show(); ((VO.Control)oDCCheckedFx).Show(); ((VO.Control)oDCFoundFx).Show(); ((VO.Control)oDCIndFx).Show(); ((VO.Control)oDCFxICheck).Show(); ((VO.Control)oDCFxIFound).Show(); ((VO.Control)oDCPACFx).Show(); ((VO.Control)oDCFxPCheck).Show(); ((VO.Control)oDCFxPFound).Show(); ((VO.Control)oDCVendorFx).Show(); ((VO.Control)oDCFxMCheck).Show(); ((VO.Control)oDCFxMFound).Show(); ((VO.Control)oDCContFx).Show(); ((VO.Control)oDCFxCCheck).Show(); ((VO.Control)oDCFxCFound).Show(); ((VO.Control)oDCExpFx).Show(); ((VO.Control)oDCFxECheck).Show(); ((VO.Control)oDCFxEFound).Show(); ((VO.Control)oDCListFx).Show(); ((VO.Control)oDCFxGCheck).Show(); ((VO.Control)oDCFxGFound).Show(); ((VO.Control)oDCWorkerFx).Show(); ((VO.Control)oDCFxWCheck).Show(); ((VO.Control)oDCFxWFound).Show(); ((VO.Control)oDCVoterFx).Show(); ((VO.Control)oDCFxVCheck).Show(); ((VO.Control)oDCFxVFound).Show(); ((VO.Control)oDCFxSelected).Show(); ((VO.Control)oDCFxSFound).Show();
            }

            // Runs after the window's own controls have changed. Only these ten pages get nParAct;
            // oTPTABMAIN4, oTPTABGROUP, oTPTABITEM, oTPTABSEARCH and oTPTABOUTPUT keep their
            // current enabled state.
            oTPTABMAIN1.EnableDisableControls(nParAct); oTPTABMAIN2.EnableDisableControls(nParAct); oTPTABMAIN3.EnableDisableControls(nParAct); oTPTABCONT1.EnableDisableControls(nParAct); oTPTABCONT2.EnableDisableControls(nParAct); oTPTABEXP1.EnableDisableControls(nParAct); oTPTABEXP2.EnableDisableControls(nParAct); oTPTABLIST.EnableDisableControls(nParAct); oTPTABVOTER.EnableDisableControls(nParAct); oTPTABWORK.EnableDisableControls(nParAct); return XSharp.__Usual._NIL;
        }

        /// <summary>
        /// Looks up one stored record by key in oIvRptKsh and hands its fields to the tab pages. It
        /// returns true once they are filled, or false after a message if the key is not found.
        /// </summary>
        public virtual XSharp.__Usual FillControls(string cSeek)
        {
            // The key is upper-cased before the seek, so "main" and "MAIN" look up the same
            // record. Trailing spaces are kept in the key that is searched.
            if (!(bool)(((VO.DataServer)oIvRptKsh).Seek(XSharp.Core.Functions.Upper(cSeek), false, false)))
            {
                // On a miss, no tab page is touched and false is returned. The message uses the
                // original key with only its trailing spaces trimmed, not upper-cased. For
                // example, "my set  " shows "Cannot Find my set" under the title "Missing Record".
                ZipCodes.Functions.MsgBox("Cannot Find " + XSharp.Core.Functions.RTrim(cSeek), "Missing Record"); return false;
            }

            // Must run after a successful seek, because every FIELDGET reads from the record the
            // seek positioned on. Each page gets its own field converted to a string, except
            // oTPTABGROUP, which receives the whole oIvRptKsh server and reads what it needs from
            // the current record itself.
            oTPTABMAIN1.FillParams((string)((VO.DataServer)oIvRptKsh).FIELDGET(FormFieldSymbols._fmain1)); oTPTABMAIN2.FillParams((string)((VO.DataServer)oIvRptKsh).FIELDGET(FormFieldSymbols._fmain2)); oTPTABMAIN3.FillParams((string)((VO.DataServer)oIvRptKsh).FIELDGET(FormFieldSymbols._fmain3)); oTPTABMAIN4.FillParams((string)((VO.DataServer)oIvRptKsh).FIELDGET(FormFieldSymbols._fmain4)); oTPTABGROUP.FillParams(oIvRptKsh); oTPTABCONT1.FillParams((string)((VO.DataServer)oIvRptKsh).FIELDGET(FormFieldSymbols._fcont1)); oTPTABCONT2.FillParams((string)((VO.DataServer)oIvRptKsh).FIELDGET(FormFieldSymbols._fcont2)); oTPTABEXP1.FillParams((string)((VO.DataServer)oIvRptKsh).FIELDGET(FormFieldSymbols._fexp1)); oTPTABEXP2.FillParams((string)((VO.DataServer)oIvRptKsh).FIELDGET(FormFieldSymbols._fexp2)); oTPTABLIST.FillParams((string)((VO.DataServer)oIvRptKsh).FIELDGET(FormFieldSymbols._flist)); oTPTABVOTER.FillParams((string)((VO.DataServer)oIvRptKsh).FIELDGET(FormFieldSymbols._fvoter)); oTPTABWORK.FillParams((string)((VO.DataServer)oIvRptKsh).FIELDGET(FormFieldSymbols._fwork)); oTPTABSEARCH.FillParams((string)((VO.DataServer)oIvRptKsh).FIELDGET(FormFieldSymbols._fsearch)); oTPTABOUTPUT.FillParams((string)((VO.DataServer)oIvRptKsh).FIELDGET(FormFieldSymbols._foutput)); return true;
        }
}
