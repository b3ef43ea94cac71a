/// <summary>
/// Holds a fixed table of runtime symbols, one per static field, each built once from a text in
/// capitals and then read by other code instead of making the same symbol again at each use. Every
/// field is internal, static and readonly, so it is visible only inside this assembly, shared by
/// all callers, and cannot be pointed at another symbol once set. The CLR runs all the initializers
/// once, in the order written, before the first read of any field. No initializer reads another
/// field, only a string literal, so their order has no effect on the values. Field names follow the
/// pattern of an underscore plus the text in lower case, which is how to find the field for a given
/// text.
/// </summary>
internal static class FormSymbols
{
    /// <summary>
    /// The literal is what gives this symbol its identity, not the field name. A symbol made
    /// elsewhere from the same text "F20CID" is the same runtime symbol. Changing the literal makes
    /// this field match something else with no compile error, while renaming the field only breaks
    /// C# references, which the compiler reports.
    /// </summary>
    internal static readonly XSharp.__Symbol _f20cid = new XSharp.__Symbol("F20CID");

    /// <summary>
    /// Every text in this table is written in capitals. New entries should keep that form so an
    /// exact match on the text finds them the same way it finds their neighbours.
    /// </summary>
    internal static readonly XSharp.__Symbol _filenamesle = new XSharp.__Symbol("FILENAMESLE");

    /// <summary>
    /// Reading a static field costs one load. Building a symbol from a string at every use would go
    /// through the runtime's symbol table each time, and keeping one instance here avoids that
    /// repeated step.
    /// </summary>
    internal static readonly XSharp.__Symbol _pbselect = new XSharp.__Symbol("PBSELECT");

    internal static readonly XSharp.__Symbol _textmle = new XSharp.__Symbol("TEXTMLE");

    internal static readonly XSharp.__Symbol _datesle = new XSharp.__Symbol("DATESLE");

    internal static readonly XSharp.__Symbol _pbdisplay = new XSharp.__Symbol("PBDISPLAY");

    internal static readonly XSharp.__Symbol _pbsave = new XSharp.__Symbol("PBSAVE");

    /// <summary>
    /// PBCANCELABORT and the later PBCANCEL are two distinct symbols. A symbol compares as a whole
    /// token, so a text that starts with another text does not match it.
    /// </summary>
    internal static readonly XSharp.__Symbol _pbcancelabort = new XSharp.__Symbol("PBCANCELABORT");

    internal static readonly XSharp.__Symbol _filenamefx = new XSharp.__Symbol("FILENAMEFX");

    internal static readonly XSharp.__Symbol _datefx = new XSharp.__Symbol("DATEFX");

    internal static readonly XSharp.__Symbol _fxhelp = new XSharp.__Symbol("FXHELP");

    internal static readonly XSharp.__Symbol _printbar = new XSharp.__Symbol("PRINTBAR");

    internal static readonly XSharp.__Symbol _pbvalidate = new XSharp.__Symbol("PBVALIDATE");

    internal static readonly XSharp.__Symbol _pbprintvalmsg = new XSharp.__Symbol("PBPRINTVALMSG");

    internal static readonly XSharp.__Symbol _pbfecprint = new XSharp.__Symbol("PBFECPRINT");

    internal static readonly XSharp.__Symbol _pbupload = new XSharp.__Symbol("PBUPLOAD");

    /// <summary>
    /// The constructor does not check the text against any list. A misspelled literal in this table
    /// still yields a valid, brand-new symbol, which shows up only when it never equals the one the
    /// rest of the program uses.
    /// </summary>
    internal static readonly XSharp.__Symbol _fecform99win = new XSharp.__Symbol("FECFORM99WIN");

    internal static readonly XSharp.__Symbol _f20brn = new XSharp.__Symbol("F20BRN");

    internal static readonly XSharp.__Symbol _f20street = new XSharp.__Symbol("F20STREET");

    internal static readonly XSharp.__Symbol _f20city = new XSharp.__Symbol("F20CITY");

    internal static readonly XSharp.__Symbol _f20st = new XSharp.__Symbol("F20ST");

    internal static readonly XSharp.__Symbol _f20zip = new XSharp.__Symbol("F20ZIP");

    internal static readonly XSharp.__Symbol _ftreas = new XSharp.__Symbol("FTREAS");

    internal static readonly XSharp.__Symbol _fatreas = new XSharp.__Symbol("FATREAS");

    internal static readonly XSharp.__Symbol _pbcancel = new XSharp.__Symbol("PBCANCEL");

    internal static readonly XSharp.__Symbol _pbrun = new XSharp.__Symbol("PBRUN");

    internal static readonly XSharp.__Symbol _prnfilefx = new XSharp.__Symbol("PRNFILEFX");

    internal static readonly XSharp.__Symbol _pbprintvalprompt = new XSharp.__Symbol("PBPRINTVALPROMPT");

    internal static readonly XSharp.__Symbol _pbfecvalidate = new XSharp.__Symbol("PBFECVALIDATE");

    internal static readonly XSharp.__Symbol _pbfecupload = new XSharp.__Symbol("PBFECUPLOAD");

    internal static readonly XSharp.__Symbol _fecgb = new XSharp.__Symbol("FECGB");

    internal static readonly XSharp.__Symbol _fecprgwindow = new XSharp.__Symbol("FECPRGWINDOW");

    /// <summary>
    /// A plain word such as DISPLAY is still only a symbol here. Nothing in this class ties it to
    /// any method, property or field of that name.
    /// </summary>
    internal static readonly XSharp.__Symbol _display = new XSharp.__Symbol("DISPLAY");

    /// <summary>
    /// TABCONTROL and TABCONTROL1 differ only by a trailing digit, but they are unrelated symbols.
    /// Code that needs both must name both fields.
    /// </summary>
    internal static readonly XSharp.__Symbol _tabcontrol = new XSharp.__Symbol("TABCONTROL");

    internal static readonly XSharp.__Symbol _fecform2win = new XSharp.__Symbol("FECFORM2WIN");

    internal static readonly XSharp.__Symbol _tab2name = new XSharp.__Symbol("TAB2NAME");

    internal static readonly XSharp.__Symbol _tab2comm = new XSharp.__Symbol("TAB2COMM");

    internal static readonly XSharp.__Symbol _tab2affil = new XSharp.__Symbol("TAB2AFFIL");

    internal static readonly XSharp.__Symbol _accsle = new XSharp.__Symbol("ACCSLE");

    internal static readonly XSharp.__Symbol _descsle = new XSharp.__Symbol("DESCSLE");

    internal static readonly XSharp.__Symbol _pblinedelete = new XSharp.__Symbol("PBLINEDELETE");

    internal static readonly XSharp.__Symbol _pblinedone = new XSharp.__Symbol("PBLINEDONE");

    internal static readonly XSharp.__Symbol _bgridbrowser = new XSharp.__Symbol("BGRIDBROWSER");

    internal static readonly XSharp.__Symbol _namefx = new XSharp.__Symbol("NAMEFX");

    internal static readonly XSharp.__Symbol _pacfx = new XSharp.__Symbol("PACFX");

    /// <summary>
    /// YEARSLE, YEARFX, YEARCSLE and YEARESLE share a stem but are four separate symbols. A shared
    /// stem gives them no grouping that code could use.
    /// </summary>
    internal static readonly XSharp.__Symbol _yearsle = new XSharp.__Symbol("YEARSLE");

    internal static readonly XSharp.__Symbol _idsle = new XSharp.__Symbol("IDSLE");

    internal static readonly XSharp.__Symbol _cmtesle = new XSharp.__Symbol("CMTESLE");

    internal static readonly XSharp.__Symbol _streetsle = new XSharp.__Symbol("STREETSLE");

    internal static readonly XSharp.__Symbol _citysle = new XSharp.__Symbol("CITYSLE");

    internal static readonly XSharp.__Symbol _statesle = new XSharp.__Symbol("STATESLE");

    internal static readonly XSharp.__Symbol _zipsle = new XSharp.__Symbol("ZIPSLE");

    internal static readonly XSharp.__Symbol _id2sle = new XSharp.__Symbol("ID2SLE");

    internal static readonly XSharp.__Symbol _cmte2sle = new XSharp.__Symbol("CMTE2SLE");

    internal static readonly XSharp.__Symbol _street2sle = new XSharp.__Symbol("STREET2SLE");

    internal static readonly XSharp.__Symbol _city2sle = new XSharp.__Symbol("CITY2SLE");

    internal static readonly XSharp.__Symbol _state2sle = new XSharp.__Symbol("STATE2SLE");

    internal static readonly XSharp.__Symbol _zip2sle = new XSharp.__Symbol("ZIP2SLE");

    /// <summary>
    /// Field name and text stay in step here, as they do elsewhere: YEARFX becomes _yearfx. A
    /// maintainer who renames one without the other loses the simple way of finding a field from
    /// its text.
    /// </summary>
    internal static readonly XSharp.__Symbol _yearfx = new XSharp.__Symbol("YEARFX");

    internal static readonly XSharp.__Symbol _id1fx = new XSharp.__Symbol("ID1FX");

    /// <summary>
    /// ID1FX and ID2FX differ by one digit. Nothing in this class maps a number to a field, so code
    /// that picks between them must name the field directly.
    /// </summary>
    internal static readonly XSharp.__Symbol _id2fx = new XSharp.__Symbol("ID2FX");

    internal static readonly XSharp.__Symbol _candprefixsle = new XSharp.__Symbol("CANDPREFIXSLE");

    internal static readonly XSharp.__Symbol _candfnamesle = new XSharp.__Symbol("CANDFNAMESLE");

    internal static readonly XSharp.__Symbol _candmnamesle = new XSharp.__Symbol("CANDMNAMESLE");

    internal static readonly XSharp.__Symbol _candlnamesle = new XSharp.__Symbol("CANDLNAMESLE");

    internal static readonly XSharp.__Symbol _candsuffixsle = new XSharp.__Symbol("CANDSUFFIXSLE");

    internal static readonly XSharp.__Symbol _candaddr1sle = new XSharp.__Symbol("CANDADDR1SLE");

    internal static readonly XSharp.__Symbol _candaddr2sle = new XSharp.__Symbol("CANDADDR2SLE");

    internal static readonly XSharp.__Symbol _candcitysle = new XSharp.__Symbol("CANDCITYSLE");

    internal static readonly XSharp.__Symbol _candstatesle = new XSharp.__Symbol("CANDSTATESLE");

    internal static readonly XSharp.__Symbol _candzipsle = new XSharp.__Symbol("CANDZIPSLE");

    internal static readonly XSharp.__Symbol _addrchangecbx = new XSharp.__Symbol("ADDRCHANGECBX");

    internal static readonly XSharp.__Symbol _candidsle = new XSharp.__Symbol("CANDIDSLE");

    internal static readonly XSharp.__Symbol _partysle = new XSharp.__Symbol("PARTYSLE");

    internal static readonly XSharp.__Symbol _officesle = new XSharp.__Symbol("OFFICESLE");

    internal static readonly XSharp.__Symbol _districtsle = new XSharp.__Symbol("DISTRICTSLE");

    internal static readonly XSharp.__Symbol _amendedcbx = new XSharp.__Symbol("AMENDEDCBX");

    internal static readonly XSharp.__Symbol _originalsle = new XSharp.__Symbol("ORIGINALSLE");

    internal static readonly XSharp.__Symbol _amendseqsle = new XSharp.__Symbol("AMENDSEQSLE");

    internal static readonly XSharp.__Symbol _amendedgb = new XSharp.__Symbol("AMENDEDGB");

    internal static readonly XSharp.__Symbol _primarysle = new XSharp.__Symbol("PRIMARYSLE");

    internal static readonly XSharp.__Symbol _generalsle = new XSharp.__Symbol("GENERALSLE");

    internal static readonly XSharp.__Symbol _expendgb = new XSharp.__Symbol("EXPENDGB");

    internal static readonly XSharp.__Symbol _prefixfx = new XSharp.__Symbol("PREFIXFX");

    internal static readonly XSharp.__Symbol _firstnamefx = new XSharp.__Symbol("FIRSTNAMEFX");

    internal static readonly XSharp.__Symbol _mnamefx = new XSharp.__Symbol("MNAMEFX");

    internal static readonly XSharp.__Symbol _lastnamefx = new XSharp.__Symbol("LASTNAMEFX");

    internal static readonly XSharp.__Symbol _suffixfx = new XSharp.__Symbol("SUFFIXFX");

    internal static readonly XSharp.__Symbol _addrfx = new XSharp.__Symbol("ADDRFX");

    internal static readonly XSharp.__Symbol _cityfx = new XSharp.__Symbol("CITYFX");

    internal static readonly XSharp.__Symbol _candidfx = new XSharp.__Symbol("CANDIDFX");

    internal static readonly XSharp.__Symbol _partyfx = new XSharp.__Symbol("PARTYFX");

    internal static readonly XSharp.__Symbol _officefx = new XSharp.__Symbol("OFFICEFX");

    internal static readonly XSharp.__Symbol _statefx = new XSharp.__Symbol("STATEFX");

    internal static readonly XSharp.__Symbol _districtfx = new XSharp.__Symbol("DISTRICTFX");

    internal static readonly XSharp.__Symbol _expendfx = new XSharp.__Symbol("EXPENDFX");

    internal static readonly XSharp.__Symbol _primaryfx = new XSharp.__Symbol("PRIMARYFX");

    internal static readonly XSharp.__Symbol _generalfx = new XSharp.__Symbol("GENERALFX");

    internal static readonly XSharp.__Symbol _sequencefx = new XSharp.__Symbol("SEQUENCEFX");

    internal static readonly XSharp.__Symbol _originalfx = new XSharp.__Symbol("ORIGINALFX");

    /// <summary>
    /// Short texts carry as much identity as long ones. BANO is its own symbol, and a longer text
    /// that begins with those four letters would be a different one.
    /// </summary>
    internal static readonly XSharp.__Symbol _bano = new XSharp.__Symbol("BANO");

    internal static readonly XSharp.__Symbol _fcandname = new XSharp.__Symbol("FCANDNAME");

    internal static readonly XSharp.__Symbol _fcandadr1 = new XSharp.__Symbol("FCANDADR1");

    internal static readonly XSharp.__Symbol _fcandadr2 = new XSharp.__Symbol("FCANDADR2");

    internal static readonly XSharp.__Symbol _fcandcity = new XSharp.__Symbol("FCANDCITY");

    internal static readonly XSharp.__Symbol _fcandst = new XSharp.__Symbol("FCANDST");

    internal static readonly XSharp.__Symbol _fcandzip = new XSharp.__Symbol("FCANDZIP");

    internal static readonly XSharp.__Symbol _fstate = new XSharp.__Symbol("FSTATE");

    internal static readonly XSharp.__Symbol _fdistrict = new XSharp.__Symbol("FDISTRICT");

    internal static readonly XSharp.__Symbol _fcandid = new XSharp.__Symbol("FCANDID");

    internal static readonly XSharp.__Symbol _fprtycode = new XSharp.__Symbol("FPRTYCODE");

    internal static readonly XSharp.__Symbol _fofcdesc = new XSharp.__Symbol("FOFCDESC");

    internal static readonly XSharp.__Symbol _frelcid = new XSharp.__Symbol("FRELCID");

    internal static readonly XSharp.__Symbol _frelcmte = new XSharp.__Symbol("FRELCMTE");

    internal static readonly XSharp.__Symbol _freladdr = new XSharp.__Symbol("FRELADDR");

    internal static readonly XSharp.__Symbol _frelcity = new XSharp.__Symbol("FRELCITY");

    internal static readonly XSharp.__Symbol _frelstate = new XSharp.__Symbol("FRELSTATE");

    internal static readonly XSharp.__Symbol _frelzip = new XSharp.__Symbol("FRELZIP");

    /// <summary>
    /// NKEY, NANO and NPAD sit next to each other, but a symbol keeps no link to the fields around
    /// it. Each one stands alone, and moving them apart changes nothing.
    /// </summary>
    internal static readonly XSharp.__Symbol _nkey = new XSharp.__Symbol("NKEY");

    internal static readonly XSharp.__Symbol _nano = new XSharp.__Symbol("NANO");

    internal static readonly XSharp.__Symbol _npad = new XSharp.__Symbol("NPAD");

    internal static readonly XSharp.__Symbol _fofccode = new XSharp.__Symbol("FOFCCODE");

    internal static readonly XSharp.__Symbol _bname = new XSharp.__Symbol("BNAME");

    internal static readonly XSharp.__Symbol _bchanged = new XSharp.__Symbol("BCHANGED");

    /// <summary>
    /// TABCONTROL1 is a separate entry from TABCONTROL. Removing either one breaks only the code
    /// that names that particular field.
    /// </summary>
    internal static readonly XSharp.__Symbol _tabcontrol1 = new XSharp.__Symbol("TABCONTROL1");

    internal static readonly XSharp.__Symbol _fecform1mwin = new XSharp.__Symbol("FECFORM1MWIN");

    internal static readonly XSharp.__Symbol _tab1m = new XSharp.__Symbol("TAB1M");

    internal static readonly XSharp.__Symbol _tabaffil = new XSharp.__Symbol("TABAFFIL");

    internal static readonly XSharp.__Symbol _tabqual = new XSharp.__Symbol("TABQUAL");

    internal static readonly XSharp.__Symbol _partyrb = new XSharp.__Symbol("PARTYRB");

    internal static readonly XSharp.__Symbol _otherrb = new XSharp.__Symbol("OTHERRB");

    internal static readonly XSharp.__Symbol _fecidsle = new XSharp.__Symbol("FECIDSLE");

    internal static readonly XSharp.__Symbol _prefixsle = new XSharp.__Symbol("PREFIXSLE");

    internal static readonly XSharp.__Symbol _firstsle = new XSharp.__Symbol("FIRSTSLE");

    internal static readonly XSharp.__Symbol _middlesle = new XSharp.__Symbol("MIDDLESLE");

    internal static readonly XSharp.__Symbol _lastsle = new XSharp.__Symbol("LASTSLE");

    internal static readonly XSharp.__Symbol _suffixsle = new XSharp.__Symbol("SUFFIXSLE");

    internal static readonly XSharp.__Symbol _fecidfx = new XSharp.__Symbol("FECIDFX");

    internal static readonly XSharp.__Symbol _fixedtext5 = new XSharp.__Symbol("FIXEDTEXT5");

    /// <summary>
    /// FIXEDTEXT5 is declared before FIXEDTEXT4. The digits in these texts do not have to follow
    /// the order of declaration, because no field's value depends on its position.
    /// </summary>
    internal static readonly XSharp.__Symbol _fixedtext4 = new XSharp.__Symbol("FIXEDTEXT4");

    internal static readonly XSharp.__Symbol _instructionfx = new XSharp.__Symbol("INSTRUCTIONFX");

    internal static readonly XSharp.__Symbol _treasurerfx = new XSharp.__Symbol("TREASURERFX");

    internal static readonly XSharp.__Symbol _cmtetyperbg = new XSharp.__Symbol("CMTETYPERBG");

    internal static readonly XSharp.__Symbol _affilnamesle = new XSharp.__Symbol("AFFILNAMESLE");

    internal static readonly XSharp.__Symbol _affilidsle = new XSharp.__Symbol("AFFILIDSLE");

    internal static readonly XSharp.__Symbol _affilfx = new XSharp.__Symbol("AFFILFX");

    /// <summary>
    /// FIXEDTEXT1, FIXEDTEXT2 and FIXEDTEXT3 are declared apart from FIXEDTEXT4 and FIXEDTEXT5.
    /// Numbered texts with a common stem need not sit together for code to find them.
    /// </summary>
    internal static readonly XSharp.__Symbol _fixedtext1 = new XSharp.__Symbol("FIXEDTEXT1");

    internal static readonly XSharp.__Symbol _fixedtext2 = new XSharp.__Symbol("FIXEDTEXT2");

    internal static readonly XSharp.__Symbol _fixedtext3 = new XSharp.__Symbol("FIXEDTEXT3");

    internal static readonly XSharp.__Symbol _candfx = new XSharp.__Symbol("CANDFX");

    /// <summary>
    /// In the run from PREFIX1SLE to DATE5SLE, the digit is part of each symbol's text. So
    /// SUFFIX1SLE and SUFFIX2SLE are as different as two unrelated words, and changing one group's
    /// literals leaves the other groups alone.
    /// </summary>
    internal static readonly XSharp.__Symbol _prefix1sle = new XSharp.__Symbol("PREFIX1SLE");

    internal static readonly XSharp.__Symbol _first1sle = new XSharp.__Symbol("FIRST1SLE");

    internal static readonly XSharp.__Symbol _middle1sle = new XSharp.__Symbol("MIDDLE1SLE");

    internal static readonly XSharp.__Symbol _last1sle = new XSharp.__Symbol("LAST1SLE");

    internal static readonly XSharp.__Symbol _suffix1sle = new XSharp.__Symbol("SUFFIX1SLE");

    internal static readonly XSharp.__Symbol _fec1sle = new XSharp.__Symbol("FEC1SLE");

    internal static readonly XSharp.__Symbol _office1sle = new XSharp.__Symbol("OFFICE1SLE");

    internal static readonly XSharp.__Symbol _district1sle = new XSharp.__Symbol("DISTRICT1SLE");

    internal static readonly XSharp.__Symbol _state1sle = new XSharp.__Symbol("STATE1SLE");

    /// <summary>
    /// DATE1SLE is a separate symbol from the earlier DATESLE. The extra digit makes a new text, so
    /// one cannot stand in for the other.
    /// </summary>
    internal static readonly XSharp.__Symbol _date1sle = new XSharp.__Symbol("DATE1SLE");

    internal static readonly XSharp.__Symbol _prefix2sle = new XSharp.__Symbol("PREFIX2SLE");

    internal static readonly XSharp.__Symbol _first2sle = new XSharp.__Symbol("FIRST2SLE");

    internal static readonly XSharp.__Symbol _middle2sle = new XSharp.__Symbol("MIDDLE2SLE");

    internal static readonly XSharp.__Symbol _last2sle = new XSharp.__Symbol("LAST2SLE");

    internal static readonly XSharp.__Symbol _suffix2sle = new XSharp.__Symbol("SUFFIX2SLE");

    internal static readonly XSharp.__Symbol _fec2sle = new XSharp.__Symbol("FEC2SLE");

    internal static readonly XSharp.__Symbol _office2sle = new XSharp.__Symbol("OFFICE2SLE");

    internal static readonly XSharp.__Symbol _district2sle = new XSharp.__Symbol("DISTRICT2SLE");

    /// <summary>
    /// DATE2SLE follows DISTRICT2SLE directly. Each numbered group lists its own set of texts, so a
    /// maintainer should check the groups one by one rather than assume they match.
    /// </summary>
    internal static readonly XSharp.__Symbol _date2sle = new XSharp.__Symbol("DATE2SLE");

    internal static readonly XSharp.__Symbol _prefix3sle = new XSharp.__Symbol("PREFIX3SLE");

    internal static readonly XSharp.__Symbol _first3sle = new XSharp.__Symbol("FIRST3SLE");

    internal static readonly XSharp.__Symbol _middle3sle = new XSharp.__Symbol("MIDDLE3SLE");

    internal static readonly XSharp.__Symbol _last3sle = new XSharp.__Symbol("LAST3SLE");

    internal static readonly XSharp.__Symbol _suffix3sle = new XSharp.__Symbol("SUFFIX3SLE");

    internal static readonly XSharp.__Symbol _fec3sle = new XSharp.__Symbol("FEC3SLE");

    internal static readonly XSharp.__Symbol _office3sle = new XSharp.__Symbol("OFFICE3SLE");

    internal static readonly XSharp.__Symbol _district3sle = new XSharp.__Symbol("DISTRICT3SLE");

    /// <summary>
    /// STATE3SLE and the other numbered STATE texts are distinct from STATESLE and from each other.
    /// Which field a caller reads decides which symbol it compares against.
    /// </summary>
    internal static readonly XSharp.__Symbol _state3sle = new XSharp.__Symbol("STATE3SLE");

    internal static readonly XSharp.__Symbol _date3sle = new XSharp.__Symbol("DATE3SLE");

    internal static readonly XSharp.__Symbol _prefix4sle = new XSharp.__Symbol("PREFIX4SLE");

    internal static readonly XSharp.__Symbol _first4sle = new XSharp.__Symbol("FIRST4SLE");

    internal static readonly XSharp.__Symbol _middle4sle = new XSharp.__Symbol("MIDDLE4SLE");

    internal static readonly XSharp.__Symbol _last4sle = new XSharp.__Symbol("LAST4SLE");

    internal static readonly XSharp.__Symbol _suffix4sle = new XSharp.__Symbol("SUFFIX4SLE");

    internal static readonly XSharp.__Symbol _fec4sle = new XSharp.__Symbol("FEC4SLE");

    internal static readonly XSharp.__Symbol _office4sle = new XSharp.__Symbol("OFFICE4SLE");

    internal static readonly XSharp.__Symbol _district4sle = new XSharp.__Symbol("DISTRICT4SLE");

    internal static readonly XSharp.__Symbol _state4sle = new XSharp.__Symbol("STATE4SLE");

    internal static readonly XSharp.__Symbol _date4sle = new XSharp.__Symbol("DATE4SLE");

    internal static readonly XSharp.__Symbol _prefix5sle = new XSharp.__Symbol("PREFIX5SLE");

    internal static readonly XSharp.__Symbol _first5sle = new XSharp.__Symbol("FIRST5SLE");

    internal static readonly XSharp.__Symbol _middle5sle = new XSharp.__Symbol("MIDDLE5SLE");

    internal static readonly XSharp.__Symbol _last5sle = new XSharp.__Symbol("LAST5SLE");

    internal static readonly XSharp.__Symbol _suffix5sle = new XSharp.__Symbol("SUFFIX5SLE");

    internal static readonly XSharp.__Symbol _fec5sle = new XSharp.__Symbol("FEC5SLE");

    internal static readonly XSharp.__Symbol _office5sle = new XSharp.__Symbol("OFFICE5SLE");

    internal static readonly XSharp.__Symbol _district5sle = new XSharp.__Symbol("DISTRICT5SLE");

    internal static readonly XSharp.__Symbol _state5sle = new XSharp.__Symbol("STATE5SLE");

    internal static readonly XSharp.__Symbol _date5sle = new XSharp.__Symbol("DATE5SLE");

    /// <summary>
    /// CONTRIBDATESLE, REGISDATESLE and QUALDATESLE are three independent symbols. Their shared
    /// ending means nothing to the runtime.
    /// </summary>
    internal static readonly XSharp.__Symbol _contribdatesle = new XSharp.__Symbol("CONTRIBDATESLE");

    internal static readonly XSharp.__Symbol _regisdatesle = new XSharp.__Symbol("REGISDATESLE");

    internal static readonly XSharp.__Symbol _qualdatesle = new XSharp.__Symbol("QUALDATESLE");

    internal static readonly XSharp.__Symbol _contribfx = new XSharp.__Symbol("CONTRIBFX");

    internal static readonly XSharp.__Symbol _registrationfx = new XSharp.__Symbol("REGISTRATIONFX");

    /// <summary>
    /// CONTRIBFX2 differs from CONTRIBFX only by its trailing digit. Like every digit in this
    /// table, it is part of the text and makes a separate symbol.
    /// </summary>
    internal static readonly XSharp.__Symbol _contribfx2 = new XSharp.__Symbol("CONTRIBFX2");

    internal static readonly XSharp.__Symbol _distfx = new XSharp.__Symbol("DISTFX");

    internal static readonly XSharp.__Symbol _firstfx = new XSharp.__Symbol("FIRSTFX");

    internal static readonly XSharp.__Symbol _middlefx = new XSharp.__Symbol("MIDDLEFX");

    internal static readonly XSharp.__Symbol _lastfx = new XSharp.__Symbol("LASTFX");

    /// <summary>
    /// NAME is one of several short, common words in this table, along with TYPE, FORM, KEY, RECORD
    /// and EVENT. As symbols they are still matched by exact text, the same as the longer entries.
    /// </summary>
    internal static readonly XSharp.__Symbol _name = new XSharp.__Symbol("NAME");

    internal static readonly XSharp.__Symbol _rptform = new XSharp.__Symbol("RPTFORM");

    internal static readonly XSharp.__Symbol _election = new XSharp.__Symbol("ELECTION");

    internal static readonly XSharp.__Symbol _itemdate = new XSharp.__Symbol("ITEMDATE");

    internal static readonly XSharp.__Symbol _amount = new XSharp.__Symbol("AMOUNT");

    /// <summary>
    /// TYPE, FTYPE, OTYPE and STYPE are four separate symbols. Prefixing a single letter is enough
    /// to make a new text and so a new symbol.
    /// </summary>
    internal static readonly XSharp.__Symbol _type = new XSharp.__Symbol("TYPE");

    internal static readonly XSharp.__Symbol _fbranch = new XSharp.__Symbol("FBRANCH");

    internal static readonly XSharp.__Symbol _occi = new XSharp.__Symbol("OCCI");

    internal static readonly XSharp.__Symbol _otype = new XSharp.__Symbol("OTYPE");

    internal static readonly XSharp.__Symbol _odate = new XSharp.__Symbol("ODATE");

    /// <summary>
    /// OANO and the later OANO2 are separate entries. Code that reads one of them never sees the
    /// other through it.
    /// </summary>
    internal static readonly XSharp.__Symbol _oano = new XSharp.__Symbol("OANO");

    internal static readonly XSharp.__Symbol _oamt = new XSharp.__Symbol("OAMT");

    internal static readonly XSharp.__Symbol _amtgler = new XSharp.__Symbol("AMTGLER");

    internal static readonly XSharp.__Symbol _rptdategb = new XSharp.__Symbol("RPTDATEGB");

    internal static readonly XSharp.__Symbol _fromfx = new XSharp.__Symbol("FROMFX");

    internal static readonly XSharp.__Symbol _tofx = new XSharp.__Symbol("TOFX");

    internal static readonly XSharp.__Symbol _rcptfx = new XSharp.__Symbol("RCPTFX");

    /// <summary>
    /// FXRCPT and RCPTFX use the same letters in a different order, and so do FXDISB and DISBFX.
    /// Each pair is two symbols, because the text is compared as a whole sequence and not as a set
    /// of parts.
    /// </summary>
    internal static readonly XSharp.__Symbol _fxrcpt = new XSharp.__Symbol("FXRCPT");

    internal static readonly XSharp.__Symbol _disbfx = new XSharp.__Symbol("DISBFX");

    internal static readonly XSharp.__Symbol _fxdisb = new XSharp.__Symbol("FXDISB");

    internal static readonly XSharp.__Symbol _amount2sle = new XSharp.__Symbol("AMOUNT2SLE");

    internal static readonly XSharp.__Symbol _amttofx = new XSharp.__Symbol("AMTTOFX");

    internal static readonly XSharp.__Symbol _amount1sle = new XSharp.__Symbol("AMOUNT1SLE");

    internal static readonly XSharp.__Symbol _amountgb = new XSharp.__Symbol("AMOUNTGB");

    internal static readonly XSharp.__Symbol _originaldatesle = new XSharp.__Symbol("ORIGINALDATESLE");

    internal static readonly XSharp.__Symbol _originaldatefx = new XSharp.__Symbol("ORIGINALDATEFX");

    internal static readonly XSharp.__Symbol _sequencesle = new XSharp.__Symbol("SEQUENCESLE");

    /// <summary>
    /// The texts that end in WIN or WINDOW are plain symbols like the rest. This class creates
    /// nothing for them beyond the symbol itself.
    /// </summary>
    internal static readonly XSharp.__Symbol _fecform6win = new XSharp.__Symbol("FECFORM6WIN");

    internal static readonly XSharp.__Symbol _fecrepwindow = new XSharp.__Symbol("FECREPWINDOW");

    internal static readonly XSharp.__Symbol _fectab1 = new XSharp.__Symbol("FECTAB1");

    internal static readonly XSharp.__Symbol _fectab2 = new XSharp.__Symbol("FECTAB2");

    internal static readonly XSharp.__Symbol _fectab3 = new XSharp.__Symbol("FECTAB3");

    internal static readonly XSharp.__Symbol _fectab4 = new XSharp.__Symbol("FECTAB4");

    internal static readonly XSharp.__Symbol _fectab5 = new XSharp.__Symbol("FECTAB5");

    internal static readonly XSharp.__Symbol _cyclesle = new XSharp.__Symbol("CYCLESLE");

    internal static readonly XSharp.__Symbol _cyclestartsle = new XSharp.__Symbol("CYCLESTARTSLE");

    internal static readonly XSharp.__Symbol _electiongb = new XSharp.__Symbol("ELECTIONGB");

    /// <summary>
    /// APRIL15RB and later entries such as JAN15RB and DAY30RB contain digits in the middle of
    /// their text. The digits are ordinary characters in the symbol, with no numeric meaning inside
    /// this class.
    /// </summary>
    internal static readonly XSharp.__Symbol _april15rb = new XSharp.__Symbol("APRIL15RB");

    internal static readonly XSharp.__Symbol _july15rb = new XSharp.__Symbol("JULY15RB");

    internal static readonly XSharp.__Symbol _october15rb = new XSharp.__Symbol("OCTOBER15RB");

    internal static readonly XSharp.__Symbol _yearendrb = new XSharp.__Symbol("YEARENDRB");

    internal static readonly XSharp.__Symbol _midyearrb = new XSharp.__Symbol("MIDYEARRB");

    internal static readonly XSharp.__Symbol _terminaterb = new XSharp.__Symbol("TERMINATERB");

    internal static readonly XSharp.__Symbol _febrb = new XSharp.__Symbol("FEBRB");

    internal static readonly XSharp.__Symbol _marchrb = new XSharp.__Symbol("MARCHRB");

    internal static readonly XSharp.__Symbol _aprilrb = new XSharp.__Symbol("APRILRB");

    internal static readonly XSharp.__Symbol _mayrb = new XSharp.__Symbol("MAYRB");

    internal static readonly XSharp.__Symbol _junerb = new XSharp.__Symbol("JUNERB");

    internal static readonly XSharp.__Symbol _julyrb = new XSharp.__Symbol("JULYRB");

    internal static readonly XSharp.__Symbol _augrb = new XSharp.__Symbol("AUGRB");

    internal static readonly XSharp.__Symbol _septrb = new XSharp.__Symbol("SEPTRB");

    internal static readonly XSharp.__Symbol _octrb = new XSharp.__Symbol("OCTRB");

    internal static readonly XSharp.__Symbol _novrb = new XSharp.__Symbol("NOVRB");

    internal static readonly XSharp.__Symbol _decrb = new XSharp.__Symbol("DECRB");

    /// <summary>
    /// YRENDRB and the earlier YEARENDRB are two different texts and so two symbols. Code that
    /// reads one will not match a symbol built from the other.
    /// </summary>
    internal static readonly XSharp.__Symbol _yrendrb = new XSharp.__Symbol("YRENDRB");

    internal static readonly XSharp.__Symbol _preprimaryrb = new XSharp.__Symbol("PREPRIMARYRB");

    internal static readonly XSharp.__Symbol _pregeneralrb = new XSharp.__Symbol("PREGENERALRB");

    internal static readonly XSharp.__Symbol _prerunoffrb = new XSharp.__Symbol("PRERUNOFFRB");

    internal static readonly XSharp.__Symbol _prespecialrb = new XSharp.__Symbol("PRESPECIALRB");

    internal static readonly XSharp.__Symbol _preconvrb = new XSharp.__Symbol("PRECONVRB");

    internal static readonly XSharp.__Symbol _postgeneralrb = new XSharp.__Symbol("POSTGENERALRB");

    internal static readonly XSharp.__Symbol _postrunoffrb = new XSharp.__Symbol("POSTRUNOFFRB");

    internal static readonly XSharp.__Symbol _postspecialrb = new XSharp.__Symbol("POSTSPECIALRB");

    internal static readonly XSharp.__Symbol _postconvrb = new XSharp.__Symbol("POSTCONVRB");

    internal static readonly XSharp.__Symbol _eldatesle = new XSharp.__Symbol("ELDATESLE");

    /// <summary>
    /// MONTHLYFX and the later MONTHLYRB share a stem but differ in their last letters, so they are
    /// unrelated symbols.
    /// </summary>
    internal static readonly XSharp.__Symbol _monthlyfx = new XSharp.__Symbol("MONTHLYFX");

    internal static readonly XSharp.__Symbol _preelectfx = new XSharp.__Symbol("PREELECTFX");

    internal static readonly XSharp.__Symbol _postelectfx = new XSharp.__Symbol("POSTELECTFX");

    internal static readonly XSharp.__Symbol _eldatefx = new XSharp.__Symbol("ELDATEFX");

    internal static readonly XSharp.__Symbol _onhandsle = new XSharp.__Symbol("ONHANDSLE");

    internal static readonly XSharp.__Symbol _pbonhand = new XSharp.__Symbol("PBONHAND");

    internal static readonly XSharp.__Symbol _yrbegincashsle = new XSharp.__Symbol("YRBEGINCASHSLE");

    internal static readonly XSharp.__Symbol _pbyrbegincash = new XSharp.__Symbol("PBYRBEGINCASH");

    internal static readonly XSharp.__Symbol _cashgb = new XSharp.__Symbol("CASHGB");

    internal static readonly XSharp.__Symbol _yrbegincashfx = new XSharp.__Symbol("YRBEGINCASHFX");

    internal static readonly XSharp.__Symbol _onhandfx = new XSharp.__Symbol("ONHANDFX");

    internal static readonly XSharp.__Symbol _cyclefx = new XSharp.__Symbol("CYCLEFX");

    internal static readonly XSharp.__Symbol _quarterlyfx = new XSharp.__Symbol("QUARTERLYFX");

    internal static readonly XSharp.__Symbol _postelectioncbx = new XSharp.__Symbol("POSTELECTIONCBX");

    internal static readonly XSharp.__Symbol _auditcbx = new XSharp.__Symbol("AUDITCBX");

    internal static readonly XSharp.__Symbol _typerbg = new XSharp.__Symbol("TYPERBG");

    internal static readonly XSharp.__Symbol _nationalcbx = new XSharp.__Symbol("NATIONALCBX");

    internal static readonly XSharp.__Symbol _presidentialrb = new XSharp.__Symbol("PRESIDENTIALRB");

    internal static readonly XSharp.__Symbol _housesencbx = new XSharp.__Symbol("HOUSESENCBX");

    internal static readonly XSharp.__Symbol _separatecbx = new XSharp.__Symbol("SEPARATECBX");

    internal static readonly XSharp.__Symbol _minfedcbx = new XSharp.__Symbol("MINFEDCBX");

    internal static readonly XSharp.__Symbol _minfedsle = new XSharp.__Symbol("MINFEDSLE");

    internal static readonly XSharp.__Symbol _minfedpctfx = new XSharp.__Symbol("MINFEDPCTFX");

    internal static readonly XSharp.__Symbol _orfx = new XSharp.__Symbol("ORFX");

    /// <summary>
    /// FUNDSEXPCBX shows the usual example of the naming pattern: the text "FUNDSEXPCBX" in lower
    /// case with an underscore in front gives _fundsexpcbx.
    /// </summary>
    internal static readonly XSharp.__Symbol _fundsexpcbx = new XSharp.__Symbol("FUNDSEXPCBX");

    internal static readonly XSharp.__Symbol _estfedfx = new XSharp.__Symbol("ESTFEDFX");

    internal static readonly XSharp.__Symbol _estfedpctfx = new XSharp.__Symbol("ESTFEDPCTFX");

    internal static readonly XSharp.__Symbol _estfedsle = new XSharp.__Symbol("ESTFEDSLE");

    internal static readonly XSharp.__Symbol _estnonfedpctfx = new XSharp.__Symbol("ESTNONFEDPCTFX");

    internal static readonly XSharp.__Symbol _estnonfedsle = new XSharp.__Symbol("ESTNONFEDSLE");

    internal static readonly XSharp.__Symbol _estnonfedfx = new XSharp.__Symbol("ESTNONFEDFX");

    internal static readonly XSharp.__Symbol _fedpctfx = new XSharp.__Symbol("FEDPCTFX");

    internal static readonly XSharp.__Symbol _fedpctsle = new XSharp.__Symbol("FEDPCTSLE");

    internal static readonly XSharp.__Symbol _adjustmentsfx = new XSharp.__Symbol("ADJUSTMENTSFX");

    internal static readonly XSharp.__Symbol _fedfx = new XSharp.__Symbol("FEDFX");

    internal static readonly XSharp.__Symbol _nonfedfx = new XSharp.__Symbol("NONFEDFX");

    internal static readonly XSharp.__Symbol _fedsupportsle = new XSharp.__Symbol("FEDSUPPORTSLE");

    internal static readonly XSharp.__Symbol _nonfedsupportsle = new XSharp.__Symbol("NONFEDSUPPORTSLE");

    internal static readonly XSharp.__Symbol _nationalrbg = new XSharp.__Symbol("NATIONALRBG");

    internal static readonly XSharp.__Symbol _partycbx = new XSharp.__Symbol("PARTYCBX");

    internal static readonly XSharp.__Symbol _radiobutton1 = new XSharp.__Symbol("RADIOBUTTON1");

    internal static readonly XSharp.__Symbol _radiobutton2 = new XSharp.__Symbol("RADIOBUTTON2");

    internal static readonly XSharp.__Symbol _radiobutton3 = new XSharp.__Symbol("RADIOBUTTON3");

    internal static readonly XSharp.__Symbol _radiobutton4 = new XSharp.__Symbol("RADIOBUTTON4");

    internal static readonly XSharp.__Symbol _percentagerbg = new XSharp.__Symbol("PERCENTAGERBG");

    /// <summary>
    /// In the LINE11ASLE to LINE23SLE run, the number and letter inside each text only set it apart
    /// from the others. LINE11ASLE and LINE11AISLE differ by a single inner letter, and they are
    /// still two symbols.
    /// </summary>
    internal static readonly XSharp.__Symbol _line11asle = new XSharp.__Symbol("LINE11ASLE");

    internal static readonly XSharp.__Symbol _line11aisle = new XSharp.__Symbol("LINE11AISLE");

    internal static readonly XSharp.__Symbol _line11bsle = new XSharp.__Symbol("LINE11BSLE");

    internal static readonly XSharp.__Symbol _line11csle = new XSharp.__Symbol("LINE11CSLE");

    internal static readonly XSharp.__Symbol _line11dsle = new XSharp.__Symbol("LINE11DSLE");

    internal static readonly XSharp.__Symbol _line12sle = new XSharp.__Symbol("LINE12SLE");

    internal static readonly XSharp.__Symbol _line13asle = new XSharp.__Symbol("LINE13ASLE");

    internal static readonly XSharp.__Symbol _line13bsle = new XSharp.__Symbol("LINE13BSLE");

    internal static readonly XSharp.__Symbol _line14sle = new XSharp.__Symbol("LINE14SLE");

    internal static readonly XSharp.__Symbol _line15sle = new XSharp.__Symbol("LINE15SLE");

    internal static readonly XSharp.__Symbol _line9sle = new XSharp.__Symbol("LINE9SLE");

    internal static readonly XSharp.__Symbol _line10sle = new XSharp.__Symbol("LINE10SLE");

    internal static readonly XSharp.__Symbol _line17sle = new XSharp.__Symbol("LINE17SLE");

    internal static readonly XSharp.__Symbol _line18sle = new XSharp.__Symbol("LINE18SLE");

    internal static readonly XSharp.__Symbol _line19asle = new XSharp.__Symbol("LINE19ASLE");

    internal static readonly XSharp.__Symbol _line19bsle = new XSharp.__Symbol("LINE19BSLE");

    internal static readonly XSharp.__Symbol _line20asle = new XSharp.__Symbol("LINE20ASLE");

    internal static readonly XSharp.__Symbol _line20bsle = new XSharp.__Symbol("LINE20BSLE");

    internal static readonly XSharp.__Symbol _line20csle = new XSharp.__Symbol("LINE20CSLE");

    internal static readonly XSharp.__Symbol _line21sle = new XSharp.__Symbol("LINE21SLE");

    internal static readonly XSharp.__Symbol _line23sle = new XSharp.__Symbol("LINE23SLE");

    internal static readonly XSharp.__Symbol _titlefx = new XSharp.__Symbol("TITLEFX");

    internal static readonly XSharp.__Symbol _committeefx = new XSharp.__Symbol("COMMITTEEFX");

    /// <summary>
    /// LINE11AFX is not the same symbol as LINE11ASLE. Only the ending of the text differs, but the
    /// whole text decides identity, so each one needs its own field.
    /// </summary>
    internal static readonly XSharp.__Symbol _line11afx = new XSharp.__Symbol("LINE11AFX");

    internal static readonly XSharp.__Symbol _line11aifx = new XSharp.__Symbol("LINE11AIFX");

    internal static readonly XSharp.__Symbol _line11bfx = new XSharp.__Symbol("LINE11BFX");

    internal static readonly XSharp.__Symbol _line11cfx = new XSharp.__Symbol("LINE11CFX");

    internal static readonly XSharp.__Symbol _line11dfx = new XSharp.__Symbol("LINE11DFX");

    internal static readonly XSharp.__Symbol _line11efx = new XSharp.__Symbol("LINE11EFX");

    internal static readonly XSharp.__Symbol _line12fx = new XSharp.__Symbol("LINE12FX");

    internal static readonly XSharp.__Symbol _line13afx = new XSharp.__Symbol("LINE13AFX");

    internal static readonly XSharp.__Symbol _line13bfx = new XSharp.__Symbol("LINE13BFX");

    internal static readonly XSharp.__Symbol _line13cfx = new XSharp.__Symbol("LINE13CFX");

    internal static readonly XSharp.__Symbol _line14fx = new XSharp.__Symbol("LINE14FX");

    internal static readonly XSharp.__Symbol _line15fx = new XSharp.__Symbol("LINE15FX");

    internal static readonly XSharp.__Symbol _line16fx = new XSharp.__Symbol("LINE16FX");

    internal static readonly XSharp.__Symbol _line17fx = new XSharp.__Symbol("LINE17FX");

    internal static readonly XSharp.__Symbol _line18fx = new XSharp.__Symbol("LINE18FX");

    internal static readonly XSharp.__Symbol _line19afx = new XSharp.__Symbol("LINE19AFX");

    internal static readonly XSharp.__Symbol _line19bfx = new XSharp.__Symbol("LINE19BFX");

    internal static readonly XSharp.__Symbol _line19cfx = new XSharp.__Symbol("LINE19CFX");

    internal static readonly XSharp.__Symbol _line20afx = new XSharp.__Symbol("LINE20AFX");

    internal static readonly XSharp.__Symbol _line20bfx = new XSharp.__Symbol("LINE20BFX");

    internal static readonly XSharp.__Symbol _line20cfx = new XSharp.__Symbol("LINE20CFX");

    internal static readonly XSharp.__Symbol _line20dfx = new XSharp.__Symbol("LINE20DFX");

    internal static readonly XSharp.__Symbol _line21fx = new XSharp.__Symbol("LINE21FX");

    internal static readonly XSharp.__Symbol _line22fx = new XSharp.__Symbol("LINE22FX");

    internal static readonly XSharp.__Symbol _line23fx = new XSharp.__Symbol("LINE23FX");

    internal static readonly XSharp.__Symbol _line27fx = new XSharp.__Symbol("LINE27FX");

    internal static readonly XSharp.__Symbol _line9fx = new XSharp.__Symbol("LINE9FX");

    internal static readonly XSharp.__Symbol _line10fx = new XSharp.__Symbol("LINE10FX");

    internal static readonly XSharp.__Symbol _line6cfx = new XSharp.__Symbol("LINE6CFX");

    internal static readonly XSharp.__Symbol _line7cfx = new XSharp.__Symbol("LINE7CFX");

    /// <summary>
    /// FXLINE11E and LINE11EFX hold the same parts in a different order and are separate symbols.
    /// The same holds for the other FXLINE entries and their LINE…FX partners.
    /// </summary>
    internal static readonly XSharp.__Symbol _fxline11e = new XSharp.__Symbol("FXLINE11E");

    internal static readonly XSharp.__Symbol _fxline13c = new XSharp.__Symbol("FXLINE13C");

    internal static readonly XSharp.__Symbol _fxline16 = new XSharp.__Symbol("FXLINE16");

    internal static readonly XSharp.__Symbol _fxline19c = new XSharp.__Symbol("FXLINE19C");

    internal static readonly XSharp.__Symbol _fxline20d = new XSharp.__Symbol("FXLINE20D");

    internal static readonly XSharp.__Symbol _fxline22 = new XSharp.__Symbol("FXLINE22");

    internal static readonly XSharp.__Symbol _fxline27 = new XSharp.__Symbol("FXLINE27");

    internal static readonly XSharp.__Symbol _fxline6c = new XSharp.__Symbol("FXLINE6C");

    internal static readonly XSharp.__Symbol _fxline7c = new XSharp.__Symbol("FXLINE7C");

    /// <summary>
    /// PBRECALC is a single entry with no numbered or reordered partner. Renaming its text affects
    /// only code that compares against this symbol.
    /// </summary>
    internal static readonly XSharp.__Symbol _pbrecalc = new XSharp.__Symbol("PBRECALC");

    internal static readonly XSharp.__Symbol _misctextmle = new XSharp.__Symbol("MISCTEXTMLE");

    /// <summary>
    /// OBACKREF and the later BACKREF differ by one leading letter and are distinct symbols. Code
    /// that compares against one does not match the other.
    /// </summary>
    internal static readonly XSharp.__Symbol _obackref = new XSharp.__Symbol("OBACKREF");

    internal static readonly XSharp.__Symbol _fkey = new XSharp.__Symbol("FKEY");

    internal static readonly XSharp.__Symbol _fcity = new XSharp.__Symbol("FCITY");

    internal static readonly XSharp.__Symbol _fehw = new XSharp.__Symbol("FEHW");

    internal static readonly XSharp.__Symbol _ocat = new XSharp.__Symbol("OCAT");

    internal static readonly XSharp.__Symbol _ftype = new XSharp.__Symbol("FTYPE");

    internal static readonly XSharp.__Symbol _f20mscdef = new XSharp.__Symbol("F20MSCDEF");

    internal static readonly XSharp.__Symbol _ocheck = new XSharp.__Symbol("OCHECK");

    internal static readonly XSharp.__Symbol _opgyr = new XSharp.__Symbol("OPGYR");

    internal static readonly XSharp.__Symbol _ocode = new XSharp.__Symbol("OCODE");

    internal static readonly XSharp.__Symbol _ochild = new XSharp.__Symbol("OCHILD");

    internal static readonly XSharp.__Symbol _otrans2 = new XSharp.__Symbol("OTRANS2");

    internal static readonly XSharp.__Symbol _otrans = new XSharp.__Symbol("OTRANS");

    internal static readonly XSharp.__Symbol _odr = new XSharp.__Symbol("ODR");

    internal static readonly XSharp.__Symbol _ocr = new XSharp.__Symbol("OCR");

    internal static readonly XSharp.__Symbol _odesc = new XSharp.__Symbol("ODESC");

    internal static readonly XSharp.__Symbol _ocommnt = new XSharp.__Symbol("OCOMMNT");

    internal static readonly XSharp.__Symbol _oprog = new XSharp.__Symbol("OPROG");

    internal static readonly XSharp.__Symbol _ochtype = new XSharp.__Symbol("OCHTYPE");

    internal static readonly XSharp.__Symbol _oplg = new XSharp.__Symbol("OPLG");

    internal static readonly XSharp.__Symbol _f17log = new XSharp.__Symbol("F17LOG");

    internal static readonly XSharp.__Symbol _fcandinfo = new XSharp.__Symbol("FCANDINFO");

    internal static readonly XSharp.__Symbol _fpref = new XSharp.__Symbol("FPREF");

    internal static readonly XSharp.__Symbol _ffirst = new XSharp.__Symbol("FFIRST");

    internal static readonly XSharp.__Symbol _fmiddle = new XSharp.__Symbol("FMIDDLE");

    internal static readonly XSharp.__Symbol _flast = new XSharp.__Symbol("FLAST");

    internal static readonly XSharp.__Symbol _fsuff = new XSharp.__Symbol("FSUFF");

    internal static readonly XSharp.__Symbol _foccu = new XSharp.__Symbol("FOCCU");

    internal static readonly XSharp.__Symbol _fcompany = new XSharp.__Symbol("FCOMPANY");

    internal static readonly XSharp.__Symbol _faddr1 = new XSharp.__Symbol("FADDR1");

    internal static readonly XSharp.__Symbol _faddr2 = new XSharp.__Symbol("FADDR2");

    internal static readonly XSharp.__Symbol _fzip = new XSharp.__Symbol("FZIP");

    /// <summary>
    /// KEY is a separate symbol from NKEY and FKEY. Symbols match by exact text, so no shorter text
    /// stands in for a longer one that contains it.
    /// </summary>
    internal static readonly XSharp.__Symbol _key = new XSharp.__Symbol("KEY");

    internal static readonly XSharp.__Symbol _filenum = new XSharp.__Symbol("FILENUM");

    internal static readonly XSharp.__Symbol _regnum = new XSharp.__Symbol("REGNUM");

    internal static readonly XSharp.__Symbol _address1 = new XSharp.__Symbol("ADDRESS1");

    internal static readonly XSharp.__Symbol _address2 = new XSharp.__Symbol("ADDRESS2");

    internal static readonly XSharp.__Symbol _city = new XSharp.__Symbol("CITY");

    internal static readonly XSharp.__Symbol _state = new XSharp.__Symbol("STATE");

    internal static readonly XSharp.__Symbol _zip = new XSharp.__Symbol("ZIP");

    internal static readonly XSharp.__Symbol _occupation = new XSharp.__Symbol("OCCUPATION");

    internal static readonly XSharp.__Symbol _employer = new XSharp.__Symbol("EMPLOYER");

    /// <summary>
    /// FORM differs from FORM_TYPE and PFORM_TYPE. The underscore and any added letters produce a
    /// different symbol.
    /// </summary>
    internal static readonly XSharp.__Symbol _form = new XSharp.__Symbol("FORM");

    /// <summary>
    /// AMOUNT2 sits beside AMOUNT, AMOUNT_A and AMOUNT_B, and each is its own symbol. For example,
    /// the text "AMOUNT_B" maps to the field _amount_b by lower-casing it and adding one leading
    /// underscore, with its inner underscore kept.
    /// </summary>
    internal static readonly XSharp.__Symbol _amount2 = new XSharp.__Symbol("AMOUNT2");

    internal static readonly XSharp.__Symbol _util = new XSharp.__Symbol("UTIL");

    internal static readonly XSharp.__Symbol _event = new XSharp.__Symbol("EVENT");

    internal static readonly XSharp.__Symbol _itemcode = new XSharp.__Symbol("ITEMCODE");

    internal static readonly XSharp.__Symbol _purpose = new XSharp.__Symbol("PURPOSE");

    internal static readonly XSharp.__Symbol _category = new XSharp.__Symbol("CATEGORY");

    internal static readonly XSharp.__Symbol _record = new XSharp.__Symbol("RECORD");

    internal static readonly XSharp.__Symbol _trans = new XSharp.__Symbol("TRANS");

    internal static readonly XSharp.__Symbol _backref = new XSharp.__Symbol("BACKREF");

    internal static readonly XSharp.__Symbol _child = new XSharp.__Symbol("CHILD");

    internal static readonly XSharp.__Symbol _drcode = new XSharp.__Symbol("DRCODE");

    internal static readonly XSharp.__Symbol _crcode = new XSharp.__Symbol("CRCODE");

    /// <summary>
    /// MEMOX and MEMOTEXT share a prefix but, as with every prefix in this table, they share no
    /// identity.
    /// </summary>
    internal static readonly XSharp.__Symbol _memox = new XSharp.__Symbol("MEMOX");

    internal static readonly XSharp.__Symbol _memotext = new XSharp.__Symbol("MEMOTEXT");

    internal static readonly XSharp.__Symbol _f17ano = new XSharp.__Symbol("F17ANO");

    internal static readonly XSharp.__Symbol _f17plg = new XSharp.__Symbol("F17PLG");

    internal static readonly XSharp.__Symbol _flookup = new XSharp.__Symbol("FLOOKUP");

    internal static readonly XSharp.__Symbol _fano = new XSharp.__Symbol("FANO");

    internal static readonly XSharp.__Symbol _ftitle = new XSharp.__Symbol("FTITLE");

    internal static readonly XSharp.__Symbol _fcash = new XSharp.__Symbol("FCASH");

    internal static readonly XSharp.__Symbol _fcode = new XSharp.__Symbol("FCODE");

    internal static readonly XSharp.__Symbol _fahw = new XSharp.__Symbol("FAHW");

    /// <summary>
    /// OANO2 is declared far from OANO. Where a field sits in this table has no bearing on its
    /// value, so related texts can be found only by name.
    /// </summary>
    internal static readonly XSharp.__Symbol _oano2 = new XSharp.__Symbol("OANO2");

    internal static readonly XSharp.__Symbol _fdesc = new XSharp.__Symbol("FDESC");

    /// <summary>
    /// ALPHACBX is one of a set of entries ending in CBX. The ending is part of the text and gives
    /// no shared behaviour to these fields.
    /// </summary>
    internal static readonly XSharp.__Symbol _alphacbx = new XSharp.__Symbol("ALPHACBX");

    internal static readonly XSharp.__Symbol _nstyle1rb = new XSharp.__Symbol("NSTYLE1RB");

    internal static readonly XSharp.__Symbol _nstyle2rb = new XSharp.__Symbol("NSTYLE2RB");

    internal static readonly XSharp.__Symbol _nstyle3rb = new XSharp.__Symbol("NSTYLE3RB");

    internal static readonly XSharp.__Symbol _nstyle4rb = new XSharp.__Symbol("NSTYLE4RB");

    internal static readonly XSharp.__Symbol _nstyle5rb = new XSharp.__Symbol("NSTYLE5RB");

    internal static readonly XSharp.__Symbol _nstyle6rb = new XSharp.__Symbol("NSTYLE6RB");

    /// <summary>
    /// PGYRSLE and PGYRDSLE differ by one inner letter, and so do CATSLE and CATDSLE, which gives
    /// two symbols in each pair.
    /// </summary>
    internal static readonly XSharp.__Symbol _pgyrsle = new XSharp.__Symbol("PGYRSLE");

    internal static readonly XSharp.__Symbol _pgyrdsle = new XSharp.__Symbol("PGYRDSLE");

    internal static readonly XSharp.__Symbol _f20state = new XSharp.__Symbol("F20STATE");

    internal static readonly XSharp.__Symbol _catsle = new XSharp.__Symbol("CATSLE");

    internal static readonly XSharp.__Symbol _catdsle = new XSharp.__Symbol("CATDSLE");

    internal static readonly XSharp.__Symbol _amtfwdsle = new XSharp.__Symbol("AMTFWDSLE");

    internal static readonly XSharp.__Symbol _cmteidsle = new XSharp.__Symbol("CMTEIDSLE");

    internal static readonly XSharp.__Symbol _itemcsle = new XSharp.__Symbol("ITEMCSLE");

    internal static readonly XSharp.__Symbol _itemesle = new XSharp.__Symbol("ITEMESLE");

    internal static readonly XSharp.__Symbol _groupbox1 = new XSharp.__Symbol("GROUPBOX1");

    internal static readonly XSharp.__Symbol _periodesle = new XSharp.__Symbol("PERIODESLE");

    internal static readonly XSharp.__Symbol _periodcsle = new XSharp.__Symbol("PERIODCSLE");

    internal static readonly XSharp.__Symbol _electioncsle = new XSharp.__Symbol("ELECTIONCSLE");

    internal static readonly XSharp.__Symbol _electionesle = new XSharp.__Symbol("ELECTIONESLE");

    internal static readonly XSharp.__Symbol _cyclecsle = new XSharp.__Symbol("CYCLECSLE");

    internal static readonly XSharp.__Symbol _cycleesle = new XSharp.__Symbol("CYCLEESLE");

    internal static readonly XSharp.__Symbol _yearcsle = new XSharp.__Symbol("YEARCSLE");

    internal static readonly XSharp.__Symbol _yearesle = new XSharp.__Symbol("YEARESLE");

    internal static readonly XSharp.__Symbol _startpagesle = new XSharp.__Symbol("STARTPAGESLE");

    internal static readonly XSharp.__Symbol _occupationcbx = new XSharp.__Symbol("OCCUPATIONCBX");

    internal static readonly XSharp.__Symbol _employercbx = new XSharp.__Symbol("EMPLOYERCBX");

    internal static readonly XSharp.__Symbol _empladdrcbx = new XSharp.__Symbol("EMPLADDRCBX");

    internal static readonly XSharp.__Symbol _pgyrcbx = new XSharp.__Symbol("PGYRCBX");

    internal static readonly XSharp.__Symbol _contdesccbx = new XSharp.__Symbol("CONTDESCCBX");

    internal static readonly XSharp.__Symbol _inkinddesccbx = new XSharp.__Symbol("INKINDDESCCBX");

    internal static readonly XSharp.__Symbol _inkindtotcbx = new XSharp.__Symbol("INKINDTOTCBX");

    internal static readonly XSharp.__Symbol _unitemizedtotcbx = new XSharp.__Symbol("UNITEMIZEDTOTCBX");

    internal static readonly XSharp.__Symbol _reportaggrcbx = new XSharp.__Symbol("REPORTAGGRCBX");

    internal static readonly XSharp.__Symbol _electionaggrcbx = new XSharp.__Symbol("ELECTIONAGGRCBX");

    internal static readonly XSharp.__Symbol _yearaggrcbx = new XSharp.__Symbol("YEARAGGRCBX");

    internal static readonly XSharp.__Symbol _cycleaggrcbx = new XSharp.__Symbol("CYCLEAGGRCBX");

    internal static readonly XSharp.__Symbol _categoryfx = new XSharp.__Symbol("CATEGORYFX");

    internal static readonly XSharp.__Symbol _pgyrfx = new XSharp.__Symbol("PGYRFX");

    internal static readonly XSharp.__Symbol _cyclebeginfx = new XSharp.__Symbol("CYCLEBEGINFX");

    internal static readonly XSharp.__Symbol _fwdfx = new XSharp.__Symbol("FWDFX");

    internal static readonly XSharp.__Symbol _startpagefx = new XSharp.__Symbol("STARTPAGEFX");

    internal static readonly XSharp.__Symbol _cmteidfx = new XSharp.__Symbol("CMTEIDFX");

    internal static readonly XSharp.__Symbol _thresholdgb = new XSharp.__Symbol("THRESHOLDGB");

    /// <summary>
    /// PGYRFX1 and PGYRFX2 add digits to the earlier PGYRFX. That gives three independent symbols
    /// rather than one symbol with variants.
    /// </summary>
    internal static readonly XSharp.__Symbol _pgyrfx1 = new XSharp.__Symbol("PGYRFX1");

    internal static readonly XSharp.__Symbol _pgyrfx2 = new XSharp.__Symbol("PGYRFX2");

    internal static readonly XSharp.__Symbol _itemfx = new XSharp.__Symbol("ITEMFX");

    internal static readonly XSharp.__Symbol _periodfx = new XSharp.__Symbol("PERIODFX");

    internal static readonly XSharp.__Symbol _electionfx = new XSharp.__Symbol("ELECTIONFX");

    internal static readonly XSharp.__Symbol _printgb = new XSharp.__Symbol("PRINTGB");

    internal static readonly XSharp.__Symbol _aggregatefx = new XSharp.__Symbol("AGGREGATEFX");

    internal static readonly XSharp.__Symbol _receiptsfx = new XSharp.__Symbol("RECEIPTSFX");

    internal static readonly XSharp.__Symbol _fxreceipts = new XSharp.__Symbol("FXRECEIPTS");

    /// <summary>
    /// NSTYLERBG is declared after NSTYLE1RB to NSTYLE6RB. Nothing in this class links the group's
    /// text to those numbered texts.
    /// </summary>
    internal static readonly XSharp.__Symbol _nstylerbg = new XSharp.__Symbol("NSTYLERBG");

    internal static readonly XSharp.__Symbol _strepwindow = new XSharp.__Symbol("STREPWINDOW");

    internal static readonly XSharp.__Symbol _fcandano = new XSharp.__Symbol("FCANDANO");

    internal static readonly XSharp.__Symbol _lastincomesle = new XSharp.__Symbol("LASTINCOMESLE");

    internal static readonly XSharp.__Symbol _lastexpendsle = new XSharp.__Symbol("LASTEXPENDSLE");

    internal static readonly XSharp.__Symbol _municipalrb = new XSharp.__Symbol("MUNICIPALRB");

    internal static readonly XSharp.__Symbol _primaryrb = new XSharp.__Symbol("PRIMARYRB");

    internal static readonly XSharp.__Symbol _generalrb = new XSharp.__Symbol("GENERALRB");

    internal static readonly XSharp.__Symbol _yearstartrb = new XSharp.__Symbol("YEARSTARTRB");

    internal static readonly XSharp.__Symbol _day30rb = new XSharp.__Symbol("DAY30RB");

    internal static readonly XSharp.__Symbol _day7rb = new XSharp.__Symbol("DAY7RB");

    internal static readonly XSharp.__Symbol _day105rb = new XSharp.__Symbol("DAY105RB");

    internal static readonly XSharp.__Symbol _totalfx = new XSharp.__Symbol("TOTALFX");

    /// <summary>
    /// FXCTOTAL and FXDTOTAL differ by one letter. Swapping the two fields at a call site would
    /// compile without complaint yet compare against the wrong symbol.
    /// </summary>
    internal static readonly XSharp.__Symbol _fxctotal = new XSharp.__Symbol("FXCTOTAL");

    internal static readonly XSharp.__Symbol _fxdtotal = new XSharp.__Symbol("FXDTOTAL");

    internal static readonly XSharp.__Symbol _incomefx = new XSharp.__Symbol("INCOMEFX");

    internal static readonly XSharp.__Symbol _expendituresfx = new XSharp.__Symbol("EXPENDITURESFX");

    internal static readonly XSharp.__Symbol _periodgb = new XSharp.__Symbol("PERIODGB");

    internal static readonly XSharp.__Symbol _fxdcamptotal = new XSharp.__Symbol("FXDCAMPTOTAL");

    internal static readonly XSharp.__Symbol _fxccamptotal = new XSharp.__Symbol("FXCCAMPTOTAL");

    internal static readonly XSharp.__Symbol _lasttotalfx = new XSharp.__Symbol("LASTTOTALFX");

    internal static readonly XSharp.__Symbol _camptotalfx = new XSharp.__Symbol("CAMPTOTALFX");

    internal static readonly XSharp.__Symbol _fxbalance = new XSharp.__Symbol("FXBALANCE");

    internal static readonly XSharp.__Symbol _balancefx = new XSharp.__Symbol("BALANCEFX");

    internal static readonly XSharp.__Symbol _electionrbg = new XSharp.__Symbol("ELECTIONRBG");

    internal static readonly XSharp.__Symbol _reportrbg = new XSharp.__Symbol("REPORTRBG");

    internal static readonly XSharp.__Symbol _akrepwindow = new XSharp.__Symbol("AKREPWINDOW");

    /// <summary>
    /// PBPRINT is distinct from PRINT, PRINTBAR and FPRINT. Each is a whole text, so none of them
    /// matches another.
    /// </summary>
    internal static readonly XSharp.__Symbol _pbprint = new XSharp.__Symbol("PBPRINT");

    internal static readonly XSharp.__Symbol _fxincrease = new XSharp.__Symbol("FXINCREASE");

    internal static readonly XSharp.__Symbol _increasefx = new XSharp.__Symbol("INCREASEFX");

    internal static readonly XSharp.__Symbol _fxpayments = new XSharp.__Symbol("FXPAYMENTS");

    internal static readonly XSharp.__Symbol _paymentsfx = new XSharp.__Symbol("PAYMENTSFX");

    internal static readonly XSharp.__Symbol _fxendbal = new XSharp.__Symbol("FXENDBAL");

    internal static readonly XSharp.__Symbol _endbalfx = new XSharp.__Symbol("ENDBALFX");

    /// <summary>
    /// CALF460WIN contains digits in its middle. They are plain characters of the symbol and are
    /// not parsed or checked here.
    /// </summary>
    internal static readonly XSharp.__Symbol _calf460win = new XSharp.__Symbol("CALF460WIN");

    internal static readonly XSharp.__Symbol _tabcal1 = new XSharp.__Symbol("TABCAL1");

    internal static readonly XSharp.__Symbol _tabcal2 = new XSharp.__Symbol("TABCAL2");

    internal static readonly XSharp.__Symbol _tabcal3 = new XSharp.__Symbol("TABCAL3");

    internal static readonly XSharp.__Symbol _tabcal4 = new XSharp.__Symbol("TABCAL4");

    internal static readonly XSharp.__Symbol _tabcal5 = new XSharp.__Symbol("TABCAL5");

    internal static readonly XSharp.__Symbol _tabcal6 = new XSharp.__Symbol("TABCAL6");

    internal static readonly XSharp.__Symbol _tabcal7 = new XSharp.__Symbol("TABCAL7");

    internal static readonly XSharp.__Symbol _begincashfx = new XSharp.__Symbol("BEGINCASHFX");

    internal static readonly XSharp.__Symbol _begincashsle = new XSharp.__Symbol("BEGINCASHSLE");

    internal static readonly XSharp.__Symbol _cmtetypegb = new XSharp.__Symbol("CMTETYPEGB");

    internal static readonly XSharp.__Symbol _candcbx = new XSharp.__Symbol("CANDCBX");

    internal static readonly XSharp.__Symbol _candrb = new XSharp.__Symbol("CANDRB");

    internal static readonly XSharp.__Symbol _recallrb = new XSharp.__Symbol("RECALLRB");

    internal static readonly XSharp.__Symbol _sponsoredrb = new XSharp.__Symbol("SPONSOREDRB");

    internal static readonly XSharp.__Symbol _smallconrb = new XSharp.__Symbol("SMALLCONRB");

    internal static readonly XSharp.__Symbol _primcbx = new XSharp.__Symbol("PRIMCBX");

    internal static readonly XSharp.__Symbol _ballotcbx = new XSharp.__Symbol("BALLOTCBX");

    internal static readonly XSharp.__Symbol _balprimaryrb = new XSharp.__Symbol("BALPRIMARYRB");

    internal static readonly XSharp.__Symbol _balcontrolrb = new XSharp.__Symbol("BALCONTROLRB");

    internal static readonly XSharp.__Symbol _balsponsorrb = new XSharp.__Symbol("BALSPONSORRB");

    internal static readonly XSharp.__Symbol _gencbx = new XSharp.__Symbol("GENCBX");

    internal static readonly XSharp.__Symbol _candrbg = new XSharp.__Symbol("CANDRBG");

    internal static readonly XSharp.__Symbol _genrbg = new XSharp.__Symbol("GENRBG");

    internal static readonly XSharp.__Symbol _ballotrbg = new XSharp.__Symbol("BALLOTRBG");

    internal static readonly XSharp.__Symbol _preelectrb = new XSharp.__Symbol("PREELECTRB");

    internal static readonly XSharp.__Symbol _semiannualrb = new XSharp.__Symbol("SEMIANNUALRB");

    internal static readonly XSharp.__Symbol _terminationrb = new XSharp.__Symbol("TERMINATIONRB");

    internal static readonly XSharp.__Symbol _quarterlyrb = new XSharp.__Symbol("QUARTERLYRB");

    internal static readonly XSharp.__Symbol _oddyearrb = new XSharp.__Symbol("ODDYEARRB");

    internal static readonly XSharp.__Symbol _supplementrb = new XSharp.__Symbol("SUPPLEMENTRB");

    internal static readonly XSharp.__Symbol _amendmentmle = new XSharp.__Symbol("AMENDMENTMLE");

    internal static readonly XSharp.__Symbol _stmttyperbg = new XSharp.__Symbol("STMTTYPERBG");

    internal static readonly XSharp.__Symbol _streetfx = new XSharp.__Symbol("STREETFX");

    internal static readonly XSharp.__Symbol _fxstreet = new XSharp.__Symbol("FXSTREET");

    internal static readonly XSharp.__Symbol _fxname = new XSharp.__Symbol("FXNAME");

    internal static readonly XSharp.__Symbol _fxcity = new XSharp.__Symbol("FXCITY");

    internal static readonly XSharp.__Symbol _fxmailcity = new XSharp.__Symbol("FXMAILCITY");

    internal static readonly XSharp.__Symbol _fxmailaddr = new XSharp.__Symbol("FXMAILADDR");

    internal static readonly XSharp.__Symbol _mailaddrfx = new XSharp.__Symbol("MAILADDRFX");

    internal static readonly XSharp.__Symbol _fxemail = new XSharp.__Symbol("FXEMAIL");

    internal static readonly XSharp.__Symbol _emailfx = new XSharp.__Symbol("EMAILFX");

    internal static readonly XSharp.__Symbol _fxid = new XSharp.__Symbol("FXID");

    internal static readonly XSharp.__Symbol _idfx = new XSharp.__Symbol("IDFX");

    internal static readonly XSharp.__Symbol _fxphone1 = new XSharp.__Symbol("FXPHONE1");

    internal static readonly XSharp.__Symbol _phone1fx = new XSharp.__Symbol("PHONE1FX");

    internal static readonly XSharp.__Symbol _faxfx = new XSharp.__Symbol("FAXFX");

    internal static readonly XSharp.__Symbol _fxfax = new XSharp.__Symbol("FXFAX");

    /// <summary>
    /// FXTREAS and TREASFX swap the same two parts, and so do FXATREAS and ATREASFX. Each pair is
    /// two symbols, as with the other reordered pairs in this table.
    /// </summary>
    internal static readonly XSharp.__Symbol _fxtreas = new XSharp.__Symbol("FXTREAS");

    internal static readonly XSharp.__Symbol _treasfx = new XSharp.__Symbol("TREASFX");

    internal static readonly XSharp.__Symbol _fxatreas = new XSharp.__Symbol("FXATREAS");

    internal static readonly XSharp.__Symbol _atreasfx = new XSharp.__Symbol("ATREASFX");

    /// <summary>
    /// DUMMYSLE is built in the same way as every other entry. This class gives it no special
    /// handling.
    /// </summary>
    internal static readonly XSharp.__Symbol _dummysle = new XSharp.__Symbol("DUMMYSLE");

    internal static readonly XSharp.__Symbol _fxphone2 = new XSharp.__Symbol("FXPHONE2");

    internal static readonly XSharp.__Symbol _phone2fx = new XSharp.__Symbol("PHONE2FX");

    internal static readonly XSharp.__Symbol _fxverify = new XSharp.__Symbol("FXVERIFY");

    internal static readonly XSharp.__Symbol _groupbox2 = new XSharp.__Symbol("GROUPBOX2");

    internal static readonly XSharp.__Symbol _groupbox3 = new XSharp.__Symbol("GROUPBOX3");

    internal static readonly XSharp.__Symbol _groupbox4 = new XSharp.__Symbol("GROUPBOX4");

    /// <summary>
    /// FXEX1 to FXEX8 are declared out of numeric order, with FXEX6 last. Because initialization
    /// order does not affect values, a lookup should use the field name, not its position.
    /// </summary>
    internal static readonly XSharp.__Symbol _fxex1 = new XSharp.__Symbol("FXEX1");

    internal static readonly XSharp.__Symbol _fxex2 = new XSharp.__Symbol("FXEX2");

    internal static readonly XSharp.__Symbol _fxex3 = new XSharp.__Symbol("FXEX3");

    internal static readonly XSharp.__Symbol _fxex4 = new XSharp.__Symbol("FXEX4");

    internal static readonly XSharp.__Symbol _signature1sle = new XSharp.__Symbol("SIGNATURE1SLE");

    internal static readonly XSharp.__Symbol _signature2sle = new XSharp.__Symbol("SIGNATURE2SLE");

    internal static readonly XSharp.__Symbol _signature3sle = new XSharp.__Symbol("SIGNATURE3SLE");

    internal static readonly XSharp.__Symbol _signature4sle = new XSharp.__Symbol("SIGNATURE4SLE");

    internal static readonly XSharp.__Symbol _fxex5 = new XSharp.__Symbol("FXEX5");

    internal static readonly XSharp.__Symbol _fxex7 = new XSharp.__Symbol("FXEX7");

    internal static readonly XSharp.__Symbol _fxex8 = new XSharp.__Symbol("FXEX8");

    internal static readonly XSharp.__Symbol _fxex6 = new XSharp.__Symbol("FXEX6");

    internal static readonly XSharp.__Symbol _fxcandname = new XSharp.__Symbol("FXCANDNAME");

    internal static readonly XSharp.__Symbol _fxoffice = new XSharp.__Symbol("FXOFFICE");

    internal static readonly XSharp.__Symbol _fxdistrict = new XSharp.__Symbol("FXDISTRICT");

    internal static readonly XSharp.__Symbol _relname1sle = new XSharp.__Symbol("RELNAME1SLE");

    internal static readonly XSharp.__Symbol _reladdr1sle = new XSharp.__Symbol("RELADDR1SLE");

    internal static readonly XSharp.__Symbol _relcity1sle = new XSharp.__Symbol("RELCITY1SLE");

    internal static readonly XSharp.__Symbol _relstate1sle = new XSharp.__Symbol("RELSTATE1SLE");

    internal static readonly XSharp.__Symbol _relzip1sle = new XSharp.__Symbol("RELZIP1SLE");

    internal static readonly XSharp.__Symbol _relarea1sle = new XSharp.__Symbol("RELAREA1SLE");

    internal static readonly XSharp.__Symbol _relphone1sle = new XSharp.__Symbol("RELPHONE1SLE");

    internal static readonly XSharp.__Symbol _reltreas1sle = new XSharp.__Symbol("RELTREAS1SLE");

    internal static readonly XSharp.__Symbol _control1cbx = new XSharp.__Symbol("CONTROL1CBX");

    internal static readonly XSharp.__Symbol _commid1sle = new XSharp.__Symbol("COMMID1SLE");

    internal static readonly XSharp.__Symbol _relname2sle = new XSharp.__Symbol("RELNAME2SLE");

    internal static readonly XSharp.__Symbol _reladdr2sle = new XSharp.__Symbol("RELADDR2SLE");

    internal static readonly XSharp.__Symbol _relcity2sle = new XSharp.__Symbol("RELCITY2SLE");

    internal static readonly XSharp.__Symbol _relstate2sle = new XSharp.__Symbol("RELSTATE2SLE");

    internal static readonly XSharp.__Symbol _relzip2sle = new XSharp.__Symbol("RELZIP2SLE");

    internal static readonly XSharp.__Symbol _relarea2sle = new XSharp.__Symbol("RELAREA2SLE");

    internal static readonly XSharp.__Symbol _relphone2sle = new XSharp.__Symbol("RELPHONE2SLE");

    internal static readonly XSharp.__Symbol _reltreas2sle = new XSharp.__Symbol("RELTREAS2SLE");

    internal static readonly XSharp.__Symbol _control2cbx = new XSharp.__Symbol("CONTROL2CBX");

    /// <summary>
    /// FIXEDTEXT9 and FIXEDTEXT10 are separate from the earlier FIXEDTEXT entries. FIXEDTEXT10 is
    /// not a longer form of FIXEDTEXT1 as far as symbol matching goes.
    /// </summary>
    internal static readonly XSharp.__Symbol _fixedtext9 = new XSharp.__Symbol("FIXEDTEXT9");

    internal static readonly XSharp.__Symbol _commid2sle = new XSharp.__Symbol("COMMID2SLE");

    internal static readonly XSharp.__Symbol _fixedtext10 = new XSharp.__Symbol("FIXEDTEXT10");

    internal static readonly XSharp.__Symbol _treas1fx = new XSharp.__Symbol("TREAS1FX");

    internal static readonly XSharp.__Symbol _treas2fx = new XSharp.__Symbol("TREAS2FX");

    internal static readonly XSharp.__Symbol _namesle = new XSharp.__Symbol("NAMESLE");

    internal static readonly XSharp.__Symbol _ballotfx = new XSharp.__Symbol("BALLOTFX");

    internal static readonly XSharp.__Symbol _ballotsle = new XSharp.__Symbol("BALLOTSLE");

    internal static readonly XSharp.__Symbol _jurisdictionfx = new XSharp.__Symbol("JURISDICTIONFX");

    internal static readonly XSharp.__Symbol _jurisdictionsle = new XSharp.__Symbol("JURISDICTIONSLE");

    internal static readonly XSharp.__Symbol _supportrb = new XSharp.__Symbol("SUPPORTRB");

    internal static readonly XSharp.__Symbol _opposerb = new XSharp.__Symbol("OPPOSERB");

    internal static readonly XSharp.__Symbol _jurisfx = new XSharp.__Symbol("JURISFX");

    internal static readonly XSharp.__Symbol _jurissle = new XSharp.__Symbol("JURISSLE");

    internal static readonly XSharp.__Symbol _supportrbg = new XSharp.__Symbol("SUPPORTRBG");

    /// <summary>
    /// In NAME1SLE to NAME4SLE and the SUPPORT and OPPOSE numbered texts, the digit is part of each
    /// symbol, so each of these fields has to be named on its own.
    /// </summary>
    internal static readonly XSharp.__Symbol _name1sle = new XSharp.__Symbol("NAME1SLE");

    internal static readonly XSharp.__Symbol _support1rb = new XSharp.__Symbol("SUPPORT1RB");

    internal static readonly XSharp.__Symbol _oppose1rb = new XSharp.__Symbol("OPPOSE1RB");

    internal static readonly XSharp.__Symbol _name2sle = new XSharp.__Symbol("NAME2SLE");

    internal static readonly XSharp.__Symbol _support2rb = new XSharp.__Symbol("SUPPORT2RB");

    internal static readonly XSharp.__Symbol _oppose2rb = new XSharp.__Symbol("OPPOSE2RB");

    internal static readonly XSharp.__Symbol _name3sle = new XSharp.__Symbol("NAME3SLE");

    internal static readonly XSharp.__Symbol _support3rb = new XSharp.__Symbol("SUPPORT3RB");

    internal static readonly XSharp.__Symbol _oppose3rb = new XSharp.__Symbol("OPPOSE3RB");

    internal static readonly XSharp.__Symbol _name4sle = new XSharp.__Symbol("NAME4SLE");

    internal static readonly XSharp.__Symbol _support4rb = new XSharp.__Symbol("SUPPORT4RB");

    internal static readonly XSharp.__Symbol _oppose4rb = new XSharp.__Symbol("OPPOSE4RB");

    /// <summary>
    /// SUPPORT1RBG to SUPPORT4RBG differ from SUPPORT1RB to SUPPORT4RB by one final letter. They
    /// are not interchangeable.
    /// </summary>
    internal static readonly XSharp.__Symbol _support1rbg = new XSharp.__Symbol("SUPPORT1RBG");

    internal static readonly XSharp.__Symbol _support2rbg = new XSharp.__Symbol("SUPPORT2RBG");

    internal static readonly XSharp.__Symbol _support3rbg = new XSharp.__Symbol("SUPPORT3RBG");

    internal static readonly XSharp.__Symbol _support4rbg = new XSharp.__Symbol("SUPPORT4RBG");

    internal static readonly XSharp.__Symbol _f20tel1 = new XSharp.__Symbol("F20TEL1");

    internal static readonly XSharp.__Symbol _f20tel2 = new XSharp.__Symbol("F20TEL2");

    internal static readonly XSharp.__Symbol _f20fax = new XSharp.__Symbol("F20FAX");

    internal static readonly XSharp.__Symbol _f20email = new XSharp.__Symbol("F20EMAIL");

    internal static readonly XSharp.__Symbol _f20mail = new XSharp.__Symbol("F20MAIL");

    internal static readonly XSharp.__Symbol _f20mlcity = new XSharp.__Symbol("F20MLCITY");

    internal static readonly XSharp.__Symbol _f20mlst = new XSharp.__Symbol("F20MLST");

    internal static readonly XSharp.__Symbol _f20mlzip = new XSharp.__Symbol("F20MLZIP");

    internal static readonly XSharp.__Symbol _ftaddr = new XSharp.__Symbol("FTADDR");

    internal static readonly XSharp.__Symbol _ftcity = new XSharp.__Symbol("FTCITY");

    internal static readonly XSharp.__Symbol _ftstate = new XSharp.__Symbol("FTSTATE");

    internal static readonly XSharp.__Symbol _ftzip = new XSharp.__Symbol("FTZIP");

    internal static readonly XSharp.__Symbol _ftphone = new XSharp.__Symbol("FTPHONE");

    internal static readonly XSharp.__Symbol _ftemail = new XSharp.__Symbol("FTEMAIL");

    internal static readonly XSharp.__Symbol _faaddr = new XSharp.__Symbol("FAADDR");

    internal static readonly XSharp.__Symbol _facity = new XSharp.__Symbol("FACITY");

    internal static readonly XSharp.__Symbol _fastate = new XSharp.__Symbol("FASTATE");

    internal static readonly XSharp.__Symbol _fazip = new XSharp.__Symbol("FAZIP");

    internal static readonly XSharp.__Symbol _faphone = new XSharp.__Symbol("FAPHONE");

    internal static readonly XSharp.__Symbol _faemail = new XSharp.__Symbol("FAEMAIL");

    internal static readonly XSharp.__Symbol _fjurdesc = new XSharp.__Symbol("FJURDESC");

    internal static readonly XSharp.__Symbol _fjurcode = new XSharp.__Symbol("FJURCODE");

    internal static readonly XSharp.__Symbol _f20setup = new XSharp.__Symbol("F20SETUP");

    /// <summary>
    /// AMOUNT_B keeps its underscore in both the text and the field name. Dropping it from the
    /// literal would create a different symbol with the text AMOUNTB.
    /// </summary>
    internal static readonly XSharp.__Symbol _amount_b = new XSharp.__Symbol("AMOUNT_B");

    /// <summary>
    /// In the texts from REC_TYPE onward that contain underscores, the underscore is compared like
    /// any letter. So REC_TYPE and a text RECTYPE would be two symbols.
    /// </summary>
    internal static readonly XSharp.__Symbol _rec_type = new XSharp.__Symbol("REC_TYPE");

    internal static readonly XSharp.__Symbol _form_type = new XSharp.__Symbol("FORM_TYPE");

    internal static readonly XSharp.__Symbol _tran_id = new XSharp.__Symbol("TRAN_ID");

    internal static readonly XSharp.__Symbol _entity_cd = new XSharp.__Symbol("ENTITY_CD");

    /// <summary>
    /// PAYEE_NAML, PAYEE_NAMF, PAYEE_NAMT and PAYEE_NAMS differ only in their last letter. The same
    /// four endings repeat for the AGENT, LNDR, TRES, INTR and CTRIB stems, and each of these is
    /// its own symbol.
    /// </summary>
    internal static readonly XSharp.__Symbol _payee_naml = new XSharp.__Symbol("PAYEE_NAML");

    internal static readonly XSharp.__Symbol _payee_namf = new XSharp.__Symbol("PAYEE_NAMF");

    internal static readonly XSharp.__Symbol _payee_namt = new XSharp.__Symbol("PAYEE_NAMT");

    internal static readonly XSharp.__Symbol _payee_nams = new XSharp.__Symbol("PAYEE_NAMS");

    internal static readonly XSharp.__Symbol _payee_adr1 = new XSharp.__Symbol("PAYEE_ADR1");

    internal static readonly XSharp.__Symbol _payee_adr2 = new XSharp.__Symbol("PAYEE_ADR2");

    internal static readonly XSharp.__Symbol _payee_city = new XSharp.__Symbol("PAYEE_CITY");

    internal static readonly XSharp.__Symbol _payee_st = new XSharp.__Symbol("PAYEE_ST");

    internal static readonly XSharp.__Symbol _payee_zip4 = new XSharp.__Symbol("PAYEE_ZIP4");

    internal static readonly XSharp.__Symbol _cmte_id = new XSharp.__Symbol("CMTE_ID");

    internal static readonly XSharp.__Symbol _expn_dscr = new XSharp.__Symbol("EXPN_DSCR");

    internal static readonly XSharp.__Symbol _expn_date = new XSharp.__Symbol("EXPN_DATE");

    internal static readonly XSharp.__Symbol _expn_code = new XSharp.__Symbol("EXPN_CODE");

    internal static readonly XSharp.__Symbol _agent_naml = new XSharp.__Symbol("AGENT_NAML");

    internal static readonly XSharp.__Symbol _agent_namf = new XSharp.__Symbol("AGENT_NAMF");

    internal static readonly XSharp.__Symbol _agent_namt = new XSharp.__Symbol("AGENT_NAMT");

    internal static readonly XSharp.__Symbol _agent_nams = new XSharp.__Symbol("AGENT_NAMS");

    internal static readonly XSharp.__Symbol _g_from_e_f = new XSharp.__Symbol("G_FROM_E_F");

    internal static readonly XSharp.__Symbol _xref_schnm = new XSharp.__Symbol("XREF_SCHNM");

    internal static readonly XSharp.__Symbol _xref_match = new XSharp.__Symbol("XREF_MATCH");

    internal static readonly XSharp.__Symbol _loan_type = new XSharp.__Symbol("LOAN_TYPE");

    internal static readonly XSharp.__Symbol _lndr_naml = new XSharp.__Symbol("LNDR_NAML");

    internal static readonly XSharp.__Symbol _lndr_namf = new XSharp.__Symbol("LNDR_NAMF");

    internal static readonly XSharp.__Symbol _lndr_namt = new XSharp.__Symbol("LNDR_NAMT");

    internal static readonly XSharp.__Symbol _lndr_nams = new XSharp.__Symbol("LNDR_NAMS");

    internal static readonly XSharp.__Symbol _loan_adr1 = new XSharp.__Symbol("LOAN_ADR1");

    internal static readonly XSharp.__Symbol _loan_adr2 = new XSharp.__Symbol("LOAN_ADR2");

    internal static readonly XSharp.__Symbol _loan_city = new XSharp.__Symbol("LOAN_CITY");

    internal static readonly XSharp.__Symbol _loan_st = new XSharp.__Symbol("LOAN_ST");

    internal static readonly XSharp.__Symbol _loan_zip4 = new XSharp.__Symbol("LOAN_ZIP4");

    internal static readonly XSharp.__Symbol _loan_date1 = new XSharp.__Symbol("LOAN_DATE1");

    internal static readonly XSharp.__Symbol _loan_date2 = new XSharp.__Symbol("LOAN_DATE2");

    internal static readonly XSharp.__Symbol _loan_amt1 = new XSharp.__Symbol("LOAN_AMT1");

    internal static readonly XSharp.__Symbol _loan_amt2 = new XSharp.__Symbol("LOAN_AMT2");

    internal static readonly XSharp.__Symbol _loan_amt3 = new XSharp.__Symbol("LOAN_AMT3");

    internal static readonly XSharp.__Symbol _loan_amt4 = new XSharp.__Symbol("LOAN_AMT4");

    internal static readonly XSharp.__Symbol _loan_rate = new XSharp.__Symbol("LOAN_RATE");

    internal static readonly XSharp.__Symbol _loan_emp = new XSharp.__Symbol("LOAN_EMP");

    internal static readonly XSharp.__Symbol _loan_occ = new XSharp.__Symbol("LOAN_OCC");

    internal static readonly XSharp.__Symbol _loan_self = new XSharp.__Symbol("LOAN_SELF");

    internal static readonly XSharp.__Symbol _tres_naml = new XSharp.__Symbol("TRES_NAML");

    internal static readonly XSharp.__Symbol _tres_namf = new XSharp.__Symbol("TRES_NAMF");

    internal static readonly XSharp.__Symbol _tres_namt = new XSharp.__Symbol("TRES_NAMT");

    internal static readonly XSharp.__Symbol _tres_nams = new XSharp.__Symbol("TRES_NAMS");

    internal static readonly XSharp.__Symbol _tres_adr1 = new XSharp.__Symbol("TRES_ADR1");

    internal static readonly XSharp.__Symbol _tres_adr2 = new XSharp.__Symbol("TRES_ADR2");

    internal static readonly XSharp.__Symbol _tres_city = new XSharp.__Symbol("TRES_CITY");

    internal static readonly XSharp.__Symbol _tres_st = new XSharp.__Symbol("TRES_ST");

    internal static readonly XSharp.__Symbol _tres_zip4 = new XSharp.__Symbol("TRES_ZIP4");

    internal static readonly XSharp.__Symbol _intr_naml = new XSharp.__Symbol("INTR_NAML");

    internal static readonly XSharp.__Symbol _intr_namf = new XSharp.__Symbol("INTR_NAMF");

    internal static readonly XSharp.__Symbol _intr_namt = new XSharp.__Symbol("INTR_NAMT");

    internal static readonly XSharp.__Symbol _intr_nams = new XSharp.__Symbol("INTR_NAMS");

    internal static readonly XSharp.__Symbol _intr_adr1 = new XSharp.__Symbol("INTR_ADR1");

    internal static readonly XSharp.__Symbol _intr_adr2 = new XSharp.__Symbol("INTR_ADR2");

    internal static readonly XSharp.__Symbol _intr_city = new XSharp.__Symbol("INTR_CITY");

    internal static readonly XSharp.__Symbol _intr_st = new XSharp.__Symbol("INTR_ST");

    internal static readonly XSharp.__Symbol _intr_zip4 = new XSharp.__Symbol("INTR_ZIP4");

    internal static readonly XSharp.__Symbol _memo_code = new XSharp.__Symbol("MEMO_CODE");

    internal static readonly XSharp.__Symbol _memo_refno = new XSharp.__Symbol("MEMO_REFNO");

    /// <summary>
    /// BAKREF_TID is spelled differently from BACKREF and OBACKREF. As a symbol it matches neither
    /// of them.
    /// </summary>
    internal static readonly XSharp.__Symbol _bakref_tid = new XSharp.__Symbol("BAKREF_TID");

    internal static readonly XSharp.__Symbol _fstid = new XSharp.__Symbol("FSTID");

    internal static readonly XSharp.__Symbol _beg_bal = new XSharp.__Symbol("BEG_BAL");

    internal static readonly XSharp.__Symbol _amt_incur = new XSharp.__Symbol("AMT_INCUR");

    internal static readonly XSharp.__Symbol _amt_paid = new XSharp.__Symbol("AMT_PAID");

    internal static readonly XSharp.__Symbol _end_bal = new XSharp.__Symbol("END_BAL");

    /// <summary>
    /// PFORM_TYPE and PTRAN_ID add one leading letter to FORM_TYPE and TRAN_ID. That gives separate
    /// symbols, not aliases.
    /// </summary>
    internal static readonly XSharp.__Symbol _pform_type = new XSharp.__Symbol("PFORM_TYPE");

    internal static readonly XSharp.__Symbol _ptran_id = new XSharp.__Symbol("PTRAN_ID");

    internal static readonly XSharp.__Symbol _elec_date = new XSharp.__Symbol("ELEC_DATE");

    internal static readonly XSharp.__Symbol _elec_amt = new XSharp.__Symbol("ELEC_AMT");

    internal static readonly XSharp.__Symbol _elec_code = new XSharp.__Symbol("ELEC_CODE");

    internal static readonly XSharp.__Symbol _tran_type = new XSharp.__Symbol("TRAN_TYPE");

    internal static readonly XSharp.__Symbol _date_thru = new XSharp.__Symbol("DATE_THRU");

    internal static readonly XSharp.__Symbol _int_cmteid = new XSharp.__Symbol("INT_CMTEID");

    internal static readonly XSharp.__Symbol _ctrib_naml = new XSharp.__Symbol("CTRIB_NAML");

    internal static readonly XSharp.__Symbol _ctrib_namf = new XSharp.__Symbol("CTRIB_NAMF");

    internal static readonly XSharp.__Symbol _ctrib_namt = new XSharp.__Symbol("CTRIB_NAMT");

    internal static readonly XSharp.__Symbol _ctrib_nams = new XSharp.__Symbol("CTRIB_NAMS");

    internal static readonly XSharp.__Symbol _ctrib_adr1 = new XSharp.__Symbol("CTRIB_ADR1");

    internal static readonly XSharp.__Symbol _ctrib_adr2 = new XSharp.__Symbol("CTRIB_ADR2");

    internal static readonly XSharp.__Symbol _ctrib_city = new XSharp.__Symbol("CTRIB_CITY");

    internal static readonly XSharp.__Symbol _ctrib_st = new XSharp.__Symbol("CTRIB_ST");

    internal static readonly XSharp.__Symbol _ctrib_zip4 = new XSharp.__Symbol("CTRIB_ZIP4");

    internal static readonly XSharp.__Symbol _ctrib_emp = new XSharp.__Symbol("CTRIB_EMP");

    internal static readonly XSharp.__Symbol _ctrib_occ = new XSharp.__Symbol("CTRIB_OCC");

    internal static readonly XSharp.__Symbol _ctrib_self = new XSharp.__Symbol("CTRIB_SELF");

    internal static readonly XSharp.__Symbol _ctrib_dscr = new XSharp.__Symbol("CTRIB_DSCR");

    internal static readonly XSharp.__Symbol _rcpt_date = new XSharp.__Symbol("RCPT_DATE");

    internal static readonly XSharp.__Symbol _cum_ytd = new XSharp.__Symbol("CUM_YTD");

    internal static readonly XSharp.__Symbol _intr_emp = new XSharp.__Symbol("INTR_EMP");

    internal static readonly XSharp.__Symbol _intr_occ = new XSharp.__Symbol("INTR_OCC");

    internal static readonly XSharp.__Symbol _intr_self = new XSharp.__Symbol("INTR_SELF");

    /// <summary>
    /// LINE_ITEM contains an underscore, unlike the LINE…SLE and LINE…FX texts. It matches only a
    /// symbol made from exactly this text.
    /// </summary>
    internal static readonly XSharp.__Symbol _line_item = new XSharp.__Symbol("LINE_ITEM");

    /// <summary>
    /// AMOUNT_A is declared far from AMOUNT_B. Their closeness in meaning has no effect on the
    /// table, because each field is set only from its own literal.
    /// </summary>
    internal static readonly XSharp.__Symbol _amount_a = new XSharp.__Symbol("AMOUNT_A");

    internal static readonly XSharp.__Symbol _fidinfo = new XSharp.__Symbol("FIDINFO");

    internal static readonly XSharp.__Symbol _qtr1rb = new XSharp.__Symbol("QTR1RB");

    internal static readonly XSharp.__Symbol _qtr2rb = new XSharp.__Symbol("QTR2RB");

    internal static readonly XSharp.__Symbol _qtr3rb = new XSharp.__Symbol("QTR3RB");

    internal static readonly XSharp.__Symbol _qtr4rb = new XSharp.__Symbol("QTR4RB");

    internal static readonly XSharp.__Symbol _prima1rb = new XSharp.__Symbol("PRIMA1RB");

    internal static readonly XSharp.__Symbol _prima2rb = new XSharp.__Symbol("PRIMA2RB");

    internal static readonly XSharp.__Symbol _prima3rb = new XSharp.__Symbol("PRIMA3RB");

    internal static readonly XSharp.__Symbol _primb1rb = new XSharp.__Symbol("PRIMB1RB");

    internal static readonly XSharp.__Symbol _primb2rb = new XSharp.__Symbol("PRIMB2RB");

    internal static readonly XSharp.__Symbol _general1rb = new XSharp.__Symbol("GENERAL1RB");

    internal static readonly XSharp.__Symbol _general2rb = new XSharp.__Symbol("GENERAL2RB");

    internal static readonly XSharp.__Symbol _specialcbx = new XSharp.__Symbol("SPECIALCBX");

    internal static readonly XSharp.__Symbol _independentcbx = new XSharp.__Symbol("INDEPENDENTCBX");

    internal static readonly XSharp.__Symbol _datesgb = new XSharp.__Symbol("DATESGB");

    internal static readonly XSharp.__Symbol _from1fx = new XSharp.__Symbol("FROM1FX");

    internal static readonly XSharp.__Symbol _to1fx = new XSharp.__Symbol("TO1FX");

    internal static readonly XSharp.__Symbol _entitysle = new XSharp.__Symbol("ENTITYSLE");

    internal static readonly XSharp.__Symbol _entityfx = new XSharp.__Symbol("ENTITYFX");

    internal static readonly XSharp.__Symbol _filenamegb = new XSharp.__Symbol("FILENAMEGB");

    internal static readonly XSharp.__Symbol _pbamendselect = new XSharp.__Symbol("PBAMENDSELECT");

    internal static readonly XSharp.__Symbol _amendfilesle = new XSharp.__Symbol("AMENDFILESLE");

    internal static readonly XSharp.__Symbol _amendfilegb = new XSharp.__Symbol("AMENDFILEGB");

    internal static readonly XSharp.__Symbol _rpttyperbg = new XSharp.__Symbol("RPTTYPERBG");

    internal static readonly XSharp.__Symbol _flrepwindow = new XSharp.__Symbol("FLREPWINDOW");

    internal static readonly XSharp.__Symbol _fprog = new XSharp.__Symbol("FPROG");

    internal static readonly XSharp.__Symbol _print = new XSharp.__Symbol("PRINT");

    internal static readonly XSharp.__Symbol _cthresholdsle = new XSharp.__Symbol("CTHRESHOLDSLE");

    internal static readonly XSharp.__Symbol _ethresholdsle = new XSharp.__Symbol("ETHRESHOLDSLE");

    internal static readonly XSharp.__Symbol _contfx = new XSharp.__Symbol("CONTFX");

    internal static readonly XSharp.__Symbol _numberfx = new XSharp.__Symbol("NUMBERFX");

    internal static readonly XSharp.__Symbol _unitemizedfx = new XSharp.__Symbol("UNITEMIZEDFX");

    /// <summary>
    /// FXUNCCOUNT and FXUNCTOTAL, like the other COUNT/TOTAL pairs below, differ only in their
    /// ending, so a count field and a total field are never the same symbol.
    /// </summary>
    internal static readonly XSharp.__Symbol _fxunccount = new XSharp.__Symbol("FXUNCCOUNT");

    internal static readonly XSharp.__Symbol _fxunctotal = new XSharp.__Symbol("FXUNCTOTAL");

    internal static readonly XSharp.__Symbol _itemizedfx = new XSharp.__Symbol("ITEMIZEDFX");

    internal static readonly XSharp.__Symbol _fxitemccount = new XSharp.__Symbol("FXITEMCCOUNT");

    internal static readonly XSharp.__Symbol _fxitemctotal = new XSharp.__Symbol("FXITEMCTOTAL");

    internal static readonly XSharp.__Symbol _ikreceiptsfx = new XSharp.__Symbol("IKRECEIPTSFX");

    internal static readonly XSharp.__Symbol _fxckcount = new XSharp.__Symbol("FXCKCOUNT");

    internal static readonly XSharp.__Symbol _fxcktotal = new XSharp.__Symbol("FXCKTOTAL");

    internal static readonly XSharp.__Symbol _expdfx = new XSharp.__Symbol("EXPDFX");

    internal static readonly XSharp.__Symbol _unexpfx = new XSharp.__Symbol("UNEXPFX");

    internal static readonly XSharp.__Symbol _fxundcount = new XSharp.__Symbol("FXUNDCOUNT");

    internal static readonly XSharp.__Symbol _fxundtotal = new XSharp.__Symbol("FXUNDTOTAL");

    internal static readonly XSharp.__Symbol _itemexpfx = new XSharp.__Symbol("ITEMEXPFX");

    internal static readonly XSharp.__Symbol _fxitemdcount = new XSharp.__Symbol("FXITEMDCOUNT");

    internal static readonly XSharp.__Symbol _fxitemdtotal = new XSharp.__Symbol("FXITEMDTOTAL");

    internal static readonly XSharp.__Symbol _ikexpfx = new XSharp.__Symbol("IKEXPFX");

    internal static readonly XSharp.__Symbol _fxdkcount = new XSharp.__Symbol("FXDKCOUNT");

    internal static readonly XSharp.__Symbol _fxdktotal = new XSharp.__Symbol("FXDKTOTAL");

    internal static readonly XSharp.__Symbol _cthresholdfx = new XSharp.__Symbol("CTHRESHOLDFX");

    internal static readonly XSharp.__Symbol _ethresholdfx = new XSharp.__Symbol("ETHRESHOLDFX");

    internal static readonly XSharp.__Symbol _idrepwindow = new XSharp.__Symbol("IDREPWINDOW");

    internal static readonly XSharp.__Symbol _fdcvar1 = new XSharp.__Symbol("FDCVAR1");

    internal static readonly XSharp.__Symbol _preelectionrb = new XSharp.__Symbol("PREELECTIONRB");

    internal static readonly XSharp.__Symbol _annualrb = new XSharp.__Symbol("ANNUALRB");

    internal static readonly XSharp.__Symbol _nominationrb = new XSharp.__Symbol("NOMINATIONRB");

    internal static readonly XSharp.__Symbol _finalrb = new XSharp.__Symbol("FINALRB");

    internal static readonly XSharp.__Symbol _outgoingrb = new XSharp.__Symbol("OUTGOINGRB");

    internal static readonly XSharp.__Symbol _dategb = new XSharp.__Symbol("DATEGB");

    internal static readonly XSharp.__Symbol _othersle = new XSharp.__Symbol("OTHERSLE");

    internal static readonly XSharp.__Symbol _countysle = new XSharp.__Symbol("COUNTYSLE");

    internal static readonly XSharp.__Symbol _countydsle = new XSharp.__Symbol("COUNTYDSLE");

    internal static readonly XSharp.__Symbol _candidategb = new XSharp.__Symbol("CANDIDATEGB");

    internal static readonly XSharp.__Symbol _thresholdsle = new XSharp.__Symbol("THRESHOLDSLE");

    internal static readonly XSharp.__Symbol _othergb = new XSharp.__Symbol("OTHERGB");

    internal static readonly XSharp.__Symbol _electroniccbx = new XSharp.__Symbol("ELECTRONICCBX");

    internal static readonly XSharp.__Symbol _amendmentcbx = new XSharp.__Symbol("AMENDMENTCBX");

    /// <summary>
    /// FXITEMC, FXITEMCY, FXITEME and FXITEMEY show how a single trailing letter such as Y creates
    /// a further distinct symbol.
    /// </summary>
    internal static readonly XSharp.__Symbol _fxitemc = new XSharp.__Symbol("FXITEMC");

    internal static readonly XSharp.__Symbol _fxunc = new XSharp.__Symbol("FXUNC");

    internal static readonly XSharp.__Symbol _fxsubtotc = new XSharp.__Symbol("FXSUBTOTC");

    internal static readonly XSharp.__Symbol _fxtotalc = new XSharp.__Symbol("FXTOTALC");

    internal static readonly XSharp.__Symbol _fxitemcy = new XSharp.__Symbol("FXITEMCY");

    internal static readonly XSharp.__Symbol _fxuncy = new XSharp.__Symbol("FXUNCY");

    internal static readonly XSharp.__Symbol _fxsubtotcy = new XSharp.__Symbol("FXSUBTOTCY");

    internal static readonly XSharp.__Symbol _fxtotalcy = new XSharp.__Symbol("FXTOTALCY");

    internal static readonly XSharp.__Symbol _fxiteme = new XSharp.__Symbol("FXITEME");

    internal static readonly XSharp.__Symbol _fxune = new XSharp.__Symbol("FXUNE");

    internal static readonly XSharp.__Symbol _fxsubtote = new XSharp.__Symbol("FXSUBTOTE");

    internal static readonly XSharp.__Symbol _fxtotale = new XSharp.__Symbol("FXTOTALE");

    internal static readonly XSharp.__Symbol _fxitemey = new XSharp.__Symbol("FXITEMEY");

    internal static readonly XSharp.__Symbol _fxuney = new XSharp.__Symbol("FXUNEY");

    internal static readonly XSharp.__Symbol _fxsubtotey = new XSharp.__Symbol("FXSUBTOTEY");

    internal static readonly XSharp.__Symbol _fxtotaley = new XSharp.__Symbol("FXTOTALEY");

    internal static readonly XSharp.__Symbol _fxdebtsto = new XSharp.__Symbol("FXDEBTSTO");

    internal static readonly XSharp.__Symbol _fxdebtsby = new XSharp.__Symbol("FXDEBTSBY");

    internal static readonly XSharp.__Symbol _ytdfx = new XSharp.__Symbol("YTDFX");

    internal static readonly XSharp.__Symbol _itemcfx = new XSharp.__Symbol("ITEMCFX");

    internal static readonly XSharp.__Symbol _uncfx = new XSharp.__Symbol("UNCFX");

    internal static readonly XSharp.__Symbol _subtotcfx = new XSharp.__Symbol("SUBTOTCFX");

    internal static readonly XSharp.__Symbol _totalcfx = new XSharp.__Symbol("TOTALCFX");

    internal static readonly XSharp.__Symbol _itemefx = new XSharp.__Symbol("ITEMEFX");

    internal static readonly XSharp.__Symbol _unefx = new XSharp.__Symbol("UNEFX");

    internal static readonly XSharp.__Symbol _subtotefx = new XSharp.__Symbol("SUBTOTEFX");

    internal static readonly XSharp.__Symbol _totalefx = new XSharp.__Symbol("TOTALEFX");

    internal static readonly XSharp.__Symbol _debtstofx = new XSharp.__Symbol("DEBTSTOFX");

    internal static readonly XSharp.__Symbol _debtsbyfx = new XSharp.__Symbol("DEBTSBYFX");

    internal static readonly XSharp.__Symbol _periodcashfx = new XSharp.__Symbol("PERIODCASHFX");

    internal static readonly XSharp.__Symbol _jan1cashfx = new XSharp.__Symbol("JAN1CASHFX");

    internal static readonly XSharp.__Symbol _thresholdfx = new XSharp.__Symbol("THRESHOLDFX");

    internal static readonly XSharp.__Symbol _inrepwindow = new XSharp.__Symbol("INREPWINDOW");

    /// <summary>
    /// TSTATE differs from TSTATESLE, FSTATE and STATE. Each of these is matched only by its full,
    /// exact text.
    /// </summary>
    internal static readonly XSharp.__Symbol _tstate = new XSharp.__Symbol("TSTATE");

    internal static readonly XSharp.__Symbol _faccount = new XSharp.__Symbol("FACCOUNT");

    internal static readonly XSharp.__Symbol _frpttype = new XSharp.__Symbol("FRPTTYPE");

    internal static readonly XSharp.__Symbol _fdate1 = new XSharp.__Symbol("FDATE1");

    internal static readonly XSharp.__Symbol _fdate2 = new XSharp.__Symbol("FDATE2");

    internal static readonly XSharp.__Symbol _ffinal = new XSharp.__Symbol("FFINAL");

    internal static readonly XSharp.__Symbol _famendment = new XSharp.__Symbol("FAMENDMENT");

    internal static readonly XSharp.__Symbol _fchkbank = new XSharp.__Symbol("FCHKBANK");

    internal static readonly XSharp.__Symbol _fchkbal = new XSharp.__Symbol("FCHKBAL");

    internal static readonly XSharp.__Symbol _fchkbank2 = new XSharp.__Symbol("FCHKBANK2");

    internal static readonly XSharp.__Symbol _fothbal = new XSharp.__Symbol("FOTHBAL");

    internal static readonly XSharp.__Symbol _fcontrib = new XSharp.__Symbol("FCONTRIB");

    internal static readonly XSharp.__Symbol _ftickets = new XSharp.__Symbol("FTICKETS");

    internal static readonly XSharp.__Symbol _ffederal = new XSharp.__Symbol("FFEDERAL");

    internal static readonly XSharp.__Symbol _fpolcomm = new XSharp.__Symbol("FPOLCOMM");

    internal static readonly XSharp.__Symbol _ftrncnd = new XSharp.__Symbol("FTRNCND");

    internal static readonly XSharp.__Symbol _ftrnpp = new XSharp.__Symbol("FTRNPP");

    internal static readonly XSharp.__Symbol _ftrnmdpac = new XSharp.__Symbol("FTRNMDPAC");

    internal static readonly XSharp.__Symbol _ftrnospac = new XSharp.__Symbol("FTRNOSPAC");

    internal static readonly XSharp.__Symbol _fother = new XSharp.__Symbol("FOTHER");

    internal static readonly XSharp.__Symbol _floans = new XSharp.__Symbol("FLOANS");

    internal static readonly XSharp.__Symbol _fsal = new XSharp.__Symbol("FSAL");

    internal static readonly XSharp.__Symbol _frent = new XSharp.__Symbol("FRENT");

    internal static readonly XSharp.__Symbol _ffield = new XSharp.__Symbol("FFIELD");

    internal static readonly XSharp.__Symbol _fmedia = new XSharp.__Symbol("FMEDIA");

    internal static readonly XSharp.__Symbol _fprint = new XSharp.__Symbol("FPRINT");

    internal static readonly XSharp.__Symbol _fmail = new XSharp.__Symbol("FMAIL");

    internal static readonly XSharp.__Symbol _fpostage = new XSharp.__Symbol("FPOSTAGE");

    internal static readonly XSharp.__Symbol _fequip = new XSharp.__Symbol("FEQUIP");

    internal static readonly XSharp.__Symbol _ffundr = new XSharp.__Symbol("FFUNDR");

    internal static readonly XSharp.__Symbol _ftrnout = new XSharp.__Symbol("FTRNOUT");

    internal static readonly XSharp.__Symbol _floanpay = new XSharp.__Symbol("FLOANPAY");

    internal static readonly XSharp.__Symbol _fothexp = new XSharp.__Symbol("FOTHEXP");

    internal static readonly XSharp.__Symbol _freturns = new XSharp.__Symbol("FRETURNS");

    internal static readonly XSharp.__Symbol _fprior = new XSharp.__Symbol("FPRIOR");

    internal static readonly XSharp.__Symbol _ftotal = new XSharp.__Symbol("FTOTAL");

    internal static readonly XSharp.__Symbol _ftotexp = new XSharp.__Symbol("FTOTEXP");

    internal static readonly XSharp.__Symbol _finkind = new XSharp.__Symbol("FINKIND");

    internal static readonly XSharp.__Symbol _finkexp = new XSharp.__Symbol("FINKEXP");

    internal static readonly XSharp.__Symbol _floanbal = new XSharp.__Symbol("FLOANBAL");

    internal static readonly XSharp.__Symbol _foutsbill = new XSharp.__Symbol("FOUTSBILL");

    internal static readonly XSharp.__Symbol _ftotoblig = new XSharp.__Symbol("FTOTOBLIG");

    internal static readonly XSharp.__Symbol _frptform = new XSharp.__Symbol("FRPTFORM");

    internal static readonly XSharp.__Symbol _fitemnum = new XSharp.__Symbol("FITEMNUM");

    internal static readonly XSharp.__Symbol _fdate = new XSharp.__Symbol("FDATE");

    internal static readonly XSharp.__Symbol _famt = new XSharp.__Symbol("FAMT");

    internal static readonly XSharp.__Symbol _frptcol = new XSharp.__Symbol("FRPTCOL");

    internal static readonly XSharp.__Symbol _fclass = new XSharp.__Symbol("FCLASS");

    internal static readonly XSharp.__Symbol _fchrg = new XSharp.__Symbol("FCHRG");

    internal static readonly XSharp.__Symbol _frptyear = new XSharp.__Symbol("FRPTYEAR");

    internal static readonly XSharp.__Symbol _flumpsum = new XSharp.__Symbol("FLUMPSUM");

    internal static readonly XSharp.__Symbol _faggr = new XSharp.__Symbol("FAGGR");

    internal static readonly XSharp.__Symbol _fpmtform = new XSharp.__Symbol("FPMTFORM");

    internal static readonly XSharp.__Symbol _fprice = new XSharp.__Symbol("FPRICE");

    internal static readonly XSharp.__Symbol _fcontype = new XSharp.__Symbol("FCONTYPE");

    internal static readonly XSharp.__Symbol _frcptype = new XSharp.__Symbol("FRCPTYPE");

    internal static readonly XSharp.__Symbol _fremarks = new XSharp.__Symbol("FREMARKS");

    internal static readonly XSharp.__Symbol _fadmin = new XSharp.__Symbol("FADMIN");

    /// <summary>
    /// ENDOFFILE is an ordinary symbol here. This class attaches no end-of-data behaviour to it.
    /// </summary>
    internal static readonly XSharp.__Symbol _endoffile = new XSharp.__Symbol("ENDOFFILE");

    internal static readonly XSharp.__Symbol _fcheck = new XSharp.__Symbol("FCHECK");

    internal static readonly XSharp.__Symbol _balance1sle = new XSharp.__Symbol("BALANCE1SLE");

    internal static readonly XSharp.__Symbol _balance2sle = new XSharp.__Symbol("BALANCE2SLE");

    internal static readonly XSharp.__Symbol _duedatesle = new XSharp.__Symbol("DUEDATESLE");

    internal static readonly XSharp.__Symbol _rptyearsle = new XSharp.__Symbol("RPTYEARSLE");

    internal static readonly XSharp.__Symbol _finalcbx = new XSharp.__Symbol("FINALCBX");

    internal static readonly XSharp.__Symbol _priorsle = new XSharp.__Symbol("PRIORSLE");

    internal static readonly XSharp.__Symbol _preprimary1rb = new XSharp.__Symbol("PREPRIMARY1RB");

    internal static readonly XSharp.__Symbol _preprimary2rb = new XSharp.__Symbol("PREPRIMARY2RB");

    internal static readonly XSharp.__Symbol _vendor1sle = new XSharp.__Symbol("VENDOR1SLE");

    internal static readonly XSharp.__Symbol _vendesc1sle = new XSharp.__Symbol("VENDESC1SLE");

    internal static readonly XSharp.__Symbol _vendor2sle = new XSharp.__Symbol("VENDOR2SLE");

    internal static readonly XSharp.__Symbol _vendesc2sle = new XSharp.__Symbol("VENDESC2SLE");

    internal static readonly XSharp.__Symbol _duefx = new XSharp.__Symbol("DUEFX");

    internal static readonly XSharp.__Symbol _rptyearfx = new XSharp.__Symbol("RPTYEARFX");

    internal static readonly XSharp.__Symbol _amendmentgb = new XSharp.__Symbol("AMENDMENTGB");

    internal static readonly XSharp.__Symbol _priorbalgb = new XSharp.__Symbol("PRIORBALGB");

    internal static readonly XSharp.__Symbol _accountgb = new XSharp.__Symbol("ACCOUNTGB");

    internal static readonly XSharp.__Symbol _accountsfx = new XSharp.__Symbol("ACCOUNTSFX");

    internal static readonly XSharp.__Symbol _begbalfx = new XSharp.__Symbol("BEGBALFX");

    internal static readonly XSharp.__Symbol _fxexpd = new XSharp.__Symbol("FXEXPD");

    internal static readonly XSharp.__Symbol _fxprior = new XSharp.__Symbol("FXPRIOR");

    internal static readonly XSharp.__Symbol _fxtotal = new XSharp.__Symbol("FXTOTAL");

    internal static readonly XSharp.__Symbol _fxcash = new XSharp.__Symbol("FXCASH");

    internal static readonly XSharp.__Symbol _mdrepwindow = new XSharp.__Symbol("MDREPWINDOW");

    internal static readonly XSharp.__Symbol _itemsfx = new XSharp.__Symbol("ITEMSFX");

    internal static readonly XSharp.__Symbol _msrepwindow = new XSharp.__Symbol("MSREPWINDOW");

    internal static readonly XSharp.__Symbol _ncrepwindow = new XSharp.__Symbol("NCREPWINDOW");

    /// <summary>
    /// In ACODE1SLE to ACODE5SLE and their D-variants, the digit and the D are both part of the
    /// text, which gives ten separate symbols.
    /// </summary>
    internal static readonly XSharp.__Symbol _acode1sle = new XSharp.__Symbol("ACODE1SLE");

    internal static readonly XSharp.__Symbol _acode1dsle = new XSharp.__Symbol("ACODE1DSLE");

    internal static readonly XSharp.__Symbol _acode2sle = new XSharp.__Symbol("ACODE2SLE");

    internal static readonly XSharp.__Symbol _acode2dsle = new XSharp.__Symbol("ACODE2DSLE");

    internal static readonly XSharp.__Symbol _acode3sle = new XSharp.__Symbol("ACODE3SLE");

    internal static readonly XSharp.__Symbol _acode3dsle = new XSharp.__Symbol("ACODE3DSLE");

    internal static readonly XSharp.__Symbol _acode4sle = new XSharp.__Symbol("ACODE4SLE");

    internal static readonly XSharp.__Symbol _acode4dsle = new XSharp.__Symbol("ACODE4DSLE");

    internal static readonly XSharp.__Symbol _acode5sle = new XSharp.__Symbol("ACODE5SLE");

    internal static readonly XSharp.__Symbol _acode5dsle = new XSharp.__Symbol("ACODE5DSLE");

    internal static readonly XSharp.__Symbol _omitgb = new XSharp.__Symbol("OMITGB");

    internal static readonly XSharp.__Symbol _itemize1fx = new XSharp.__Symbol("ITEMIZE1FX");

    internal static readonly XSharp.__Symbol _fxitem1count = new XSharp.__Symbol("FXITEM1COUNT");

    internal static readonly XSharp.__Symbol _fxitem1total = new XSharp.__Symbol("FXITEM1TOTAL");

    internal static readonly XSharp.__Symbol _fxitem2total = new XSharp.__Symbol("FXITEM2TOTAL");

    internal static readonly XSharp.__Symbol _fxitem2count = new XSharp.__Symbol("FXITEM2COUNT");

    internal static readonly XSharp.__Symbol _itemize2fx = new XSharp.__Symbol("ITEMIZE2FX");

    internal static readonly XSharp.__Symbol _ndrepwindow = new XSharp.__Symbol("NDREPWINDOW");

    internal static readonly XSharp.__Symbol _f20loan = new XSharp.__Symbol("F20LOAN");

    internal static readonly XSharp.__Symbol _f20int = new XSharp.__Symbol("F20INT");

    internal static readonly XSharp.__Symbol _fcty = new XSharp.__Symbol("FCTY");

    internal static readonly XSharp.__Symbol _pdate1sle = new XSharp.__Symbol("PDATE1SLE");

    internal static readonly XSharp.__Symbol _pdate2sle = new XSharp.__Symbol("PDATE2SLE");

    internal static readonly XSharp.__Symbol _receiptssle = new XSharp.__Symbol("RECEIPTSSLE");

    internal static readonly XSharp.__Symbol _expendsle = new XSharp.__Symbol("EXPENDSLE");

    internal static readonly XSharp.__Symbol _adjustmentssle = new XSharp.__Symbol("ADJUSTMENTSSLE");

    internal static readonly XSharp.__Symbol _investmentssle = new XSharp.__Symbol("INVESTMENTSSLE");

    internal static readonly XSharp.__Symbol _from2fx = new XSharp.__Symbol("FROM2FX");

    internal static readonly XSharp.__Symbol _to2fx = new XSharp.__Symbol("TO2FX");

    internal static readonly XSharp.__Symbol _cashfx = new XSharp.__Symbol("CASHFX");

    internal static readonly XSharp.__Symbol _fxcashccount = new XSharp.__Symbol("FXCASHCCOUNT");

    internal static readonly XSharp.__Symbol _fxcashctotal = new XSharp.__Symbol("FXCASHCTOTAL");

    internal static readonly XSharp.__Symbol _loansfx = new XSharp.__Symbol("LOANSFX");

    internal static readonly XSharp.__Symbol _fxloancount = new XSharp.__Symbol("FXLOANCOUNT");

    internal static readonly XSharp.__Symbol _fxloanctotal = new XSharp.__Symbol("FXLOANCTOTAL");

    internal static readonly XSharp.__Symbol _interestfx = new XSharp.__Symbol("INTERESTFX");

    internal static readonly XSharp.__Symbol _fxintccount = new XSharp.__Symbol("FXINTCCOUNT");

    internal static readonly XSharp.__Symbol _fxintctotal = new XSharp.__Symbol("FXINTCTOTAL");

    internal static readonly XSharp.__Symbol _inkindcfx = new XSharp.__Symbol("INKINDCFX");

    internal static readonly XSharp.__Symbol _fxinkccount = new XSharp.__Symbol("FXINKCCOUNT");

    internal static readonly XSharp.__Symbol _fxinkctotal = new XSharp.__Symbol("FXINKCTOTAL");

    internal static readonly XSharp.__Symbol _cashexpfx = new XSharp.__Symbol("CASHEXPFX");

    internal static readonly XSharp.__Symbol _fxcashdcount = new XSharp.__Symbol("FXCASHDCOUNT");

    internal static readonly XSharp.__Symbol _fxcashdtotal = new XSharp.__Symbol("FXCASHDTOTAL");

    internal static readonly XSharp.__Symbol _inkindexpfx = new XSharp.__Symbol("INKINDEXPFX");

    internal static readonly XSharp.__Symbol _fxinkdcount = new XSharp.__Symbol("FXINKDCOUNT");

    internal static readonly XSharp.__Symbol _fxinkdtotal = new XSharp.__Symbol("FXINKDTOTAL");

    internal static readonly XSharp.__Symbol _investmentsfx = new XSharp.__Symbol("INVESTMENTSFX");

    /// <summary>
    /// FXRECNO and FXCOUNTER are independent entries. Neither one is computed from another field.
    /// </summary>
    internal static readonly XSharp.__Symbol _fxrecno = new XSharp.__Symbol("FXRECNO");

    internal static readonly XSharp.__Symbol _fxcounter = new XSharp.__Symbol("FXCOUNTER");

    internal static readonly XSharp.__Symbol _nerepwindow = new XSharp.__Symbol("NEREPWINDOW");

    /// <summary>
    /// Texts such as P32RB, G11RB and S10RB mix one letter with digits. They compare as whole
    /// texts, so P32RB and G32RB are different symbols.
    /// </summary>
    internal static readonly XSharp.__Symbol _p32rb = new XSharp.__Symbol("P32RB");

    internal static readonly XSharp.__Symbol _p11rb = new XSharp.__Symbol("P11RB");

    internal static readonly XSharp.__Symbol _p10rb = new XSharp.__Symbol("P10RB");

    internal static readonly XSharp.__Symbol _g32rb = new XSharp.__Symbol("G32RB");

    internal static readonly XSharp.__Symbol _g11rb = new XSharp.__Symbol("G11RB");

    internal static readonly XSharp.__Symbol _g27rb = new XSharp.__Symbol("G27RB");

    internal static readonly XSharp.__Symbol _s32rb = new XSharp.__Symbol("S32RB");

    internal static readonly XSharp.__Symbol _s11rb = new XSharp.__Symbol("S11RB");

    internal static readonly XSharp.__Symbol _s10rb = new XSharp.__Symbol("S10RB");

    internal static readonly XSharp.__Symbol _jan15rb = new XSharp.__Symbol("JAN15RB");

    internal static readonly XSharp.__Symbol _jul15rb = new XSharp.__Symbol("JUL15RB");

    internal static readonly XSharp.__Symbol _offrb = new XSharp.__Symbol("OFFRB");

    internal static readonly XSharp.__Symbol _rptnumsle = new XSharp.__Symbol("RPTNUMSLE");

    internal static readonly XSharp.__Symbol _rptnumfx = new XSharp.__Symbol("RPTNUMFX");

    internal static readonly XSharp.__Symbol _coacbx = new XSharp.__Symbol("COACBX");

    internal static readonly XSharp.__Symbol _electyearsle = new XSharp.__Symbol("ELECTYEARSLE");

    internal static readonly XSharp.__Symbol _electyearfx = new XSharp.__Symbol("ELECTYEARFX");

    internal static readonly XSharp.__Symbol _pinsle = new XSharp.__Symbol("PINSLE");

    internal static readonly XSharp.__Symbol _pinfx = new XSharp.__Symbol("PINFX");

    internal static readonly XSharp.__Symbol _beginbalsle = new XSharp.__Symbol("BEGINBALSLE");

    internal static readonly XSharp.__Symbol _beginbalfx = new XSharp.__Symbol("BEGINBALFX");

    internal static readonly XSharp.__Symbol _prevcontsle = new XSharp.__Symbol("PREVCONTSLE");

    internal static readonly XSharp.__Symbol _prevcontfx = new XSharp.__Symbol("PREVCONTFX");

    internal static readonly XSharp.__Symbol _prevexpsle = new XSharp.__Symbol("PREVEXPSLE");

    internal static readonly XSharp.__Symbol _prevexpfx = new XSharp.__Symbol("PREVEXPFX");

    internal static readonly XSharp.__Symbol _prevloansle = new XSharp.__Symbol("PREVLOANSLE");

    internal static readonly XSharp.__Symbol _prevloanfx = new XSharp.__Symbol("PREVLOANFX");

    internal static readonly XSharp.__Symbol _prevhousekcontsle = new XSharp.__Symbol("PREVHOUSEKCONTSLE");

    internal static readonly XSharp.__Symbol _prevhousekrecptfx = new XSharp.__Symbol("PREVHOUSEKRECPTFX");

    internal static readonly XSharp.__Symbol _prevhousekexpsle = new XSharp.__Symbol("PREVHOUSEKEXPSLE");

    internal static readonly XSharp.__Symbol _prevhousekexpfx = new XSharp.__Symbol("PREVHOUSEKEXPFX");

    internal static readonly XSharp.__Symbol _outputfx = new XSharp.__Symbol("OUTPUTFX");

    internal static readonly XSharp.__Symbol _pboutputshow = new XSharp.__Symbol("PBOUTPUTSHOW");

    internal static readonly XSharp.__Symbol _fxinfo = new XSharp.__Symbol("FXINFO");

    internal static readonly XSharp.__Symbol _nyrepwindow = new XSharp.__Symbol("NYREPWINDOW");

    /// <summary>
    /// ITEMDATE2 is separate from ITEMDATE. The trailing digit makes a new symbol, as it does
    /// throughout this table.
    /// </summary>
    internal static readonly XSharp.__Symbol _itemdate2 = new XSharp.__Symbol("ITEMDATE2");

    internal static readonly XSharp.__Symbol _omitcbx = new XSharp.__Symbol("OMITCBX");

    internal static readonly XSharp.__Symbol _edate1sle = new XSharp.__Symbol("EDATE1SLE");

    internal static readonly XSharp.__Symbol _edate2sle = new XSharp.__Symbol("EDATE2SLE");

    internal static readonly XSharp.__Symbol _passwordsle = new XSharp.__Symbol("PASSWORDSLE");

    internal static readonly XSharp.__Symbol _rpttypecmb = new XSharp.__Symbol("RPTTYPECMB");

    internal static readonly XSharp.__Symbol _pacnameemplcbx = new XSharp.__Symbol("PACNAMEEMPLCBX");

    internal static readonly XSharp.__Symbol _passwordfx = new XSharp.__Symbol("PASSWORDFX");

    internal static readonly XSharp.__Symbol _rpttypefx = new XSharp.__Symbol("RPTTYPEFX");

    internal static readonly XSharp.__Symbol _fixedtext6 = new XSharp.__Symbol("FIXEDTEXT6");

    internal static readonly XSharp.__Symbol _fixedtext7 = new XSharp.__Symbol("FIXEDTEXT7");

    internal static readonly XSharp.__Symbol _pboutput = new XSharp.__Symbol("PBOUTPUT");

    internal static readonly XSharp.__Symbol _expfx = new XSharp.__Symbol("EXPFX");

    internal static readonly XSharp.__Symbol _ohrepwindow = new XSharp.__Symbol("OHREPWINDOW");

    internal static readonly XSharp.__Symbol _guardianidsle = new XSharp.__Symbol("GUARDIANIDSLE");

    internal static readonly XSharp.__Symbol _fxguardianid = new XSharp.__Symbol("FXGUARDIANID");

    internal static readonly XSharp.__Symbol _fxdesc = new XSharp.__Symbol("FXDESC");

    internal static readonly XSharp.__Symbol _columnlabelscbx = new XSharp.__Symbol("COLUMNLABELSCBX");

    internal static readonly XSharp.__Symbol _okrepwindow = new XSharp.__Symbol("OKREPWINDOW");

    internal static readonly XSharp.__Symbol _fcounty = new XSharp.__Symbol("FCOUNTY");

    internal static readonly XSharp.__Symbol _fdep = new XSharp.__Symbol("FDEP");

    internal static readonly XSharp.__Symbol _outputcbx = new XSharp.__Symbol("OUTPUTCBX");

    internal static readonly XSharp.__Symbol _orrepwindow = new XSharp.__Symbol("ORREPWINDOW");

    /// <summary>
    /// R1RB to R9RB and Q1RB to Q4RB are short texts that differ by one digit. A typo in the digit
    /// would silently match a neighbouring symbol rather than fail.
    /// </summary>
    internal static readonly XSharp.__Symbol _r1rb = new XSharp.__Symbol("R1RB");

    internal static readonly XSharp.__Symbol _r2rb = new XSharp.__Symbol("R2RB");

    internal static readonly XSharp.__Symbol _r3rb = new XSharp.__Symbol("R3RB");

    internal static readonly XSharp.__Symbol _r4rb = new XSharp.__Symbol("R4RB");

    internal static readonly XSharp.__Symbol _r5rb = new XSharp.__Symbol("R5RB");

    internal static readonly XSharp.__Symbol _r6rb = new XSharp.__Symbol("R6RB");

    internal static readonly XSharp.__Symbol _r7rb = new XSharp.__Symbol("R7RB");

    internal static readonly XSharp.__Symbol _r8rb = new XSharp.__Symbol("R8RB");

    internal static readonly XSharp.__Symbol _r9rb = new XSharp.__Symbol("R9RB");

    internal static readonly XSharp.__Symbol _terminationcbx = new XSharp.__Symbol("TERMINATIONCBX");

    internal static readonly XSharp.__Symbol _countyfx = new XSharp.__Symbol("COUNTYFX");

    internal static readonly XSharp.__Symbol _candidaterb = new XSharp.__Symbol("CANDIDATERB");

    internal static readonly XSharp.__Symbol _committeerb = new XSharp.__Symbol("COMMITTEERB");

    internal static readonly XSharp.__Symbol _lobbyistrb = new XSharp.__Symbol("LOBBYISTRB");

    internal static readonly XSharp.__Symbol _filertyperbg = new XSharp.__Symbol("FILERTYPERBG");

    internal static readonly XSharp.__Symbol _parepwindow = new XSharp.__Symbol("PAREPWINDOW");

    internal static readonly XSharp.__Symbol _excelcbx = new XSharp.__Symbol("EXCELCBX");

    internal static readonly XSharp.__Symbol _rptdatesle = new XSharp.__Symbol("RPTDATESLE");

    internal static readonly XSharp.__Symbol _rptdatefx = new XSharp.__Symbol("RPTDATEFX");

    internal static readonly XSharp.__Symbol _staterb = new XSharp.__Symbol("STATERB");

    internal static readonly XSharp.__Symbol _localrb = new XSharp.__Symbol("LOCALRB");

    internal static readonly XSharp.__Symbol _bothrb = new XSharp.__Symbol("BOTHRB");

    internal static readonly XSharp.__Symbol _treasdatesle = new XSharp.__Symbol("TREASDATESLE");

    internal static readonly XSharp.__Symbol _treasdatefx = new XSharp.__Symbol("TREASDATEFX");

    /// <summary>
    /// Q1RB to Q4RB are distinct from QTR1RB to QTR4RB. A shorter spelling does not match the
    /// longer one.
    /// </summary>
    internal static readonly XSharp.__Symbol _q1rb = new XSharp.__Symbol("Q1RB");

    internal static readonly XSharp.__Symbol _q2rb = new XSharp.__Symbol("Q2RB");

    internal static readonly XSharp.__Symbol _q3rb = new XSharp.__Symbol("Q3RB");

    internal static readonly XSharp.__Symbol _q4rb = new XSharp.__Symbol("Q4RB");

    internal static readonly XSharp.__Symbol _runoffrb = new XSharp.__Symbol("RUNOFFRB");

    internal static readonly XSharp.__Symbol _closingcbx = new XSharp.__Symbol("CLOSINGCBX");

    internal static readonly XSharp.__Symbol _categoryrbg = new XSharp.__Symbol("CATEGORYRBG");

    internal static readonly XSharp.__Symbol _tnrepwindow = new XSharp.__Symbol("TNREPWINDOW");

    /// <summary>
    /// F20ABBRV follows the same F20 stem as many other entries. That stem is part of the text and
    /// gives the entries no shared behaviour.
    /// </summary>
    internal static readonly XSharp.__Symbol _f20abbrv = new XSharp.__Symbol("F20ABBRV");

    internal static readonly XSharp.__Symbol _monthlyrb = new XSharp.__Symbol("MONTHLYRB");

    internal static readonly XSharp.__Symbol _day50rb = new XSharp.__Symbol("DAY50RB");

    internal static readonly XSharp.__Symbol _day8rb = new XSharp.__Symbol("DAY8RB");

    internal static readonly XSharp.__Symbol _treasapptrb = new XSharp.__Symbol("TREASAPPTRB");

    internal static readonly XSharp.__Symbol _treastermrb = new XSharp.__Symbol("TREASTERMRB");

    internal static readonly XSharp.__Symbol _exceed500rb = new XSharp.__Symbol("EXCEED500RB");

    internal static readonly XSharp.__Symbol _eldescsle = new XSharp.__Symbol("ELDESCSLE");

    internal static readonly XSharp.__Symbol _eltypesle = new XSharp.__Symbol("ELTYPESLE");

    internal static readonly XSharp.__Symbol _filinggroupcmb = new XSharp.__Symbol("FILINGGROUPCMB");

    internal static readonly XSharp.__Symbol _formtypecmb = new XSharp.__Symbol("FORMTYPECMB");

    internal static readonly XSharp.__Symbol _filinggroupgb = new XSharp.__Symbol("FILINGGROUPGB");

    internal static readonly XSharp.__Symbol _formtypegb = new XSharp.__Symbol("FORMTYPEGB");

    internal static readonly XSharp.__Symbol _monthsle = new XSharp.__Symbol("MONTHSLE");

    internal static readonly XSharp.__Symbol _eltypefx = new XSharp.__Symbol("ELTYPEFX");

    internal static readonly XSharp.__Symbol _eldescfx = new XSharp.__Symbol("ELDESCFX");

    internal static readonly XSharp.__Symbol _officegb = new XSharp.__Symbol("OFFICEGB");

    internal static readonly XSharp.__Symbol _fxoutput = new XSharp.__Symbol("FXOUTPUT");

    internal static readonly XSharp.__Symbol _txrepwindow = new XSharp.__Symbol("TXREPWINDOW");

    internal static readonly XSharp.__Symbol _lastbegbalsle = new XSharp.__Symbol("LASTBEGBALSLE");

    internal static readonly XSharp.__Symbol _lastrcptsle = new XSharp.__Symbol("LASTRCPTSLE");

    internal static readonly XSharp.__Symbol _lastdisbsle = new XSharp.__Symbol("LASTDISBSLE");

    internal static readonly XSharp.__Symbol _reportcodesle = new XSharp.__Symbol("REPORTCODESLE");

    internal static readonly XSharp.__Symbol _lastloansle = new XSharp.__Symbol("LASTLOANSLE");

    internal static readonly XSharp.__Symbol _vendor3sle = new XSharp.__Symbol("VENDOR3SLE");

    internal static readonly XSharp.__Symbol _vendesc3sle = new XSharp.__Symbol("VENDESC3SLE");

    internal static readonly XSharp.__Symbol _fxreportcode = new XSharp.__Symbol("FXREPORTCODE");

    internal static readonly XSharp.__Symbol _amtfwdfx = new XSharp.__Symbol("AMTFWDFX");

    internal static readonly XSharp.__Symbol _priorgb = new XSharp.__Symbol("PRIORGB");

    internal static readonly XSharp.__Symbol _depositorygb = new XSharp.__Symbol("DEPOSITORYGB");

    internal static readonly XSharp.__Symbol _lastbegbalfx = new XSharp.__Symbol("LASTBEGBALFX");

    internal static readonly XSharp.__Symbol _lastrcptfx = new XSharp.__Symbol("LASTRCPTFX");

    internal static readonly XSharp.__Symbol _lastdisbfx = new XSharp.__Symbol("LASTDISBFX");

    internal static readonly XSharp.__Symbol _lastloanfx = new XSharp.__Symbol("LASTLOANFX");

    internal static readonly XSharp.__Symbol _varepwindow = new XSharp.__Symbol("VAREPWINDOW");

    /// <summary>
    /// F17TIP sits with F17LOG, F17ANO and F17PLG under a shared stem. Each one is still matched
    /// only by its exact text.
    /// </summary>
    internal static readonly XSharp.__Symbol _f17tip = new XSharp.__Symbol("F17TIP");

    internal static readonly XSharp.__Symbol _fdt = new XSharp.__Symbol("FDT");

    internal static readonly XSharp.__Symbol _olog = new XSharp.__Symbol("OLOG");

    internal static readonly XSharp.__Symbol _fstype = new XSharp.__Symbol("FSTYPE");

    internal static readonly XSharp.__Symbol _fshare = new XSharp.__Symbol("FSHARE");

    internal static readonly XSharp.__Symbol _fratiocd = new XSharp.__Symbol("FRATIOCD");

    /// <summary>
    /// FQ is built the same way as every other entry. Its two-letter text is compared as a whole,
    /// like the longer texts.
    /// </summary>
    internal static readonly XSharp.__Symbol _fq = new XSharp.__Symbol("FQ");

    /// <summary>
    /// STYPE is distinct from FSTYPE and TYPE, and each matches only its own text.
    /// </summary>
    internal static readonly XSharp.__Symbol _stype = new XSharp.__Symbol("STYPE");

    internal static readonly XSharp.__Symbol _candinfo = new XSharp.__Symbol("CANDINFO");

    internal static readonly XSharp.__Symbol _fbegbal = new XSharp.__Symbol("FBEGBAL");

    internal static readonly XSharp.__Symbol _fbegdate = new XSharp.__Symbol("FBEGDATE");

    internal static readonly XSharp.__Symbol _f20fed = new XSharp.__Symbol("F20FED");

    internal static readonly XSharp.__Symbol _h24rb = new XSharp.__Symbol("H24RB");

    internal static readonly XSharp.__Symbol _h48rb = new XSharp.__Symbol("H48RB");

    /// <summary>
    /// FECFORM24WIN joins the other FECFORM…WIN texts. The number inside the text is not read or
    /// validated by this class.
    /// </summary>
    internal static readonly XSharp.__Symbol _fecform24win = new XSharp.__Symbol("FECFORM24WIN");

    internal static readonly XSharp.__Symbol _fixcbx = new XSharp.__Symbol("FIXCBX");

    internal static readonly XSharp.__Symbol _ignorecbx = new XSharp.__Symbol("IGNORECBX");

    internal static readonly XSharp.__Symbol _exitcbx = new XSharp.__Symbol("EXITCBX");

    internal static readonly XSharp.__Symbol _pbok = new XSharp.__Symbol("PBOK");

    internal static readonly XSharp.__Symbol _fxproblem = new XSharp.__Symbol("FXPROBLEM");

    internal static readonly XSharp.__Symbol _fxgoto = new XSharp.__Symbol("FXGOTO");

    /// <summary>
    /// PROBLEMDIAG differs from FXPROBLEM in both its prefix and its ending, so the two are
    /// unrelated symbols.
    /// </summary>
    internal static readonly XSharp.__Symbol _problemdiag = new XSharp.__Symbol("PROBLEMDIAG");

    internal static readonly XSharp.__Symbol _fsetboard = new XSharp.__Symbol("FSETBOARD");

    internal static readonly XSharp.__Symbol _postprimaryrb = new XSharp.__Symbol("POSTPRIMARYRB");

    internal static readonly XSharp.__Symbol _fecform1win = new XSharp.__Symbol("FECFORM1WIN");

    internal static readonly XSharp.__Symbol _tabform1 = new XSharp.__Symbol("TABFORM1");

    internal static readonly XSharp.__Symbol _tabform2 = new XSharp.__Symbol("TABFORM2");

    internal static readonly XSharp.__Symbol _tabform3 = new XSharp.__Symbol("TABFORM3");

    internal static readonly XSharp.__Symbol _tabform4 = new XSharp.__Symbol("TABFORM4");

    internal static readonly XSharp.__Symbol _tabform5 = new XSharp.__Symbol("TABFORM5");

    internal static readonly XSharp.__Symbol _tabform6 = new XSharp.__Symbol("TABFORM6");

    internal static readonly XSharp.__Symbol _tabform7 = new XSharp.__Symbol("TABFORM7");

    internal static readonly XSharp.__Symbol _namechangecbx = new XSharp.__Symbol("NAMECHANGECBX");

    internal static readonly XSharp.__Symbol _emailsle = new XSharp.__Symbol("EMAILSLE");

    internal static readonly XSharp.__Symbol _emailchangecbx = new XSharp.__Symbol("EMAILCHANGECBX");

    internal static readonly XSharp.__Symbol _webchangecbx = new XSharp.__Symbol("WEBCHANGECBX");

    internal static readonly XSharp.__Symbol _websitesle = new XSharp.__Symbol("WEBSITESLE");

    internal static readonly XSharp.__Symbol _subdatesle = new XSharp.__Symbol("SUBDATESLE");

    internal static readonly XSharp.__Symbol _subdatefx = new XSharp.__Symbol("SUBDATEFX");

    internal static readonly XSharp.__Symbol _principalcbx = new XSharp.__Symbol("PRINCIPALCBX");

    internal static readonly XSharp.__Symbol _segregatedcbx = new XSharp.__Symbol("SEGREGATEDCBX");

    internal static readonly XSharp.__Symbol _authcbx = new XSharp.__Symbol("AUTHCBX");

    internal static readonly XSharp.__Symbol _notauthcbx = new XSharp.__Symbol("NOTAUTHCBX");

    internal static readonly XSharp.__Symbol _fnamesle = new XSharp.__Symbol("FNAMESLE");

    internal static readonly XSharp.__Symbol _mnamesle = new XSharp.__Symbol("MNAMESLE");

    internal static readonly XSharp.__Symbol _lnamesle = new XSharp.__Symbol("LNAMESLE");

    internal static readonly XSharp.__Symbol _partycommcbx = new XSharp.__Symbol("PARTYCOMMCBX");

    internal static readonly XSharp.__Symbol _nationalrb = new XSharp.__Symbol("NATIONALRB");

    internal static readonly XSharp.__Symbol _subordinaterb = new XSharp.__Symbol("SUBORDINATERB");

    internal static readonly XSharp.__Symbol _paccbx = new XSharp.__Symbol("PACCBX");

    internal static readonly XSharp.__Symbol _superpaccbx = new XSharp.__Symbol("SUPERPACCBX");

    internal static readonly XSharp.__Symbol _hybridpaccbx = new XSharp.__Symbol("HYBRIDPACCBX");

    internal static readonly XSharp.__Symbol _leadershipcbx = new XSharp.__Symbol("LEADERSHIPCBX");

    internal static readonly XSharp.__Symbol _lobbyistcbx = new XSharp.__Symbol("LOBBYISTCBX");

    internal static readonly XSharp.__Symbol _jfrauthcbx = new XSharp.__Symbol("JFRAUTHCBX");

    internal static readonly XSharp.__Symbol _jfrnotauthcbx = new XSharp.__Symbol("JFRNOTAUTHCBX");

    internal static readonly XSharp.__Symbol _candstatefx = new XSharp.__Symbol("CANDSTATEFX");

    internal static readonly XSharp.__Symbol _jfrfx = new XSharp.__Symbol("JFRFX");

    internal static readonly XSharp.__Symbol _orgtypecmb = new XSharp.__Symbol("ORGTYPECMB");

    internal static readonly XSharp.__Symbol _orgtypefx = new XSharp.__Symbol("ORGTYPEFX");

    internal static readonly XSharp.__Symbol _lnamefx = new XSharp.__Symbol("LNAMEFX");

    internal static readonly XSharp.__Symbol _fnamefx = new XSharp.__Symbol("FNAMEFX");

    internal static readonly XSharp.__Symbol _partycommrbg = new XSharp.__Symbol("PARTYCOMMRBG");

    internal static readonly XSharp.__Symbol _affiladdrsle = new XSharp.__Symbol("AFFILADDRSLE");

    internal static readonly XSharp.__Symbol _affilcitysle = new XSharp.__Symbol("AFFILCITYSLE");

    internal static readonly XSharp.__Symbol _affilstatesle = new XSharp.__Symbol("AFFILSTATESLE");

    internal static readonly XSharp.__Symbol _affilzipsle = new XSharp.__Symbol("AFFILZIPSLE");

    internal static readonly XSharp.__Symbol _relationshipsle = new XSharp.__Symbol("RELATIONSHIPSLE");

    internal static readonly XSharp.__Symbol _commidsle = new XSharp.__Symbol("COMMIDSLE");

    internal static readonly XSharp.__Symbol _addressfx = new XSharp.__Symbol("ADDRESSFX");

    internal static readonly XSharp.__Symbol _ornamefx = new XSharp.__Symbol("ORNAMEFX");

    internal static readonly XSharp.__Symbol _relationshipfx = new XSharp.__Symbol("RELATIONSHIPFX");

    /// <summary>
    /// BFORM4 and the later BFORM7 are separate symbols. Nothing here derives one from the other or
    /// counts between them.
    /// </summary>
    internal static readonly XSharp.__Symbol _bform4 = new XSharp.__Symbol("BFORM4");

    internal static readonly XSharp.__Symbol _custaddrsle = new XSharp.__Symbol("CUSTADDRSLE");

    internal static readonly XSharp.__Symbol _custcitysle = new XSharp.__Symbol("CUSTCITYSLE");

    internal static readonly XSharp.__Symbol _custstatesle = new XSharp.__Symbol("CUSTSTATESLE");

    internal static readonly XSharp.__Symbol _custzipsle = new XSharp.__Symbol("CUSTZIPSLE");

    internal static readonly XSharp.__Symbol _custphonesle = new XSharp.__Symbol("CUSTPHONESLE");

    internal static readonly XSharp.__Symbol _custtitlesle = new XSharp.__Symbol("CUSTTITLESLE");

    internal static readonly XSharp.__Symbol _custareafx = new XSharp.__Symbol("CUSTAREAFX");

    internal static readonly XSharp.__Symbol _custtitlefx = new XSharp.__Symbol("CUSTTITLEFX");

    internal static readonly XSharp.__Symbol _agenttitlefx = new XSharp.__Symbol("AGENTTITLEFX");

    internal static readonly XSharp.__Symbol _agenttitlesle = new XSharp.__Symbol("AGENTTITLESLE");

    internal static readonly XSharp.__Symbol _agentprefixsle = new XSharp.__Symbol("AGENTPREFIXSLE");

    internal static readonly XSharp.__Symbol _agentfnamesle = new XSharp.__Symbol("AGENTFNAMESLE");

    internal static readonly XSharp.__Symbol _agentmnamesle = new XSharp.__Symbol("AGENTMNAMESLE");

    internal static readonly XSharp.__Symbol _agentlnamesle = new XSharp.__Symbol("AGENTLNAMESLE");

    internal static readonly XSharp.__Symbol _agentsuffixsle = new XSharp.__Symbol("AGENTSUFFIXSLE");

    internal static readonly XSharp.__Symbol _agentaddrsle = new XSharp.__Symbol("AGENTADDRSLE");

    internal static readonly XSharp.__Symbol _agentcitysle = new XSharp.__Symbol("AGENTCITYSLE");

    internal static readonly XSharp.__Symbol _agentstatesle = new XSharp.__Symbol("AGENTSTATESLE");

    internal static readonly XSharp.__Symbol _agentzipsle = new XSharp.__Symbol("AGENTZIPSLE");

    internal static readonly XSharp.__Symbol _agentphonesle = new XSharp.__Symbol("AGENTPHONESLE");

    internal static readonly XSharp.__Symbol _agentprefixfx = new XSharp.__Symbol("AGENTPREFIXFX");

    internal static readonly XSharp.__Symbol _agentfnamefx = new XSharp.__Symbol("AGENTFNAMEFX");

    internal static readonly XSharp.__Symbol _agentmnamefx = new XSharp.__Symbol("AGENTMNAMEFX");

    internal static readonly XSharp.__Symbol _agentlnamefx = new XSharp.__Symbol("AGENTLNAMEFX");

    internal static readonly XSharp.__Symbol _agentsuffixfx = new XSharp.__Symbol("AGENTSUFFIXFX");

    internal static readonly XSharp.__Symbol _agentaddrfx = new XSharp.__Symbol("AGENTADDRFX");

    internal static readonly XSharp.__Symbol _agentareafx = new XSharp.__Symbol("AGENTAREAFX");

    internal static readonly XSharp.__Symbol _custaddrfx = new XSharp.__Symbol("CUSTADDRFX");

    internal static readonly XSharp.__Symbol _custodiangb = new XSharp.__Symbol("CUSTODIANGB");

    internal static readonly XSharp.__Symbol _agentgb = new XSharp.__Symbol("AGENTGB");

    /// <summary>
    /// TPREFIXSLE to TTITLESLE and APREFIXSLE to ATITLESLE repeat one set of stems under a leading
    /// T or A. That leading letter is part of each text, so the two sets never match each other.
    /// </summary>
    internal static readonly XSharp.__Symbol _tprefixsle = new XSharp.__Symbol("TPREFIXSLE");

    internal static readonly XSharp.__Symbol _tfnamesle = new XSharp.__Symbol("TFNAMESLE");

    internal static readonly XSharp.__Symbol _tmnamesle = new XSharp.__Symbol("TMNAMESLE");

    internal static readonly XSharp.__Symbol _tlnamesle = new XSharp.__Symbol("TLNAMESLE");

    internal static readonly XSharp.__Symbol _tsuffixsle = new XSharp.__Symbol("TSUFFIXSLE");

    internal static readonly XSharp.__Symbol _taddresssle = new XSharp.__Symbol("TADDRESSSLE");

    internal static readonly XSharp.__Symbol _tcitysle = new XSharp.__Symbol("TCITYSLE");

    internal static readonly XSharp.__Symbol _tstatesle = new XSharp.__Symbol("TSTATESLE");

    internal static readonly XSharp.__Symbol _tzipsle = new XSharp.__Symbol("TZIPSLE");

    internal static readonly XSharp.__Symbol _tphonesle = new XSharp.__Symbol("TPHONESLE");

    internal static readonly XSharp.__Symbol _ttitlesle = new XSharp.__Symbol("TTITLESLE");

    internal static readonly XSharp.__Symbol _aprefixsle = new XSharp.__Symbol("APREFIXSLE");

    internal static readonly XSharp.__Symbol _afnamesle = new XSharp.__Symbol("AFNAMESLE");

    internal static readonly XSharp.__Symbol _amnamesle = new XSharp.__Symbol("AMNAMESLE");

    internal static readonly XSharp.__Symbol _alnamesle = new XSharp.__Symbol("ALNAMESLE");

    internal static readonly XSharp.__Symbol _asuffixsle = new XSharp.__Symbol("ASUFFIXSLE");

    internal static readonly XSharp.__Symbol _aaddresssle = new XSharp.__Symbol("AADDRESSSLE");

    internal static readonly XSharp.__Symbol _acitysle = new XSharp.__Symbol("ACITYSLE");

    internal static readonly XSharp.__Symbol _astatesle = new XSharp.__Symbol("ASTATESLE");

    internal static readonly XSharp.__Symbol _azipsle = new XSharp.__Symbol("AZIPSLE");

    internal static readonly XSharp.__Symbol _aphonesle = new XSharp.__Symbol("APHONESLE");

    internal static readonly XSharp.__Symbol _atitlesle = new XSharp.__Symbol("ATITLESLE");

    internal static readonly XSharp.__Symbol _tprefixfx = new XSharp.__Symbol("TPREFIXFX");

    internal static readonly XSharp.__Symbol _tfirstnamefx = new XSharp.__Symbol("TFIRSTNAMEFX");

    internal static readonly XSharp.__Symbol _tmiddlenamefx = new XSharp.__Symbol("TMIDDLENAMEFX");

    internal static readonly XSharp.__Symbol _tlastnamefx = new XSharp.__Symbol("TLASTNAMEFX");

    internal static readonly XSharp.__Symbol _tsuffixfx = new XSharp.__Symbol("TSUFFIXFX");

    internal static readonly XSharp.__Symbol _taddrfx = new XSharp.__Symbol("TADDRFX");

    internal static readonly XSharp.__Symbol _tphonefx = new XSharp.__Symbol("TPHONEFX");

    internal static readonly XSharp.__Symbol _ttitlefx = new XSharp.__Symbol("TTITLEFX");

    internal static readonly XSharp.__Symbol _aprefixfx = new XSharp.__Symbol("APREFIXFX");

    internal static readonly XSharp.__Symbol _afirstnamefx = new XSharp.__Symbol("AFIRSTNAMEFX");

    internal static readonly XSharp.__Symbol _amiddlenamefx = new XSharp.__Symbol("AMIDDLENAMEFX");

    internal static readonly XSharp.__Symbol _alastnamefx = new XSharp.__Symbol("ALASTNAMEFX");

    internal static readonly XSharp.__Symbol _asuffixfx = new XSharp.__Symbol("ASUFFIXFX");

    internal static readonly XSharp.__Symbol _aaddrfx = new XSharp.__Symbol("AADDRFX");

    internal static readonly XSharp.__Symbol _aphonefx = new XSharp.__Symbol("APHONEFX");

    internal static readonly XSharp.__Symbol _atitlefx = new XSharp.__Symbol("ATITLEFX");

    internal static readonly XSharp.__Symbol _treasurergb = new XSharp.__Symbol("TREASURERGB");

    internal static readonly XSharp.__Symbol _atreasgb = new XSharp.__Symbol("ATREASGB");

    internal static readonly XSharp.__Symbol _vendorsle = new XSharp.__Symbol("VENDORSLE");

    internal static readonly XSharp.__Symbol _vendescsle = new XSharp.__Symbol("VENDESCSLE");

    internal static readonly XSharp.__Symbol _instructionsfx = new XSharp.__Symbol("INSTRUCTIONSFX");

    /// <summary>
    /// BFORM7 follows the same pattern as BFORM4. Its digit is an ordinary character of the symbol.
    /// </summary>
    internal static readonly XSharp.__Symbol _bform7 = new XSharp.__Symbol("BFORM7");

    internal static readonly XSharp.__Symbol _banksfx = new XSharp.__Symbol("BANKSFX");

    internal static readonly XSharp.__Symbol _brelcode = new XSharp.__Symbol("BRELCODE");

    internal static readonly XSharp.__Symbol _f20url = new XSharp.__Symbol("F20URL");

    internal static readonly XSharp.__Symbol _brel = new XSharp.__Symbol("BREL");

    /// <summary>
    /// BFECID is distinct from FECIDSLE and FECIDFX, since the whole text decides which symbol a
    /// field holds.
    /// </summary>
    internal static readonly XSharp.__Symbol _bfecid = new XSharp.__Symbol("BFECID");

    /// <summary>
    /// BCHNG is the last entry and nothing follows it. Adding a field means one more static
    /// readonly initializer with its own literal, and no other entry needs to change.
    /// </summary>
    internal static readonly XSharp.__Symbol _bchng = new XSharp.__Symbol("BCHNG");
}
