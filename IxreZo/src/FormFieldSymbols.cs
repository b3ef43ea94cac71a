using XSharp;
/// <summary>
/// Holds one shared __Symbol for each field or control name that the screens and reports look up,
/// so callers reuse a single instance instead of building a new symbol from a string every time.
/// Each field is named after its string in lower case with a leading underscore, so `_fano` holds
/// "FANO". Lookups depend only on the string passed to the constructor. Renaming a field affects
/// only the code that references it. Editing a string changes which field or control is found, and
/// every caller of that field is affected. All fields are static readonly and are set by the type
/// initializer before the class is first used. They cannot be reassigned afterward, so a new name
/// must be added as a new field with its own string. When adding one, keep the string and the field
/// name in step and check that the string is not already defined under another field.
/// </summary>
internal static class FormFieldSymbols
{
/// <summary>
/// The FANO constant.
/// </summary>
internal static readonly __Symbol _fano=new __Symbol("FANO");
/// <summary>
/// The FPREF constant.
/// </summary>
internal static readonly __Symbol _fpref=new __Symbol("FPREF");
/// <summary>
/// The FFIRST constant.
/// </summary>
internal static readonly __Symbol _ffirst=new __Symbol("FFIRST");
/// <summary>
/// The FMIDDLE constant.
/// </summary>
internal static readonly __Symbol _fmiddle=new __Symbol("FMIDDLE");
/// <summary>
/// The FLAST constant.
/// </summary>
internal static readonly __Symbol _flast=new __Symbol("FLAST");
/// <summary>
/// The FADDR1 constant.
/// </summary>
internal static readonly __Symbol _faddr1=new __Symbol("FADDR1");
/// <summary>
/// The FADDR2 constant.
/// </summary>
internal static readonly __Symbol _faddr2=new __Symbol("FADDR2");
/// <summary>
/// The FCITY constant.
/// </summary>
internal static readonly __Symbol _fcity=new __Symbol("FCITY");
/// <summary>
/// The FSTATE constant.
/// </summary>
internal static readonly __Symbol _fstate=new __Symbol("FSTATE");
/// <summary>
/// The FZIP constant.
/// </summary>
internal static readonly __Symbol _fzip=new __Symbol("FZIP");
/// <summary>
/// The FTITLE constant.
/// </summary>
internal static readonly __Symbol _ftitle=new __Symbol("FTITLE");
/// <summary>
/// The FCOMPANY constant.
/// </summary>
internal static readonly __Symbol _fcompany=new __Symbol("FCOMPANY");
/// <summary>
/// The KEY constant.
/// </summary>
internal static readonly __Symbol _key=new __Symbol("KEY");
/// <summary>
/// The PREFIX constant.
/// </summary>
internal static readonly __Symbol _prefix=new __Symbol("PREFIX");
/// <summary>
/// The LASTNAME constant.
/// </summary>
internal static readonly __Symbol _lastname=new __Symbol("LASTNAME");
/// <summary>
/// The FIRSTNAME constant.
/// </summary>
internal static readonly __Symbol _firstname=new __Symbol("FIRSTNAME");
/// <summary>
/// The MNAME constant.
/// </summary>
internal static readonly __Symbol _mname=new __Symbol("MNAME");
/// <summary>
/// The SUFFIX constant.
/// </summary>
internal static readonly __Symbol _suffix=new __Symbol("SUFFIX");
/// <summary>
/// The TITLE constant.
/// </summary>
internal static readonly __Symbol _title=new __Symbol("TITLE");
/// <summary>
/// The ADDRESS1 constant.
/// </summary>
internal static readonly __Symbol _address1=new __Symbol("ADDRESS1");
/// <summary>
/// The ADDRESS2 constant.
/// </summary>
internal static readonly __Symbol _address2=new __Symbol("ADDRESS2");
/// <summary>
/// The CITY constant.
/// </summary>
internal static readonly __Symbol _city=new __Symbol("CITY");
/// <summary>
/// The STATE constant.
/// </summary>
internal static readonly __Symbol _state=new __Symbol("STATE");
/// <summary>
/// The ZIP constant.
/// </summary>
internal static readonly __Symbol _zip=new __Symbol("ZIP");
/// <summary>
/// The ENVNAME constant.
/// </summary>
internal static readonly __Symbol _envname=new __Symbol("ENVNAME");
/// <summary>
/// The FSUFF constant.
/// </summary>
internal static readonly __Symbol _fsuff=new __Symbol("FSUFF");
/// <summary>
/// The COMPANY constant.
/// </summary>
internal static readonly __Symbol _company=new __Symbol("COMPANY");
/// <summary>
/// The FKEY constant.
/// </summary>
internal static readonly __Symbol _fkey=new __Symbol("FKEY");
/// <summary>
/// The FMAIL constant.
/// </summary>
internal static readonly __Symbol _fmail=new __Symbol("FMAIL");
/// <summary>
/// The FOPTIONS constant.
/// </summary>
internal static readonly __Symbol _foptions=new __Symbol("FOPTIONS");
/// <summary>
/// The FLOOKUP constant.
/// </summary>
internal static readonly __Symbol _flookup=new __Symbol("FLOOKUP");
/// <summary>
/// The FGREETING constant.
/// </summary>
internal static readonly __Symbol _fgreeting=new __Symbol("FGREETING");
/// <summary>
/// The FT1 constant.
/// </summary>
internal static readonly __Symbol _ft1=new __Symbol("FT1");
/// <summary>
/// The FT2 constant.
/// </summary>
internal static readonly __Symbol _ft2=new __Symbol("FT2");
/// <summary>
/// The FCOUNTY constant.
/// </summary>
internal static readonly __Symbol _fcounty=new __Symbol("FCOUNTY");
/// <summary>
/// The FCONG constant.
/// </summary>
internal static readonly __Symbol _fcong=new __Symbol("FCONG");
/// <summary>
/// The FSENATE constant.
/// </summary>
internal static readonly __Symbol _fsenate=new __Symbol("FSENATE");
/// <summary>
/// The FHOUSE constant.
/// </summary>
internal static readonly __Symbol _fhouse=new __Symbol("FHOUSE");
/// <summary>
/// The FSEX constant.
/// </summary>
internal static readonly __Symbol _fsex=new __Symbol("FSEX");
/// <summary>
/// The FHANO constant.
/// </summary>
internal static readonly __Symbol _fhano=new __Symbol("FHANO");
/// <summary>
/// The FOCC constant.
/// </summary>
internal static readonly __Symbol _focc=new __Symbol("FOCC");
/// <summary>
/// The FOCCU constant.
/// </summary>
internal static readonly __Symbol _foccu=new __Symbol("FOCCU");
/// <summary>
/// The COUNTY constant.
/// </summary>
internal static readonly __Symbol _county=new __Symbol("COUNTY");
/// <summary>
/// The TYPE constant.
/// </summary>
internal static readonly __Symbol _type=new __Symbol("TYPE");
/// <summary>
/// The ITEMCODE constant.
/// </summary>
internal static readonly __Symbol _itemcode=new __Symbol("ITEMCODE");
/// <summary>
/// The DESC constant.
/// </summary>
internal static readonly __Symbol _desc=new __Symbol("DESC");
/// <summary>
/// The PHONE1 constant.
/// </summary>
internal static readonly __Symbol _phone1=new __Symbol("PHONE1");
/// <summary>
/// The PHONE2 constant.
/// </summary>
internal static readonly __Symbol _phone2=new __Symbol("PHONE2");
/// <summary>
/// The GREETING constant.
/// </summary>
internal static readonly __Symbol _greeting=new __Symbol("GREETING");
/// <summary>
/// The EMAIL1 constant.
/// </summary>
internal static readonly __Symbol _email1=new __Symbol("EMAIL1");
/// <summary>
/// The GEO1 constant.
/// </summary>
internal static readonly __Symbol _geo1=new __Symbol("GEO1");
/// <summary>
/// The GEO2 constant.
/// </summary>
internal static readonly __Symbol _geo2=new __Symbol("GEO2");
/// <summary>
/// The GEO3 constant.
/// </summary>
internal static readonly __Symbol _geo3=new __Symbol("GEO3");
/// <summary>
/// The FPARTY constant.
/// </summary>
internal static readonly __Symbol _fparty=new __Symbol("FPARTY");
/// <summary>
/// The FSPOUSE constant.
/// </summary>
internal static readonly __Symbol _fspouse=new __Symbol("FSPOUSE");
/// <summary>
/// The FTRACT constant.
/// </summary>
internal static readonly __Symbol _ftract=new __Symbol("FTRACT");
/// <summary>
/// The FBLOCK constant.
/// </summary>
internal static readonly __Symbol _fblock=new __Symbol("FBLOCK");
/// <summary>
/// The FSSN constant.
/// </summary>
internal static readonly __Symbol _fssn=new __Symbol("FSSN");
/// <summary>
/// The FEHW constant.
/// </summary>
internal static readonly __Symbol _fehw=new __Symbol("FEHW");
/// <summary>
/// The FDOB constant.
/// </summary>
internal static readonly __Symbol _fdob=new __Symbol("FDOB");
/// <summary>
/// The FAHW constant.
/// </summary>
internal static readonly __Symbol _fahw=new __Symbol("FAHW");
/// <summary>
/// The FMUNTWP constant.
/// </summary>
internal static readonly __Symbol _fmuntwp=new __Symbol("FMUNTWP");
/// <summary>
/// The FWARD constant.
/// </summary>
internal static readonly __Symbol _fward=new __Symbol("FWARD");
/// <summary>
/// The FPCT constant.
/// </summary>
internal static readonly __Symbol _fpct=new __Symbol("FPCT");
/// <summary>
/// The FTYPE constant.
/// </summary>
internal static readonly __Symbol _ftype=new __Symbol("FTYPE");
/// <summary>
/// The FSPONSOR constant.
/// </summary>
internal static readonly __Symbol _fsponsor=new __Symbol("FSPONSOR");
/// <summary>
/// The OANO constant.
/// </summary>
internal static readonly __Symbol _oano=new __Symbol("OANO");
/// <summary>
/// The ODATE constant.
/// </summary>
internal static readonly __Symbol _odate=new __Symbol("ODATE");
/// <summary>
/// The FOPWARN constant.
/// </summary>
internal static readonly __Symbol _fopwarn=new __Symbol("FOPWARN");
/// <summary>
/// The FDESC constant.
/// </summary>
internal static readonly __Symbol _fdesc=new __Symbol("FDESC");
/// <summary>
/// The FEMAIL constant.
/// </summary>
internal static readonly __Symbol _femail=new __Symbol("FEMAIL");
/// <summary>
/// The FT3 constant.
/// </summary>
internal static readonly __Symbol _ft3=new __Symbol("FT3");
/// <summary>
/// The FCELL constant.
/// </summary>
internal static readonly __Symbol _fcell=new __Symbol("FCELL");
/// <summary>
/// The FFAX constant.
/// </summary>
internal static readonly __Symbol _ffax=new __Symbol("FFAX");
/// <summary>
/// The FT1DESC constant.
/// </summary>
internal static readonly __Symbol _ft1desc=new __Symbol("FT1DESC");
/// <summary>
/// The FT2DESC constant.
/// </summary>
internal static readonly __Symbol _ft2desc=new __Symbol("FT2DESC");
/// <summary>
/// The FT3DESC constant.
/// </summary>
internal static readonly __Symbol _ft3desc=new __Symbol("FT3DESC");
/// <summary>
/// The FT1EXT constant.
/// </summary>
internal static readonly __Symbol _ft1ext=new __Symbol("FT1EXT");
/// <summary>
/// The FT2EXT constant.
/// </summary>
internal static readonly __Symbol _ft2ext=new __Symbol("FT2EXT");
/// <summary>
/// The FT3EXT constant.
/// </summary>
internal static readonly __Symbol _ft3ext=new __Symbol("FT3EXT");
/// <summary>
/// The FVOTES constant.
/// </summary>
internal static readonly __Symbol _fvotes=new __Symbol("FVOTES");
/// <summary>
/// The FPOLL constant.
/// </summary>
internal static readonly __Symbol _fpoll=new __Symbol("FPOLL");
/// <summary>
/// The LANO2 constant.
/// </summary>
internal static readonly __Symbol _lano2=new __Symbol("LANO2");
/// <summary>
/// The LANO1 constant.
/// </summary>
internal static readonly __Symbol _lano1=new __Symbol("LANO1");
/// <summary>
/// The TLCODE constant.
/// </summary>
internal static readonly __Symbol _tlcode=new __Symbol("TLCODE");
/// <summary>
/// The TCODE constant.
/// </summary>
internal static readonly __Symbol _tcode=new __Symbol("TCODE");
/// <summary>
/// The TAMT constant.
/// </summary>
internal static readonly __Symbol _tamt=new __Symbol("TAMT");
/// <summary>
/// The TDESC constant.
/// </summary>
internal static readonly __Symbol _tdesc=new __Symbol("TDESC");
/// <summary>
/// The TRDTYPE constant.
/// </summary>
internal static readonly __Symbol _trdtype=new __Symbol("TRDTYPE");
/// <summary>
/// The TCCI constant.
/// </summary>
internal static readonly __Symbol _tcci=new __Symbol("TCCI");
/// <summary>
/// The TAMT2 constant.
/// </summary>
internal static readonly __Symbol _tamt2=new __Symbol("TAMT2");
/// <summary>
/// The TDATE constant.
/// </summary>
internal static readonly __Symbol _tdate=new __Symbol("TDATE");
/// <summary>
/// The TANO constant.
/// </summary>
internal static readonly __Symbol _tano=new __Symbol("TANO");
/// <summary>
/// The OCODE constant.
/// </summary>
internal static readonly __Symbol _ocode=new __Symbol("OCODE");
/// <summary>
/// The OCCI constant.
/// </summary>
internal static readonly __Symbol _occi=new __Symbol("OCCI");
/// <summary>
/// The TCAT constant.
/// </summary>
internal static readonly __Symbol _tcat=new __Symbol("TCAT");
/// <summary>
/// The OCAT constant.
/// </summary>
internal static readonly __Symbol _ocat=new __Symbol("OCAT");
/// <summary>
/// The TCR constant.
/// </summary>
internal static readonly __Symbol _tcr=new __Symbol("TCR");
/// <summary>
/// The OCR constant.
/// </summary>
internal static readonly __Symbol _ocr=new __Symbol("OCR");
/// <summary>
/// The TPGYR constant.
/// </summary>
internal static readonly __Symbol _tpgyr=new __Symbol("TPGYR");
/// <summary>
/// The OPGYR constant.
/// </summary>
internal static readonly __Symbol _opgyr=new __Symbol("OPGYR");
/// <summary>
/// The TREC constant.
/// </summary>
internal static readonly __Symbol _trec=new __Symbol("TREC");
/// <summary>
/// The TTRANS constant.
/// </summary>
internal static readonly __Symbol _ttrans=new __Symbol("TTRANS");
/// <summary>
/// The OTRANS constant.
/// </summary>
internal static readonly __Symbol _otrans=new __Symbol("OTRANS");
/// <summary>
/// The TCHECK constant.
/// </summary>
internal static readonly __Symbol _tcheck=new __Symbol("TCHECK");
/// <summary>
/// The OCHECK constant.
/// </summary>
internal static readonly __Symbol _ocheck=new __Symbol("OCHECK");
/// <summary>
/// The TCOMMNT constant.
/// </summary>
internal static readonly __Symbol _tcommnt=new __Symbol("TCOMMNT");
/// <summary>
/// The OCOMMNT constant.
/// </summary>
internal static readonly __Symbol _ocommnt=new __Symbol("OCOMMNT");
/// <summary>
/// The OAMT constant.
/// </summary>
internal static readonly __Symbol _oamt=new __Symbol("OAMT");
/// <summary>
/// The OTYPE constant.
/// </summary>
internal static readonly __Symbol _otype=new __Symbol("OTYPE");
/// <summary>
/// The TCHTYPE constant.
/// </summary>
internal static readonly __Symbol _tchtype=new __Symbol("TCHTYPE");
/// <summary>
/// The OCHTYPE constant.
/// </summary>
internal static readonly __Symbol _ochtype=new __Symbol("OCHTYPE");
/// <summary>
/// The OPROG constant.
/// </summary>
internal static readonly __Symbol _oprog=new __Symbol("OPROG");
/// <summary>
/// The TLTR constant.
/// </summary>
internal static readonly __Symbol _tltr=new __Symbol("TLTR");
/// <summary>
/// The OCHILD constant.
/// </summary>
internal static readonly __Symbol _ochild=new __Symbol("OCHILD");
/// <summary>
/// The EXCELCBX constant.
/// </summary>
internal static readonly __Symbol _excelcbx=new __Symbol("EXCELCBX");
/// <summary>
/// The DATE1SLE constant.
/// </summary>
internal static readonly __Symbol _date1sle=new __Symbol("DATE1SLE");
/// <summary>
/// The DATE2SLE constant.
/// </summary>
internal static readonly __Symbol _date2sle=new __Symbol("DATE2SLE");
/// <summary>
/// The RPTDATEGB constant.
/// </summary>
internal static readonly __Symbol _rptdategb=new __Symbol("RPTDATEGB");
/// <summary>
/// The FROMFX constant.
/// </summary>
internal static readonly __Symbol _fromfx=new __Symbol("FROMFX");
/// <summary>
/// The TOFX constant.
/// </summary>
internal static readonly __Symbol _tofx=new __Symbol("TOFX");
/// <summary>
/// The DETAILRB constant.
/// </summary>
internal static readonly __Symbol _detailrb=new __Symbol("DETAILRB");
/// <summary>
/// The SUMMARYRB constant.
/// </summary>
internal static readonly __Symbol _summaryrb=new __Symbol("SUMMARYRB");
/// <summary>
/// The FILENAMESLE constant.
/// </summary>
internal static readonly __Symbol _filenamesle=new __Symbol("FILENAMESLE");
/// <summary>
/// The PBSELECT constant.
/// </summary>
internal static readonly __Symbol _pbselect=new __Symbol("PBSELECT");
/// <summary>
/// The PBDISPLAY constant.
/// </summary>
internal static readonly __Symbol _pbdisplay=new __Symbol("PBDISPLAY");
/// <summary>
/// The PBPRINT constant.
/// </summary>
internal static readonly __Symbol _pbprint=new __Symbol("PBPRINT");
/// <summary>
/// The PBCANCELABORT constant.
/// </summary>
internal static readonly __Symbol _pbcancelabort=new __Symbol("PBCANCELABORT");
/// <summary>
/// The FXHELP constant.
/// </summary>
internal static readonly __Symbol _fxhelp=new __Symbol("FXHELP");
/// <summary>
/// The PRINTBAR constant.
/// </summary>
internal static readonly __Symbol _printbar=new __Symbol("PRINTBAR");
/// <summary>
/// The FXRECORDS constant.
/// </summary>
internal static readonly __Symbol _fxrecords=new __Symbol("FXRECORDS");
/// <summary>
/// The FXTOTAL constant.
/// </summary>
internal static readonly __Symbol _fxtotal=new __Symbol("FXTOTAL");
/// <summary>
/// The TOTALFX constant.
/// </summary>
internal static readonly __Symbol _totalfx=new __Symbol("TOTALFX");
/// <summary>
/// The RECORDSFX constant.
/// </summary>
internal static readonly __Symbol _recordsfx=new __Symbol("RECORDSFX");
/// <summary>
/// The FORMATRBG constant.
/// </summary>
internal static readonly __Symbol _formatrbg=new __Symbol("FORMATRBG");
/// <summary>
/// The JOINTFEDREPWIN constant.
/// </summary>
internal static readonly __Symbol _jointfedrepwin=new __Symbol("JOINTFEDREPWIN");
/// <summary>
/// The FGROUP constant.
/// </summary>
internal static readonly __Symbol _fgroup=new __Symbol("FGROUP");
/// <summary>
/// The FCODE constant.
/// </summary>
internal static readonly __Symbol _fcode=new __Symbol("FCODE");
/// <summary>
/// The FBRANCH constant.
/// </summary>
internal static readonly __Symbol _fbranch=new __Symbol("FBRANCH");
/// <summary>
/// The OQUAN constant.
/// </summary>
internal static readonly __Symbol _oquan=new __Symbol("OQUAN");
/// <summary>
/// The OUTPUTCBX constant.
/// </summary>
internal static readonly __Symbol _outputcbx=new __Symbol("OUTPUTCBX");
/// <summary>
/// The ITEMCSLE constant.
/// </summary>
internal static readonly __Symbol _itemcsle=new __Symbol("ITEMCSLE");
/// <summary>
/// The ITEMDSLE constant.
/// </summary>
internal static readonly __Symbol _itemdsle=new __Symbol("ITEMDSLE");
/// <summary>
/// The CODEGB constant.
/// </summary>
internal static readonly __Symbol _codegb=new __Symbol("CODEGB");
/// <summary>
/// The CODECOUNTWIN constant.
/// </summary>
internal static readonly __Symbol _codecountwin=new __Symbol("CODECOUNTWIN");
/// <summary>
/// The FMAIN1 constant.
/// </summary>
internal static readonly __Symbol _fmain1=new __Symbol("FMAIN1");
/// <summary>
/// The FMAIN2 constant.
/// </summary>
internal static readonly __Symbol _fmain2=new __Symbol("FMAIN2");
/// <summary>
/// The FMAIN3 constant.
/// </summary>
internal static readonly __Symbol _fmain3=new __Symbol("FMAIN3");
/// <summary>
/// The FMAIN4 constant.
/// </summary>
internal static readonly __Symbol _fmain4=new __Symbol("FMAIN4");
/// <summary>
/// The FCONT1 constant.
/// </summary>
internal static readonly __Symbol _fcont1=new __Symbol("FCONT1");
/// <summary>
/// The FCONT2 constant.
/// </summary>
internal static readonly __Symbol _fcont2=new __Symbol("FCONT2");
/// <summary>
/// The FEXP1 constant.
/// </summary>
internal static readonly __Symbol _fexp1=new __Symbol("FEXP1");
/// <summary>
/// The FEXP2 constant.
/// </summary>
internal static readonly __Symbol _fexp2=new __Symbol("FEXP2");
/// <summary>
/// The FLIST constant.
/// </summary>
internal static readonly __Symbol _flist=new __Symbol("FLIST");
/// <summary>
/// The FVOTER constant.
/// </summary>
internal static readonly __Symbol _fvoter=new __Symbol("FVOTER");
/// <summary>
/// The FWORK constant.
/// </summary>
internal static readonly __Symbol _fwork=new __Symbol("FWORK");
/// <summary>
/// The FSEARCH constant.
/// </summary>
internal static readonly __Symbol _fsearch=new __Symbol("FSEARCH");
/// <summary>
/// The FOUTPUT constant.
/// </summary>
internal static readonly __Symbol _foutput=new __Symbol("FOUTPUT");
/// <summary>
/// The TABMAIN4 constant.
/// </summary>
internal static readonly __Symbol _tabmain4=new __Symbol("TABMAIN4");
/// <summary>
/// The FPRECLNT constant.
/// </summary>
internal static readonly __Symbol _fpreclnt=new __Symbol("FPRECLNT");
/// <summary>
/// The DFE1 constant.
/// </summary>
internal static readonly __Symbol _dfe1=new __Symbol("DFE1");
/// <summary>
/// The DONORINCLUDECBX constant.
/// </summary>
internal static readonly __Symbol _donorincludecbx=new __Symbol("DONORINCLUDECBX");
/// <summary>
/// The DONOREXCLUDECBX constant.
/// </summary>
internal static readonly __Symbol _donorexcludecbx=new __Symbol("DONOREXCLUDECBX");
/// <summary>
/// The WORKERINCLUDECBX constant.
/// </summary>
internal static readonly __Symbol _workerincludecbx=new __Symbol("WORKERINCLUDECBX");
/// <summary>
/// The WORKEREXCLUDECBX constant.
/// </summary>
internal static readonly __Symbol _workerexcludecbx=new __Symbol("WORKEREXCLUDECBX");
/// <summary>
/// The ALLCMTECBX constant.
/// </summary>
internal static readonly __Symbol _allcmtecbx=new __Symbol("ALLCMTECBX");
/// <summary>
/// The ZIPGLER constant.
/// </summary>
internal static readonly __Symbol _zipgler=new __Symbol("ZIPGLER");
/// <summary>
/// The LOCATIONSLE constant.
/// </summary>
internal static readonly __Symbol _locationsle=new __Symbol("LOCATIONSLE");
/// <summary>
/// The EMPLOYERSLE constant.
/// </summary>
internal static readonly __Symbol _employersle=new __Symbol("EMPLOYERSLE");
/// <summary>
/// The AGEGLER constant.
/// </summary>
internal static readonly __Symbol _agegler=new __Symbol("AGEGLER");
/// <summary>
/// The AGE1SLE constant.
/// </summary>
internal static readonly __Symbol _age1sle=new __Symbol("AGE1SLE");
/// <summary>
/// The AGE2SLE constant.
/// </summary>
internal static readonly __Symbol _age2sle=new __Symbol("AGE2SLE");
/// <summary>
/// The DOBGLER constant.
/// </summary>
internal static readonly __Symbol _dobgler=new __Symbol("DOBGLER");
/// <summary>
/// The MONTH1SLE constant.
/// </summary>
internal static readonly __Symbol _month1sle=new __Symbol("MONTH1SLE");
/// <summary>
/// The DAY1SLE constant.
/// </summary>
internal static readonly __Symbol _day1sle=new __Symbol("DAY1SLE");
/// <summary>
/// The YEAR1SLE constant.
/// </summary>
internal static readonly __Symbol _year1sle=new __Symbol("YEAR1SLE");
/// <summary>
/// The MONTH2SLE constant.
/// </summary>
internal static readonly __Symbol _month2sle=new __Symbol("MONTH2SLE");
/// <summary>
/// The DAY2SLE constant.
/// </summary>
internal static readonly __Symbol _day2sle=new __Symbol("DAY2SLE");
/// <summary>
/// The YEAR2SLE constant.
/// </summary>
internal static readonly __Symbol _year2sle=new __Symbol("YEAR2SLE");
/// <summary>
/// The COUNTY1SLE constant.
/// </summary>
internal static readonly __Symbol _county1sle=new __Symbol("COUNTY1SLE");
/// <summary>
/// The COUNTY2SLE constant.
/// </summary>
internal static readonly __Symbol _county2sle=new __Symbol("COUNTY2SLE");
/// <summary>
/// The COUNTY3SLE constant.
/// </summary>
internal static readonly __Symbol _county3sle=new __Symbol("COUNTY3SLE");
/// <summary>
/// The COUNTY4SLE constant.
/// </summary>
internal static readonly __Symbol _county4sle=new __Symbol("COUNTY4SLE");
/// <summary>
/// The COUNTY5SLE constant.
/// </summary>
internal static readonly __Symbol _county5sle=new __Symbol("COUNTY5SLE");
/// <summary>
/// The COUNTY6SLE constant.
/// </summary>
internal static readonly __Symbol _county6sle=new __Symbol("COUNTY6SLE");
/// <summary>
/// The COUNTY7SLE constant.
/// </summary>
internal static readonly __Symbol _county7sle=new __Symbol("COUNTY7SLE");
/// <summary>
/// The COUNTY8SLE constant.
/// </summary>
internal static readonly __Symbol _county8sle=new __Symbol("COUNTY8SLE");
/// <summary>
/// The PCTCOUNTY1SLE constant.
/// </summary>
internal static readonly __Symbol _pctcounty1sle=new __Symbol("PCTCOUNTY1SLE");
/// <summary>
/// The PCTCNTYDESC1SLE constant.
/// </summary>
internal static readonly __Symbol _pctcntydesc1sle=new __Symbol("PCTCNTYDESC1SLE");
/// <summary>
/// The MUNTWP1SLE constant.
/// </summary>
internal static readonly __Symbol _muntwp1sle=new __Symbol("MUNTWP1SLE");
/// <summary>
/// The WARD1SLE constant.
/// </summary>
internal static readonly __Symbol _ward1sle=new __Symbol("WARD1SLE");
/// <summary>
/// The PRECINCT1SLE constant.
/// </summary>
internal static readonly __Symbol _precinct1sle=new __Symbol("PRECINCT1SLE");
/// <summary>
/// The PCTCOUNTY2SLE constant.
/// </summary>
internal static readonly __Symbol _pctcounty2sle=new __Symbol("PCTCOUNTY2SLE");
/// <summary>
/// The PCTCNTYDESC2SLE constant.
/// </summary>
internal static readonly __Symbol _pctcntydesc2sle=new __Symbol("PCTCNTYDESC2SLE");
/// <summary>
/// The MUNTWP2SLE constant.
/// </summary>
internal static readonly __Symbol _muntwp2sle=new __Symbol("MUNTWP2SLE");
/// <summary>
/// The WARD2SLE constant.
/// </summary>
internal static readonly __Symbol _ward2sle=new __Symbol("WARD2SLE");
/// <summary>
/// The PRECINCT2SLE constant.
/// </summary>
internal static readonly __Symbol _precinct2sle=new __Symbol("PRECINCT2SLE");
/// <summary>
/// The PCTCOUNTY3SLE constant.
/// </summary>
internal static readonly __Symbol _pctcounty3sle=new __Symbol("PCTCOUNTY3SLE");
/// <summary>
/// The PCTCNTYDESC3SLE constant.
/// </summary>
internal static readonly __Symbol _pctcntydesc3sle=new __Symbol("PCTCNTYDESC3SLE");
/// <summary>
/// The MUNTWP3SLE constant.
/// </summary>
internal static readonly __Symbol _muntwp3sle=new __Symbol("MUNTWP3SLE");
/// <summary>
/// The WARD3SLE constant.
/// </summary>
internal static readonly __Symbol _ward3sle=new __Symbol("WARD3SLE");
/// <summary>
/// The PRECINCT3SLE constant.
/// </summary>
internal static readonly __Symbol _precinct3sle=new __Symbol("PRECINCT3SLE");
/// <summary>
/// The PRECINCTSLE constant.
/// </summary>
internal static readonly __Symbol _precinctsle=new __Symbol("PRECINCTSLE");
/// <summary>
/// The STREETSLE constant.
/// </summary>
internal static readonly __Symbol _streetsle=new __Symbol("STREETSLE");
/// <summary>
/// The FUDFCLNT constant.
/// </summary>
internal static readonly __Symbol _fudfclnt=new __Symbol("FUDFCLNT");
/// <summary>
/// The NMSELECTALLCBX constant.
/// </summary>
internal static readonly __Symbol _nmselectallcbx=new __Symbol("NMSELECTALLCBX");
/// <summary>
/// The NXSELECTALLCBX constant.
/// </summary>
internal static readonly __Symbol _nxselectallcbx=new __Symbol("NXSELECTALLCBX");
/// <summary>
/// The SELE1CBX constant.
/// </summary>
internal static readonly __Symbol _sele1cbx=new __Symbol("SELE1CBX");
/// <summary>
/// The SELE2CBX constant.
/// </summary>
internal static readonly __Symbol _sele2cbx=new __Symbol("SELE2CBX");
/// <summary>
/// The SELE3CBX constant.
/// </summary>
internal static readonly __Symbol _sele3cbx=new __Symbol("SELE3CBX");
/// <summary>
/// The SKIP1CBX constant.
/// </summary>
internal static readonly __Symbol _skip1cbx=new __Symbol("SKIP1CBX");
/// <summary>
/// The SKIP2CBX constant.
/// </summary>
internal static readonly __Symbol _skip2cbx=new __Symbol("SKIP2CBX");
/// <summary>
/// The SKIP3CBX constant.
/// </summary>
internal static readonly __Symbol _skip3cbx=new __Symbol("SKIP3CBX");
/// <summary>
/// The MEMBERCODE1SLE constant.
/// </summary>
internal static readonly __Symbol _membercode1sle=new __Symbol("MEMBERCODE1SLE");
/// <summary>
/// The MEMBERCODE2SLE constant.
/// </summary>
internal static readonly __Symbol _membercode2sle=new __Symbol("MEMBERCODE2SLE");
/// <summary>
/// The MEMBERCODE3SLE constant.
/// </summary>
internal static readonly __Symbol _membercode3sle=new __Symbol("MEMBERCODE3SLE");
/// <summary>
/// The MEMBERCODE4SLE constant.
/// </summary>
internal static readonly __Symbol _membercode4sle=new __Symbol("MEMBERCODE4SLE");
/// <summary>
/// The NOMAIL1SLE constant.
/// </summary>
internal static readonly __Symbol _nomail1sle=new __Symbol("NOMAIL1SLE");
/// <summary>
/// The NOMAIL2SLE constant.
/// </summary>
internal static readonly __Symbol _nomail2sle=new __Symbol("NOMAIL2SLE");
/// <summary>
/// The NOMAIL3SLE constant.
/// </summary>
internal static readonly __Symbol _nomail3sle=new __Symbol("NOMAIL3SLE");
/// <summary>
/// The NOMAIL4SLE constant.
/// </summary>
internal static readonly __Symbol _nomail4sle=new __Symbol("NOMAIL4SLE");
/// <summary>
/// The NOMAIL5SLE constant.
/// </summary>
internal static readonly __Symbol _nomail5sle=new __Symbol("NOMAIL5SLE");
/// <summary>
/// The NIXIE1SLE constant.
/// </summary>
internal static readonly __Symbol _nixie1sle=new __Symbol("NIXIE1SLE");
/// <summary>
/// The NIXIE2SLE constant.
/// </summary>
internal static readonly __Symbol _nixie2sle=new __Symbol("NIXIE2SLE");
/// <summary>
/// The NIXIE3SLE constant.
/// </summary>
internal static readonly __Symbol _nixie3sle=new __Symbol("NIXIE3SLE");
/// <summary>
/// The NIXIE4SLE constant.
/// </summary>
internal static readonly __Symbol _nixie4sle=new __Symbol("NIXIE4SLE");
/// <summary>
/// The NIXIE5SLE constant.
/// </summary>
internal static readonly __Symbol _nixie5sle=new __Symbol("NIXIE5SLE");
/// <summary>
/// The ENTRYDATE1SLE constant.
/// </summary>
internal static readonly __Symbol _entrydate1sle=new __Symbol("ENTRYDATE1SLE");
/// <summary>
/// The ENTRYDATE2SLE constant.
/// </summary>
internal static readonly __Symbol _entrydate2sle=new __Symbol("ENTRYDATE2SLE");
/// <summary>
/// The FILENUM1SLE constant.
/// </summary>
internal static readonly __Symbol _filenum1sle=new __Symbol("FILENUM1SLE");
/// <summary>
/// The FILENUM2SLE constant.
/// </summary>
internal static readonly __Symbol _filenum2sle=new __Symbol("FILENUM2SLE");
/// <summary>
/// The UDEF1GLER constant.
/// </summary>
internal static readonly __Symbol _udef1gler=new __Symbol("UDEF1GLER");
/// <summary>
/// The UDEF2GLER constant.
/// </summary>
internal static readonly __Symbol _udef2gler=new __Symbol("UDEF2GLER");
/// <summary>
/// The UDEF3GLER constant.
/// </summary>
internal static readonly __Symbol _udef3gler=new __Symbol("UDEF3GLER");
/// <summary>
/// The UDEF4GLER constant.
/// </summary>
internal static readonly __Symbol _udef4gler=new __Symbol("UDEF4GLER");
/// <summary>
/// The UDEF5GLER constant.
/// </summary>
internal static readonly __Symbol _udef5gler=new __Symbol("UDEF5GLER");
/// <summary>
/// The NOTEPADMLE constant.
/// </summary>
internal static readonly __Symbol _notepadmle=new __Symbol("NOTEPADMLE");
/// <summary>
/// The PURERCBX constant.
/// </summary>
internal static readonly __Symbol _purercbx=new __Symbol("PURERCBX");
/// <summary>
/// The PUREDCBX constant.
/// </summary>
internal static readonly __Symbol _puredcbx=new __Symbol("PUREDCBX");
/// <summary>
/// The PUREREXCLUDECBX constant.
/// </summary>
internal static readonly __Symbol _purerexcludecbx=new __Symbol("PUREREXCLUDECBX");
/// <summary>
/// The PUREDEXCLUDECBX constant.
/// </summary>
internal static readonly __Symbol _puredexcludecbx=new __Symbol("PUREDEXCLUDECBX");
/// <summary>
/// The REGDATE1SLE constant.
/// </summary>
internal static readonly __Symbol _regdate1sle=new __Symbol("REGDATE1SLE");
/// <summary>
/// The REGDATE2SLE constant.
/// </summary>
internal static readonly __Symbol _regdate2sle=new __Symbol("REGDATE2SLE");
/// <summary>
/// The DFE2 constant.
/// </summary>
internal static readonly __Symbol _dfe2=new __Symbol("DFE2");
/// <summary>
/// The DFE3 constant.
/// </summary>
internal static readonly __Symbol _dfe3=new __Symbol("DFE3");
/// <summary>
/// The DFE4 constant.
/// </summary>
internal static readonly __Symbol _dfe4=new __Symbol("DFE4");
/// <summary>
/// The DFE5 constant.
/// </summary>
internal static readonly __Symbol _dfe5=new __Symbol("DFE5");
/// <summary>
/// The DFE6 constant.
/// </summary>
internal static readonly __Symbol _dfe6=new __Symbol("DFE6");
/// <summary>
/// The DFE7 constant.
/// </summary>
internal static readonly __Symbol _dfe7=new __Symbol("DFE7");
/// <summary>
/// The DFE8 constant.
/// </summary>
internal static readonly __Symbol _dfe8=new __Symbol("DFE8");
/// <summary>
/// The DFE9 constant.
/// </summary>
internal static readonly __Symbol _dfe9=new __Symbol("DFE9");
/// <summary>
/// The DFE10 constant.
/// </summary>
internal static readonly __Symbol _dfe10=new __Symbol("DFE10");
/// <summary>
/// The DFE11 constant.
/// </summary>
internal static readonly __Symbol _dfe11=new __Symbol("DFE11");
/// <summary>
/// The DFE12 constant.
/// </summary>
internal static readonly __Symbol _dfe12=new __Symbol("DFE12");
/// <summary>
/// The DFE13 constant.
/// </summary>
internal static readonly __Symbol _dfe13=new __Symbol("DFE13");
/// <summary>
/// The DFE14 constant.
/// </summary>
internal static readonly __Symbol _dfe14=new __Symbol("DFE14");
/// <summary>
/// The DFE15 constant.
/// </summary>
internal static readonly __Symbol _dfe15=new __Symbol("DFE15");
/// <summary>
/// The DFE16 constant.
/// </summary>
internal static readonly __Symbol _dfe16=new __Symbol("DFE16");
/// <summary>
/// The DFE17 constant.
/// </summary>
internal static readonly __Symbol _dfe17=new __Symbol("DFE17");
/// <summary>
/// The DFE18 constant.
/// </summary>
internal static readonly __Symbol _dfe18=new __Symbol("DFE18");
/// <summary>
/// The DFE19 constant.
/// </summary>
internal static readonly __Symbol _dfe19=new __Symbol("DFE19");
/// <summary>
/// The DFE20 constant.
/// </summary>
internal static readonly __Symbol _dfe20=new __Symbol("DFE20");
/// <summary>
/// The DFE21 constant.
/// </summary>
internal static readonly __Symbol _dfe21=new __Symbol("DFE21");
/// <summary>
/// The DFE22 constant.
/// </summary>
internal static readonly __Symbol _dfe22=new __Symbol("DFE22");
/// <summary>
/// The DFE23 constant.
/// </summary>
internal static readonly __Symbol _dfe23=new __Symbol("DFE23");
/// <summary>
/// The DFE24 constant.
/// </summary>
internal static readonly __Symbol _dfe24=new __Symbol("DFE24");
/// <summary>
/// The DPQ1 constant.
/// </summary>
internal static readonly __Symbol _dpq1=new __Symbol("DPQ1");
/// <summary>
/// The DPQ2 constant.
/// </summary>
internal static readonly __Symbol _dpq2=new __Symbol("DPQ2");
/// <summary>
/// The DPQ3 constant.
/// </summary>
internal static readonly __Symbol _dpq3=new __Symbol("DPQ3");
/// <summary>
/// The DPQ4 constant.
/// </summary>
internal static readonly __Symbol _dpq4=new __Symbol("DPQ4");
/// <summary>
/// The DPQ5 constant.
/// </summary>
internal static readonly __Symbol _dpq5=new __Symbol("DPQ5");
/// <summary>
/// The DPQ6 constant.
/// </summary>
internal static readonly __Symbol _dpq6=new __Symbol("DPQ6");
/// <summary>
/// The DPQ7 constant.
/// </summary>
internal static readonly __Symbol _dpq7=new __Symbol("DPQ7");
/// <summary>
/// The DPQ8 constant.
/// </summary>
internal static readonly __Symbol _dpq8=new __Symbol("DPQ8");
/// <summary>
/// The DPQ9 constant.
/// </summary>
internal static readonly __Symbol _dpq9=new __Symbol("DPQ9");
/// <summary>
/// The DPQ10 constant.
/// </summary>
internal static readonly __Symbol _dpq10=new __Symbol("DPQ10");
/// <summary>
/// The DPQ11 constant.
/// </summary>
internal static readonly __Symbol _dpq11=new __Symbol("DPQ11");
/// <summary>
/// The DPQ12 constant.
/// </summary>
internal static readonly __Symbol _dpq12=new __Symbol("DPQ12");
/// <summary>
/// The DPQ13 constant.
/// </summary>
internal static readonly __Symbol _dpq13=new __Symbol("DPQ13");
/// <summary>
/// The DPQ14 constant.
/// </summary>
internal static readonly __Symbol _dpq14=new __Symbol("DPQ14");
/// <summary>
/// The DPQ15 constant.
/// </summary>
internal static readonly __Symbol _dpq15=new __Symbol("DPQ15");
/// <summary>
/// The DPQ16 constant.
/// </summary>
internal static readonly __Symbol _dpq16=new __Symbol("DPQ16");
/// <summary>
/// The DPQ17 constant.
/// </summary>
internal static readonly __Symbol _dpq17=new __Symbol("DPQ17");
/// <summary>
/// The DPQ18 constant.
/// </summary>
internal static readonly __Symbol _dpq18=new __Symbol("DPQ18");
/// <summary>
/// The DPQ19 constant.
/// </summary>
internal static readonly __Symbol _dpq19=new __Symbol("DPQ19");
/// <summary>
/// The DPQ20 constant.
/// </summary>
internal static readonly __Symbol _dpq20=new __Symbol("DPQ20");
/// <summary>
/// The DPQ21 constant.
/// </summary>
internal static readonly __Symbol _dpq21=new __Symbol("DPQ21");
/// <summary>
/// The DPQ22 constant.
/// </summary>
internal static readonly __Symbol _dpq22=new __Symbol("DPQ22");
/// <summary>
/// The DPQ23 constant.
/// </summary>
internal static readonly __Symbol _dpq23=new __Symbol("DPQ23");
/// <summary>
/// The DPQ24 constant.
/// </summary>
internal static readonly __Symbol _dpq24=new __Symbol("DPQ24");
/// <summary>
/// The PRINTDISPLAYCBX constant.
/// </summary>
internal static readonly __Symbol _printdisplaycbx=new __Symbol("PRINTDISPLAYCBX");
/// <summary>
/// The MERGECBX constant.
/// </summary>
internal static readonly __Symbol _mergecbx=new __Symbol("MERGECBX");
/// <summary>
/// The NOOUTPUTCBX constant.
/// </summary>
internal static readonly __Symbol _nooutputcbx=new __Symbol("NOOUTPUTCBX");
/// <summary>
/// The USPSCBX constant.
/// </summary>
internal static readonly __Symbol _uspscbx=new __Symbol("USPSCBX");
/// <summary>
/// The SAMPLECBX constant.
/// </summary>
internal static readonly __Symbol _samplecbx=new __Symbol("SAMPLECBX");
/// <summary>
/// The WALKLISTCBX constant.
/// </summary>
internal static readonly __Symbol _walklistcbx=new __Symbol("WALKLISTCBX");
/// <summary>
/// The VOTEWHISTCBX constant.
/// </summary>
internal static readonly __Symbol _votewhistcbx=new __Symbol("VOTEWHISTCBX");
/// <summary>
/// The SURVEYFORMCBX constant.
/// </summary>
internal static readonly __Symbol _surveyformcbx=new __Symbol("SURVEYFORMCBX");
/// <summary>
/// The LABELSCBX constant.
/// </summary>
internal static readonly __Symbol _labelscbx=new __Symbol("LABELSCBX");
/// <summary>
/// The BROWSECBX constant.
/// </summary>
internal static readonly __Symbol _browsecbx=new __Symbol("BROWSECBX");
/// <summary>
/// The SPECIALOUTPUTCBX constant.
/// </summary>
internal static readonly __Symbol _specialoutputcbx=new __Symbol("SPECIALOUTPUTCBX");
/// <summary>
/// The GROUPBROWSERCBX constant.
/// </summary>
internal static readonly __Symbol _groupbrowsercbx=new __Symbol("GROUPBROWSERCBX");
/// <summary>
/// The ELIMDUPSCBX constant.
/// </summary>
internal static readonly __Symbol _elimdupscbx=new __Symbol("ELIMDUPSCBX");
/// <summary>
/// The STANDARDRB constant.
/// </summary>
internal static readonly __Symbol _standardrb=new __Symbol("STANDARDRB");
/// <summary>
/// The DELIMITEDRB constant.
/// </summary>
internal static readonly __Symbol _delimitedrb=new __Symbol("DELIMITEDRB");
/// <summary>
/// The FOXPRORB constant.
/// </summary>
internal static readonly __Symbol _foxprorb=new __Symbol("FOXPRORB");
/// <summary>
/// The FIXEDRB constant.
/// </summary>
internal static readonly __Symbol _fixedrb=new __Symbol("FIXEDRB");
/// <summary>
/// The PRINTONLYCBX constant.
/// </summary>
internal static readonly __Symbol _printonlycbx=new __Symbol("PRINTONLYCBX");
/// <summary>
/// The MAPFILECBX constant.
/// </summary>
internal static readonly __Symbol _mapfilecbx=new __Symbol("MAPFILECBX");
/// <summary>
/// The LABELSSLE constant.
/// </summary>
internal static readonly __Symbol _labelssle=new __Symbol("LABELSSLE");
/// <summary>
/// The FILETYPESLE constant.
/// </summary>
internal static readonly __Symbol _filetypesle=new __Symbol("FILETYPESLE");
/// <summary>
/// The F43PARAMS constant.
/// </summary>
internal static readonly __Symbol _f43params=new __Symbol("F43PARAMS");
/// <summary>
/// The INDIVIDUALCBX constant.
/// </summary>
internal static readonly __Symbol _individualcbx=new __Symbol("INDIVIDUALCBX");
/// <summary>
/// The PACCBX constant.
/// </summary>
internal static readonly __Symbol _paccbx=new __Symbol("PACCBX");
/// <summary>
/// The VENDORCBX constant.
/// </summary>
internal static readonly __Symbol _vendorcbx=new __Symbol("VENDORCBX");
/// <summary>
/// The SUMMARYCBX constant.
/// </summary>
internal static readonly __Symbol _summarycbx=new __Symbol("SUMMARYCBX");
/// <summary>
/// The COMBOCBX constant.
/// </summary>
internal static readonly __Symbol _combocbx=new __Symbol("COMBOCBX");
/// <summary>
/// The ALREADYSELECBX constant.
/// </summary>
internal static readonly __Symbol _alreadyselecbx=new __Symbol("ALREADYSELECBX");
/// <summary>
/// The DELEXCLUDECBX constant.
/// </summary>
internal static readonly __Symbol _delexcludecbx=new __Symbol("DELEXCLUDECBX");
/// <summary>
/// The DELSELECTEDCBX constant.
/// </summary>
internal static readonly __Symbol _delselectedcbx=new __Symbol("DELSELECTEDCBX");
/// <summary>
/// The ALLDONORCBX constant.
/// </summary>
internal static readonly __Symbol _alldonorcbx=new __Symbol("ALLDONORCBX");
/// <summary>
/// The ALLWORKERCBX constant.
/// </summary>
internal static readonly __Symbol _allworkercbx=new __Symbol("ALLWORKERCBX");
/// <summary>
/// The ALLCONTACTCBX constant.
/// </summary>
internal static readonly __Symbol _allcontactcbx=new __Symbol("ALLCONTACTCBX");
/// <summary>
/// The ALLLISTCBX constant.
/// </summary>
internal static readonly __Symbol _alllistcbx=new __Symbol("ALLLISTCBX");
/// <summary>
/// The EMAILINCLUDECBX constant.
/// </summary>
internal static readonly __Symbol _emailincludecbx=new __Symbol("EMAILINCLUDECBX");
/// <summary>
/// The EMAILEXCLUDECBX constant.
/// </summary>
internal static readonly __Symbol _emailexcludecbx=new __Symbol("EMAILEXCLUDECBX");
/// <summary>
/// The FAXINCLUDECBX constant.
/// </summary>
internal static readonly __Symbol _faxincludecbx=new __Symbol("FAXINCLUDECBX");
/// <summary>
/// The FAXEXCLUDECBX constant.
/// </summary>
internal static readonly __Symbol _faxexcludecbx=new __Symbol("FAXEXCLUDECBX");
/// <summary>
/// The SSNINCLUDECBX constant.
/// </summary>
internal static readonly __Symbol _ssnincludecbx=new __Symbol("SSNINCLUDECBX");
/// <summary>
/// The SSNEXCLUDECBX constant.
/// </summary>
internal static readonly __Symbol _ssnexcludecbx=new __Symbol("SSNEXCLUDECBX");
/// <summary>
/// The PHONEINCLUDECBX constant.
/// </summary>
internal static readonly __Symbol _phoneincludecbx=new __Symbol("PHONEINCLUDECBX");
/// <summary>
/// The PHONEEXCLUDECBX constant.
/// </summary>
internal static readonly __Symbol _phoneexcludecbx=new __Symbol("PHONEEXCLUDECBX");
/// <summary>
/// The PFORM1RB constant.
/// </summary>
internal static readonly __Symbol _pform1rb=new __Symbol("PFORM1RB");
/// <summary>
/// The PFORM2RB constant.
/// </summary>
internal static readonly __Symbol _pform2rb=new __Symbol("PFORM2RB");
/// <summary>
/// The PFORM3RB constant.
/// </summary>
internal static readonly __Symbol _pform3rb=new __Symbol("PFORM3RB");
/// <summary>
/// The PFORM4RB constant.
/// </summary>
internal static readonly __Symbol _pform4rb=new __Symbol("PFORM4RB");
/// <summary>
/// The PFORM5RB constant.
/// </summary>
internal static readonly __Symbol _pform5rb=new __Symbol("PFORM5RB");
/// <summary>
/// The PFORM6RB constant.
/// </summary>
internal static readonly __Symbol _pform6rb=new __Symbol("PFORM6RB");
/// <summary>
/// The PFORM7RB constant.
/// </summary>
internal static readonly __Symbol _pform7rb=new __Symbol("PFORM7RB");
/// <summary>
/// The PFORM8RB constant.
/// </summary>
internal static readonly __Symbol _pform8rb=new __Symbol("PFORM8RB");
/// <summary>
/// The REPRINTCBX constant.
/// </summary>
internal static readonly __Symbol _reprintcbx=new __Symbol("REPRINTCBX");
/// <summary>
/// The SAVEDREPORTSLE constant.
/// </summary>
internal static readonly __Symbol _savedreportsle=new __Symbol("SAVEDREPORTSLE");
/// <summary>
/// The FTIP constant.
/// </summary>
internal static readonly __Symbol _ftip=new __Symbol("FTIP");
/// <summary>
/// The FCNT constant.
/// </summary>
internal static readonly __Symbol _fcnt=new __Symbol("FCNT");
/// <summary>
/// The FUSER constant.
/// </summary>
internal static readonly __Symbol _fuser=new __Symbol("FUSER");
/// <summary>
/// The PACONLYCBX constant.
/// </summary>
internal static readonly __Symbol _paconlycbx=new __Symbol("PACONLYCBX");
/// <summary>
/// The MAXCBX constant.
/// </summary>
internal static readonly __Symbol _maxcbx=new __Symbol("MAXCBX");
/// <summary>
/// The PGYR1SLE constant.
/// </summary>
internal static readonly __Symbol _pgyr1sle=new __Symbol("PGYR1SLE");
/// <summary>
/// The PGYR1DSLE constant.
/// </summary>
internal static readonly __Symbol _pgyr1dsle=new __Symbol("PGYR1DSLE");
/// <summary>
/// The PGYR2SLE constant.
/// </summary>
internal static readonly __Symbol _pgyr2sle=new __Symbol("PGYR2SLE");
/// <summary>
/// The PGYR2DSLE constant.
/// </summary>
internal static readonly __Symbol _pgyr2dsle=new __Symbol("PGYR2DSLE");
/// <summary>
/// The PGYR3SLE constant.
/// </summary>
internal static readonly __Symbol _pgyr3sle=new __Symbol("PGYR3SLE");
/// <summary>
/// The PGYR3DSLE constant.
/// </summary>
internal static readonly __Symbol _pgyr3dsle=new __Symbol("PGYR3DSLE");
/// <summary>
/// The PGYR4SLE constant.
/// </summary>
internal static readonly __Symbol _pgyr4sle=new __Symbol("PGYR4SLE");
/// <summary>
/// The PGYR4DSLE constant.
/// </summary>
internal static readonly __Symbol _pgyr4dsle=new __Symbol("PGYR4DSLE");
/// <summary>
/// The AGGRAGLER constant.
/// </summary>
internal static readonly __Symbol _aggragler=new __Symbol("AGGRAGLER");
/// <summary>
/// The AGGRBGLER constant.
/// </summary>
internal static readonly __Symbol _aggrbgler=new __Symbol("AGGRBGLER");
/// <summary>
/// The HIGHGLER constant.
/// </summary>
internal static readonly __Symbol _highgler=new __Symbol("HIGHGLER");
/// <summary>
/// The PG1GLER constant.
/// </summary>
internal static readonly __Symbol _pg1gler=new __Symbol("PG1GLER");
/// <summary>
/// The PG2GLER constant.
/// </summary>
internal static readonly __Symbol _pg2gler=new __Symbol("PG2GLER");
/// <summary>
/// The PG3GLER constant.
/// </summary>
internal static readonly __Symbol _pg3gler=new __Symbol("PG3GLER");
/// <summary>
/// The PG4GLER constant.
/// </summary>
internal static readonly __Symbol _pg4gler=new __Symbol("PG4GLER");
/// <summary>
/// The FILENUM constant.
/// </summary>
internal static readonly __Symbol _filenum=new __Symbol("FILENUM");
/// <summary>
/// The NAME constant.
/// </summary>
internal static readonly __Symbol _name=new __Symbol("NAME");
/// <summary>
/// The MAIL_NAME constant.
/// </summary>
internal static readonly __Symbol _mail_name=new __Symbol("MAIL_NAME");
/// <summary>
/// The EMPLOYER constant.
/// </summary>
internal static readonly __Symbol _employer=new __Symbol("EMPLOYER");
/// <summary>
/// The OCCUPATION constant.
/// </summary>
internal static readonly __Symbol _occupation=new __Symbol("OCCUPATION");
/// <summary>
/// The EMAIL constant.
/// </summary>
internal static readonly __Symbol _email=new __Symbol("EMAIL");
/// <summary>
/// The CELL constant.
/// </summary>
internal static readonly __Symbol _cell=new __Symbol("CELL");
/// <summary>
/// The FAX constant.
/// </summary>
internal static readonly __Symbol _fax=new __Symbol("FAX");
/// <summary>
/// The DATE1ASLE constant.
/// </summary>
internal static readonly __Symbol _date1asle=new __Symbol("DATE1ASLE");
/// <summary>
/// The DATE2ASLE constant.
/// </summary>
internal static readonly __Symbol _date2asle=new __Symbol("DATE2ASLE");
/// <summary>
/// The AGGR1ASLE constant.
/// </summary>
internal static readonly __Symbol _aggr1asle=new __Symbol("AGGR1ASLE");
/// <summary>
/// The AGGR2ASLE constant.
/// </summary>
internal static readonly __Symbol _aggr2asle=new __Symbol("AGGR2ASLE");
/// <summary>
/// The DATE1BSLE constant.
/// </summary>
internal static readonly __Symbol _date1bsle=new __Symbol("DATE1BSLE");
/// <summary>
/// The DATE2BSLE constant.
/// </summary>
internal static readonly __Symbol _date2bsle=new __Symbol("DATE2BSLE");
/// <summary>
/// The AGGR1BSLE constant.
/// </summary>
internal static readonly __Symbol _aggr1bsle=new __Symbol("AGGR1BSLE");
/// <summary>
/// The AGGR2BSLE constant.
/// </summary>
internal static readonly __Symbol _aggr2bsle=new __Symbol("AGGR2BSLE");
/// <summary>
/// The PG1BSLE constant.
/// </summary>
internal static readonly __Symbol _pg1bsle=new __Symbol("PG1BSLE");
/// <summary>
/// The PG1ASLE constant.
/// </summary>
internal static readonly __Symbol _pg1asle=new __Symbol("PG1ASLE");
/// <summary>
/// The PG2ASLE constant.
/// </summary>
internal static readonly __Symbol _pg2asle=new __Symbol("PG2ASLE");
/// <summary>
/// The PG2BSLE constant.
/// </summary>
internal static readonly __Symbol _pg2bsle=new __Symbol("PG2BSLE");
/// <summary>
/// The PG3ASLE constant.
/// </summary>
internal static readonly __Symbol _pg3asle=new __Symbol("PG3ASLE");
/// <summary>
/// The PG3BSLE constant.
/// </summary>
internal static readonly __Symbol _pg3bsle=new __Symbol("PG3BSLE");
/// <summary>
/// The PG4ASLE constant.
/// </summary>
internal static readonly __Symbol _pg4asle=new __Symbol("PG4ASLE");
/// <summary>
/// The PG4BSLE constant.
/// </summary>
internal static readonly __Symbol _pg4bsle=new __Symbol("PG4BSLE");
/// <summary>
/// The ELECTANY constant.
/// </summary>
internal static readonly __Symbol _electany=new __Symbol("ELECTANY");
/// <summary>
/// The ELECTALL constant.
/// </summary>
internal static readonly __Symbol _electall=new __Symbol("ELECTALL");
/// <summary>
/// The COUNTYSLE constant.
/// </summary>
internal static readonly __Symbol _countysle=new __Symbol("COUNTYSLE");
/// <summary>
/// The COUNTYDSLE constant.
/// </summary>
internal static readonly __Symbol _countydsle=new __Symbol("COUNTYDSLE");
/// <summary>
/// The HIGH1SLE constant.
/// </summary>
internal static readonly __Symbol _high1sle=new __Symbol("HIGH1SLE");
/// <summary>
/// The HIGH2SLE constant.
/// </summary>
internal static readonly __Symbol _high2sle=new __Symbol("HIGH2SLE");
/// <summary>
/// The PERIODCBX constant.
/// </summary>
internal static readonly __Symbol _periodcbx=new __Symbol("PERIODCBX");
/// <summary>
/// The INDMAXSLE constant.
/// </summary>
internal static readonly __Symbol _indmaxsle=new __Symbol("INDMAXSLE");
/// <summary>
/// The PACMAXSLE constant.
/// </summary>
internal static readonly __Symbol _pacmaxsle=new __Symbol("PACMAXSLE");
/// <summary>
/// The LASTCBX constant.
/// </summary>
internal static readonly __Symbol _lastcbx=new __Symbol("LASTCBX");
/// <summary>
/// The HIGHESTCBX constant.
/// </summary>
internal static readonly __Symbol _highestcbx=new __Symbol("HIGHESTCBX");
/// <summary>
/// The FROMAFX constant.
/// </summary>
internal static readonly __Symbol _fromafx=new __Symbol("FROMAFX");
/// <summary>
/// The TOAFX constant.
/// </summary>
internal static readonly __Symbol _toafx=new __Symbol("TOAFX");
/// <summary>
/// The AGGRTOAFX constant.
/// </summary>
internal static readonly __Symbol _aggrtoafx=new __Symbol("AGGRTOAFX");
/// <summary>
/// The FROMBFX constant.
/// </summary>
internal static readonly __Symbol _frombfx=new __Symbol("FROMBFX");
/// <summary>
/// The TOBFX constant.
/// </summary>
internal static readonly __Symbol _tobfx=new __Symbol("TOBFX");
/// <summary>
/// The AGGRTOBFX constant.
/// </summary>
internal static readonly __Symbol _aggrtobfx=new __Symbol("AGGRTOBFX");
/// <summary>
/// The PBBROWSE constant.
/// </summary>
internal static readonly __Symbol _pbbrowse=new __Symbol("PBBROWSE");
/// <summary>
/// The INDMAXFX constant.
/// </summary>
internal static readonly __Symbol _indmaxfx=new __Symbol("INDMAXFX");
/// <summary>
/// The PACMAXFX constant.
/// </summary>
internal static readonly __Symbol _pacmaxfx=new __Symbol("PACMAXFX");
/// <summary>
/// The PG1TOFX constant.
/// </summary>
internal static readonly __Symbol _pg1tofx=new __Symbol("PG1TOFX");
/// <summary>
/// The PG2TOFX constant.
/// </summary>
internal static readonly __Symbol _pg2tofx=new __Symbol("PG2TOFX");
/// <summary>
/// The PG3TOFX constant.
/// </summary>
internal static readonly __Symbol _pg3tofx=new __Symbol("PG3TOFX");
/// <summary>
/// The PG4TOFX constant.
/// </summary>
internal static readonly __Symbol _pg4tofx=new __Symbol("PG4TOFX");
/// <summary>
/// The HIGHTOFX constant.
/// </summary>
internal static readonly __Symbol _hightofx=new __Symbol("HIGHTOFX");
/// <summary>
/// The AGGREGATEGB constant.
/// </summary>
internal static readonly __Symbol _aggregategb=new __Symbol("AGGREGATEGB");
/// <summary>
/// The COUNTYGB constant.
/// </summary>
internal static readonly __Symbol _countygb=new __Symbol("COUNTYGB");
/// <summary>
/// The HIGHESTGB constant.
/// </summary>
internal static readonly __Symbol _highestgb=new __Symbol("HIGHESTGB");
/// <summary>
/// The MAXGB constant.
/// </summary>
internal static readonly __Symbol _maxgb=new __Symbol("MAXGB");
/// <summary>
/// The INDPACGB constant.
/// </summary>
internal static readonly __Symbol _indpacgb=new __Symbol("INDPACGB");
/// <summary>
/// The ELECTIONRBG constant.
/// </summary>
internal static readonly __Symbol _electionrbg=new __Symbol("ELECTIONRBG");
/// <summary>
/// The CONTSUMMARYWIN constant.
/// </summary>
internal static readonly __Symbol _contsummarywin=new __Symbol("CONTSUMMARYWIN");
/// <summary>
/// The FTPHONES constant.
/// </summary>
internal static readonly __Symbol _ftphones=new __Symbol("FTPHONES");
/// <summary>
/// The FPPHONES constant.
/// </summary>
internal static readonly __Symbol _fpphones=new __Symbol("FPPHONES");
/// <summary>
/// The OCOUNTY constant.
/// </summary>
internal static readonly __Symbol _ocounty=new __Symbol("OCOUNTY");
/// <summary>
/// The HIGH_CONT constant.
/// </summary>
internal static readonly __Symbol _high_cont=new __Symbol("HIGH_CONT");
/// <summary>
/// The HIGH_DATE constant.
/// </summary>
internal static readonly __Symbol _high_date=new __Symbol("HIGH_DATE");
/// <summary>
/// The LAST_CONT constant.
/// </summary>
internal static readonly __Symbol _last_cont=new __Symbol("LAST_CONT");
/// <summary>
/// The LAST_DATE constant.
/// </summary>
internal static readonly __Symbol _last_date=new __Symbol("LAST_DATE");
/// <summary>
/// The TOTAL constant.
/// </summary>
internal static readonly __Symbol _total=new __Symbol("TOTAL");
/// <summary>
/// The F20SETUP constant.
/// </summary>
internal static readonly __Symbol _f20setup=new __Symbol("F20SETUP");
/// <summary>
/// The COUNTYCOUNTWIN constant.
/// </summary>
internal static readonly __Symbol _countycountwin=new __Symbol("COUNTYCOUNTWIN");
/// <summary>
/// The OCCUPATIONCBX constant.
/// </summary>
internal static readonly __Symbol _occupationcbx=new __Symbol("OCCUPATIONCBX");
/// <summary>
/// The EMPLOYERCBX constant.
/// </summary>
internal static readonly __Symbol _employercbx=new __Symbol("EMPLOYERCBX");
/// <summary>
/// The ADATE1SLE constant.
/// </summary>
internal static readonly __Symbol _adate1sle=new __Symbol("ADATE1SLE");
/// <summary>
/// The ADATE2SLE constant.
/// </summary>
internal static readonly __Symbol _adate2sle=new __Symbol("ADATE2SLE");
/// <summary>
/// The ADATEFX constant.
/// </summary>
internal static readonly __Symbol _adatefx=new __Symbol("ADATEFX");
/// <summary>
/// The AMOUNTSLE constant.
/// </summary>
internal static readonly __Symbol _amountsle=new __Symbol("AMOUNTSLE");
/// <summary>
/// The THRESHOLDFX constant.
/// </summary>
internal static readonly __Symbol _thresholdfx=new __Symbol("THRESHOLDFX");
/// <summary>
/// The ELECTIONSSLE constant.
/// </summary>
internal static readonly __Symbol _electionssle=new __Symbol("ELECTIONSSLE");
/// <summary>
/// The PERIODFX constant.
/// </summary>
internal static readonly __Symbol _periodfx=new __Symbol("PERIODFX");
/// <summary>
/// The TOFX1 constant.
/// </summary>
internal static readonly __Symbol _tofx1=new __Symbol("TOFX1");
/// <summary>
/// The DATEFX constant.
/// </summary>
internal static readonly __Symbol _datefx=new __Symbol("DATEFX");
/// <summary>
/// The OCCUSLE constant.
/// </summary>
internal static readonly __Symbol _occusle=new __Symbol("OCCUSLE");
/// <summary>
/// The OCCUDSLE constant.
/// </summary>
internal static readonly __Symbol _occudsle=new __Symbol("OCCUDSLE");
/// <summary>
/// The MISSINGOCCWIN constant.
/// </summary>
internal static readonly __Symbol _missingoccwin=new __Symbol("MISSINGOCCWIN");
/// <summary>
/// The FDP constant.
/// </summary>
internal static readonly __Symbol _fdp=new __Symbol("FDP");
/// <summary>
/// The FCHKDGT constant.
/// </summary>
internal static readonly __Symbol _fchkdgt=new __Symbol("FCHKDGT");
/// <summary>
/// The FCRRT constant.
/// </summary>
internal static readonly __Symbol _fcrrt=new __Symbol("FCRRT");
/// <summary>
/// The FUDEF1 constant.
/// </summary>
internal static readonly __Symbol _fudef1=new __Symbol("FUDEF1");
/// <summary>
/// The FUDEF2 constant.
/// </summary>
internal static readonly __Symbol _fudef2=new __Symbol("FUDEF2");
/// <summary>
/// The FUDEF3 constant.
/// </summary>
internal static readonly __Symbol _fudef3=new __Symbol("FUDEF3");
/// <summary>
/// The FUDEF4 constant.
/// </summary>
internal static readonly __Symbol _fudef4=new __Symbol("FUDEF4");
/// <summary>
/// The FUDEF5 constant.
/// </summary>
internal static readonly __Symbol _fudef5=new __Symbol("FUDEF5");
/// <summary>
/// The UTIL constant.
/// </summary>
internal static readonly __Symbol _util=new __Symbol("UTIL");
/// <summary>
/// The PHONE3 constant.
/// </summary>
internal static readonly __Symbol _phone3=new __Symbol("PHONE3");
/// <summary>
/// The UDEF1 constant.
/// </summary>
internal static readonly __Symbol _udef1=new __Symbol("UDEF1");
/// <summary>
/// The UDEF2 constant.
/// </summary>
internal static readonly __Symbol _udef2=new __Symbol("UDEF2");
/// <summary>
/// The UDEF3 constant.
/// </summary>
internal static readonly __Symbol _udef3=new __Symbol("UDEF3");
/// <summary>
/// The UDEF4 constant.
/// </summary>
internal static readonly __Symbol _udef4=new __Symbol("UDEF4");
/// <summary>
/// The UDEF5 constant.
/// </summary>
internal static readonly __Symbol _udef5=new __Symbol("UDEF5");
/// <summary>
/// The DP constant.
/// </summary>
internal static readonly __Symbol _dp=new __Symbol("DP");
/// <summary>
/// The CHKDIGIT constant.
/// </summary>
internal static readonly __Symbol _chkdigit=new __Symbol("CHKDIGIT");
/// <summary>
/// The CRRT constant.
/// </summary>
internal static readonly __Symbol _crrt=new __Symbol("CRRT");
/// <summary>
/// The NIXIE constant.
/// </summary>
internal static readonly __Symbol _nixie=new __Symbol("NIXIE");
/// <summary>
/// The OCC constant.
/// </summary>
internal static readonly __Symbol _occ=new __Symbol("OCC");
/// <summary>
/// The POS constant.
/// </summary>
internal static readonly __Symbol _pos=new __Symbol("POS");
/// <summary>
/// The TRACT constant.
/// </summary>
internal static readonly __Symbol _tract=new __Symbol("TRACT");
/// <summary>
/// The HWM constant.
/// </summary>
internal static readonly __Symbol _hwm=new __Symbol("HWM");
/// <summary>
/// The COUNTYCBX constant.
/// </summary>
internal static readonly __Symbol _countycbx=new __Symbol("COUNTYCBX");
/// <summary>
/// The PARTY1SLE constant.
/// </summary>
internal static readonly __Symbol _party1sle=new __Symbol("PARTY1SLE");
/// <summary>
/// The PARTY1DSLE constant.
/// </summary>
internal static readonly __Symbol _party1dsle=new __Symbol("PARTY1DSLE");
/// <summary>
/// The PARTY2SLE constant.
/// </summary>
internal static readonly __Symbol _party2sle=new __Symbol("PARTY2SLE");
/// <summary>
/// The PARTY2DSLE constant.
/// </summary>
internal static readonly __Symbol _party2dsle=new __Symbol("PARTY2DSLE");
/// <summary>
/// The PARTYEXCLUDECBX constant.
/// </summary>
internal static readonly __Symbol _partyexcludecbx=new __Symbol("PARTYEXCLUDECBX");
/// <summary>
/// The PARTYGB constant.
/// </summary>
internal static readonly __Symbol _partygb=new __Symbol("PARTYGB");
/// <summary>
/// The ELECTCOUNTWIN constant.
/// </summary>
internal static readonly __Symbol _electcountwin=new __Symbol("ELECTCOUNTWIN");
/// <summary>
/// The EXCELSLE constant.
/// </summary>
internal static readonly __Symbol _excelsle=new __Symbol("EXCELSLE");
/// <summary>
/// The PBSELECTCSV constant.
/// </summary>
internal static readonly __Symbol _pbselectcsv=new __Symbol("PBSELECTCSV");
/// <summary>
/// The FILENAMEFX constant.
/// </summary>
internal static readonly __Symbol _filenamefx=new __Symbol("FILENAMEFX");
/// <summary>
/// The TEMPCOUNTWIN constant.
/// </summary>
internal static readonly __Symbol _tempcountwin=new __Symbol("TEMPCOUNTWIN");
/// <summary>
/// The PREC_CODE constant.
/// </summary>
internal static readonly __Symbol _prec_code=new __Symbol("PREC_CODE");
/// <summary>
/// The FPCTCODE constant.
/// </summary>
internal static readonly __Symbol _fpctcode=new __Symbol("FPCTCODE");
/// <summary>
/// The VH1CBX constant.
/// </summary>
internal static readonly __Symbol _vh1cbx=new __Symbol("VH1CBX");
/// <summary>
/// The VH2CBX constant.
/// </summary>
internal static readonly __Symbol _vh2cbx=new __Symbol("VH2CBX");
/// <summary>
/// The VH3CBX constant.
/// </summary>
internal static readonly __Symbol _vh3cbx=new __Symbol("VH3CBX");
/// <summary>
/// The VH4CBX constant.
/// </summary>
internal static readonly __Symbol _vh4cbx=new __Symbol("VH4CBX");
/// <summary>
/// The VH5CBX constant.
/// </summary>
internal static readonly __Symbol _vh5cbx=new __Symbol("VH5CBX");
/// <summary>
/// The VH6CBX constant.
/// </summary>
internal static readonly __Symbol _vh6cbx=new __Symbol("VH6CBX");
/// <summary>
/// The VH7CBX constant.
/// </summary>
internal static readonly __Symbol _vh7cbx=new __Symbol("VH7CBX");
/// <summary>
/// The VH8CBX constant.
/// </summary>
internal static readonly __Symbol _vh8cbx=new __Symbol("VH8CBX");
/// <summary>
/// The VH9CBX constant.
/// </summary>
internal static readonly __Symbol _vh9cbx=new __Symbol("VH9CBX");
/// <summary>
/// The VH10CBX constant.
/// </summary>
internal static readonly __Symbol _vh10cbx=new __Symbol("VH10CBX");
/// <summary>
/// The VH11CBX constant.
/// </summary>
internal static readonly __Symbol _vh11cbx=new __Symbol("VH11CBX");
/// <summary>
/// The VH12CBX constant.
/// </summary>
internal static readonly __Symbol _vh12cbx=new __Symbol("VH12CBX");
/// <summary>
/// The VH13CBX constant.
/// </summary>
internal static readonly __Symbol _vh13cbx=new __Symbol("VH13CBX");
/// <summary>
/// The VH14CBX constant.
/// </summary>
internal static readonly __Symbol _vh14cbx=new __Symbol("VH14CBX");
/// <summary>
/// The VH15CBX constant.
/// </summary>
internal static readonly __Symbol _vh15cbx=new __Symbol("VH15CBX");
/// <summary>
/// The VH16CBX constant.
/// </summary>
internal static readonly __Symbol _vh16cbx=new __Symbol("VH16CBX");
/// <summary>
/// The VH17CBX constant.
/// </summary>
internal static readonly __Symbol _vh17cbx=new __Symbol("VH17CBX");
/// <summary>
/// The VH18CBX constant.
/// </summary>
internal static readonly __Symbol _vh18cbx=new __Symbol("VH18CBX");
/// <summary>
/// The VH19CBX constant.
/// </summary>
internal static readonly __Symbol _vh19cbx=new __Symbol("VH19CBX");
/// <summary>
/// The VH20CBX constant.
/// </summary>
internal static readonly __Symbol _vh20cbx=new __Symbol("VH20CBX");
/// <summary>
/// The VH21CBX constant.
/// </summary>
internal static readonly __Symbol _vh21cbx=new __Symbol("VH21CBX");
/// <summary>
/// The VH22CBX constant.
/// </summary>
internal static readonly __Symbol _vh22cbx=new __Symbol("VH22CBX");
/// <summary>
/// The VH23CBX constant.
/// </summary>
internal static readonly __Symbol _vh23cbx=new __Symbol("VH23CBX");
/// <summary>
/// The VH24CBX constant.
/// </summary>
internal static readonly __Symbol _vh24cbx=new __Symbol("VH24CBX");
/// <summary>
/// The TURNOUTFX constant.
/// </summary>
internal static readonly __Symbol _turnoutfx=new __Symbol("TURNOUTFX");
/// <summary>
/// The TURNOUTGB constant.
/// </summary>
internal static readonly __Symbol _turnoutgb=new __Symbol("TURNOUTGB");
/// <summary>
/// The PCTCOUNTWIN constant.
/// </summary>
internal static readonly __Symbol _pctcountwin=new __Symbol("PCTCOUNTWIN");
/// <summary>
/// The STYPE constant.
/// </summary>
internal static readonly __Symbol _stype=new __Symbol("STYPE");
/// <summary>
/// The SANO constant.
/// </summary>
internal static readonly __Symbol _sano=new __Symbol("SANO");
/// <summary>
/// The FGROUP1 constant.
/// </summary>
internal static readonly __Symbol _fgroup1=new __Symbol("FGROUP1");
/// <summary>
/// The FGROUP2 constant.
/// </summary>
internal static readonly __Symbol _fgroup2=new __Symbol("FGROUP2");
/// <summary>
/// The FGROUP3 constant.
/// </summary>
internal static readonly __Symbol _fgroup3=new __Symbol("FGROUP3");
/// <summary>
/// The FGROUP4 constant.
/// </summary>
internal static readonly __Symbol _fgroup4=new __Symbol("FGROUP4");
/// <summary>
/// The BTYPE constant.
/// </summary>
internal static readonly __Symbol _btype=new __Symbol("BTYPE");
/// <summary>
/// The BTYPEDESC constant.
/// </summary>
internal static readonly __Symbol _btypedesc=new __Symbol("BTYPEDESC");
/// <summary>
/// The BCODE constant.
/// </summary>
internal static readonly __Symbol _bcode=new __Symbol("BCODE");
/// <summary>
/// The BDESC constant.
/// </summary>
internal static readonly __Symbol _bdesc=new __Symbol("BDESC");
/// <summary>
/// The PGYRSLE constant.
/// </summary>
internal static readonly __Symbol _pgyrsle=new __Symbol("PGYRSLE");
/// <summary>
/// The PGYRDSLE constant.
/// </summary>
internal static readonly __Symbol _pgyrdsle=new __Symbol("PGYRDSLE");
/// <summary>
/// The ELECTIONGB constant.
/// </summary>
internal static readonly __Symbol _electiongb=new __Symbol("ELECTIONGB");
/// <summary>
/// The LIMITGB constant.
/// </summary>
internal static readonly __Symbol _limitgb=new __Symbol("LIMITGB");
/// <summary>
/// The INDAGGRSLE constant.
/// </summary>
internal static readonly __Symbol _indaggrsle=new __Symbol("INDAGGRSLE");
/// <summary>
/// The PACAGGRSLE constant.
/// </summary>
internal static readonly __Symbol _pacaggrsle=new __Symbol("PACAGGRSLE");
/// <summary>
/// The BREIMBEXP constant.
/// </summary>
internal static readonly __Symbol _breimbexp=new __Symbol("BREIMBEXP");
/// <summary>
/// The HOUSEHOLDCBX constant.
/// </summary>
internal static readonly __Symbol _householdcbx=new __Symbol("HOUSEHOLDCBX");
/// <summary>
/// The FXCHECKED constant.
/// </summary>
internal static readonly __Symbol _fxchecked=new __Symbol("FXCHECKED");
/// <summary>
/// The CHECKEDFX constant.
/// </summary>
internal static readonly __Symbol _checkedfx=new __Symbol("CHECKEDFX");
/// <summary>
/// The FXCOUNTED constant.
/// </summary>
internal static readonly __Symbol _fxcounted=new __Symbol("FXCOUNTED");
/// <summary>
/// The COUNTEDFX constant.
/// </summary>
internal static readonly __Symbol _countedfx=new __Symbol("COUNTEDFX");
/// <summary>
/// The ORFX constant.
/// </summary>
internal static readonly __Symbol _orfx=new __Symbol("ORFX");
/// <summary>
/// The REIMBGB constant.
/// </summary>
internal static readonly __Symbol _reimbgb=new __Symbol("REIMBGB");
/// <summary>
/// The INDFX constant.
/// </summary>
internal static readonly __Symbol _indfx=new __Symbol("INDFX");
/// <summary>
/// The PACFX constant.
/// </summary>
internal static readonly __Symbol _pacfx=new __Symbol("PACFX");
/// <summary>
/// The MAXLIMITWIN constant.
/// </summary>
internal static readonly __Symbol _maxlimitwin=new __Symbol("MAXLIMITWIN");
/// <summary>
/// The F20MSCDEF constant.
/// </summary>
internal static readonly __Symbol _f20mscdef=new __Symbol("F20MSCDEF");
/// <summary>
/// The VOTEHIST1SLE constant.
/// </summary>
internal static readonly __Symbol _votehist1sle=new __Symbol("VOTEHIST1SLE");
/// <summary>
/// The VOTEHIST2SLE constant.
/// </summary>
internal static readonly __Symbol _votehist2sle=new __Symbol("VOTEHIST2SLE");
/// <summary>
/// The VOTEHIST3SLE constant.
/// </summary>
internal static readonly __Symbol _votehist3sle=new __Symbol("VOTEHIST3SLE");
/// <summary>
/// The VOTEHIST4SLE constant.
/// </summary>
internal static readonly __Symbol _votehist4sle=new __Symbol("VOTEHIST4SLE");
/// <summary>
/// The VOTEHIST5SLE constant.
/// </summary>
internal static readonly __Symbol _votehist5sle=new __Symbol("VOTEHIST5SLE");
/// <summary>
/// The VOTEHIST6SLE constant.
/// </summary>
internal static readonly __Symbol _votehist6sle=new __Symbol("VOTEHIST6SLE");
/// <summary>
/// The VOTEHIST7SLE constant.
/// </summary>
internal static readonly __Symbol _votehist7sle=new __Symbol("VOTEHIST7SLE");
/// <summary>
/// The VOTEHIST8SLE constant.
/// </summary>
internal static readonly __Symbol _votehist8sle=new __Symbol("VOTEHIST8SLE");
/// <summary>
/// The VOTEHIST9SLE constant.
/// </summary>
internal static readonly __Symbol _votehist9sle=new __Symbol("VOTEHIST9SLE");
/// <summary>
/// The VOTEHIST10SLE constant.
/// </summary>
internal static readonly __Symbol _votehist10sle=new __Symbol("VOTEHIST10SLE");
/// <summary>
/// The VOTEHIST11SLE constant.
/// </summary>
internal static readonly __Symbol _votehist11sle=new __Symbol("VOTEHIST11SLE");
/// <summary>
/// The VOTEHIST12SLE constant.
/// </summary>
internal static readonly __Symbol _votehist12sle=new __Symbol("VOTEHIST12SLE");
/// <summary>
/// The VOTEHIST13SLE constant.
/// </summary>
internal static readonly __Symbol _votehist13sle=new __Symbol("VOTEHIST13SLE");
/// <summary>
/// The VOTEHIST14SLE constant.
/// </summary>
internal static readonly __Symbol _votehist14sle=new __Symbol("VOTEHIST14SLE");
/// <summary>
/// The VOTEHIST15SLE constant.
/// </summary>
internal static readonly __Symbol _votehist15sle=new __Symbol("VOTEHIST15SLE");
/// <summary>
/// The VOTEHIST16SLE constant.
/// </summary>
internal static readonly __Symbol _votehist16sle=new __Symbol("VOTEHIST16SLE");
/// <summary>
/// The VOTEHIST17SLE constant.
/// </summary>
internal static readonly __Symbol _votehist17sle=new __Symbol("VOTEHIST17SLE");
/// <summary>
/// The VOTEHIST18SLE constant.
/// </summary>
internal static readonly __Symbol _votehist18sle=new __Symbol("VOTEHIST18SLE");
/// <summary>
/// The VOTEHIST19SLE constant.
/// </summary>
internal static readonly __Symbol _votehist19sle=new __Symbol("VOTEHIST19SLE");
/// <summary>
/// The VOTEHIST20SLE constant.
/// </summary>
internal static readonly __Symbol _votehist20sle=new __Symbol("VOTEHIST20SLE");
/// <summary>
/// The VOTEHIST21SLE constant.
/// </summary>
internal static readonly __Symbol _votehist21sle=new __Symbol("VOTEHIST21SLE");
/// <summary>
/// The VOTEHIST22SLE constant.
/// </summary>
internal static readonly __Symbol _votehist22sle=new __Symbol("VOTEHIST22SLE");
/// <summary>
/// The VOTEHIST23SLE constant.
/// </summary>
internal static readonly __Symbol _votehist23sle=new __Symbol("VOTEHIST23SLE");
/// <summary>
/// The VOTEHIST24SLE constant.
/// </summary>
internal static readonly __Symbol _votehist24sle=new __Symbol("VOTEHIST24SLE");
/// <summary>
/// The FXVOTEHIST1 constant.
/// </summary>
internal static readonly __Symbol _fxvotehist1=new __Symbol("FXVOTEHIST1");
/// <summary>
/// The FXVOTEHIST2 constant.
/// </summary>
internal static readonly __Symbol _fxvotehist2=new __Symbol("FXVOTEHIST2");
/// <summary>
/// The FXVOTEHIST3 constant.
/// </summary>
internal static readonly __Symbol _fxvotehist3=new __Symbol("FXVOTEHIST3");
/// <summary>
/// The FXVOTEHIST4 constant.
/// </summary>
internal static readonly __Symbol _fxvotehist4=new __Symbol("FXVOTEHIST4");
/// <summary>
/// The FXVOTEHIST5 constant.
/// </summary>
internal static readonly __Symbol _fxvotehist5=new __Symbol("FXVOTEHIST5");
/// <summary>
/// The FXVOTEHIST6 constant.
/// </summary>
internal static readonly __Symbol _fxvotehist6=new __Symbol("FXVOTEHIST6");
/// <summary>
/// The FXVOTEHIST7 constant.
/// </summary>
internal static readonly __Symbol _fxvotehist7=new __Symbol("FXVOTEHIST7");
/// <summary>
/// The FXVOTEHIST8 constant.
/// </summary>
internal static readonly __Symbol _fxvotehist8=new __Symbol("FXVOTEHIST8");
/// <summary>
/// The FXVOTEHIST9 constant.
/// </summary>
internal static readonly __Symbol _fxvotehist9=new __Symbol("FXVOTEHIST9");
/// <summary>
/// The FXVOTEHIST10 constant.
/// </summary>
internal static readonly __Symbol _fxvotehist10=new __Symbol("FXVOTEHIST10");
/// <summary>
/// The FXVOTEHIST11 constant.
/// </summary>
internal static readonly __Symbol _fxvotehist11=new __Symbol("FXVOTEHIST11");
/// <summary>
/// The FXVOTEHIST12 constant.
/// </summary>
internal static readonly __Symbol _fxvotehist12=new __Symbol("FXVOTEHIST12");
/// <summary>
/// The FXVOTEHIST13 constant.
/// </summary>
internal static readonly __Symbol _fxvotehist13=new __Symbol("FXVOTEHIST13");
/// <summary>
/// The FXVOTEHIST14 constant.
/// </summary>
internal static readonly __Symbol _fxvotehist14=new __Symbol("FXVOTEHIST14");
/// <summary>
/// The FXVOTEHIST15 constant.
/// </summary>
internal static readonly __Symbol _fxvotehist15=new __Symbol("FXVOTEHIST15");
/// <summary>
/// The FXVOTEHIST16 constant.
/// </summary>
internal static readonly __Symbol _fxvotehist16=new __Symbol("FXVOTEHIST16");
/// <summary>
/// The FXVOTEHIST17 constant.
/// </summary>
internal static readonly __Symbol _fxvotehist17=new __Symbol("FXVOTEHIST17");
/// <summary>
/// The FXVOTEHIST18 constant.
/// </summary>
internal static readonly __Symbol _fxvotehist18=new __Symbol("FXVOTEHIST18");
/// <summary>
/// The FXVOTEHIST19 constant.
/// </summary>
internal static readonly __Symbol _fxvotehist19=new __Symbol("FXVOTEHIST19");
/// <summary>
/// The FXVOTEHIST20 constant.
/// </summary>
internal static readonly __Symbol _fxvotehist20=new __Symbol("FXVOTEHIST20");
/// <summary>
/// The FXVOTEHIST21 constant.
/// </summary>
internal static readonly __Symbol _fxvotehist21=new __Symbol("FXVOTEHIST21");
/// <summary>
/// The FXVOTEHIST22 constant.
/// </summary>
internal static readonly __Symbol _fxvotehist22=new __Symbol("FXVOTEHIST22");
/// <summary>
/// The FXVOTEHIST23 constant.
/// </summary>
internal static readonly __Symbol _fxvotehist23=new __Symbol("FXVOTEHIST23");
/// <summary>
/// The FXVOTEHIST24 constant.
/// </summary>
internal static readonly __Symbol _fxvotehist24=new __Symbol("FXVOTEHIST24");
/// <summary>
/// The COUNTY1DSLE constant.
/// </summary>
internal static readonly __Symbol _county1dsle=new __Symbol("COUNTY1DSLE");
/// <summary>
/// The COUNTY2DSLE constant.
/// </summary>
internal static readonly __Symbol _county2dsle=new __Symbol("COUNTY2DSLE");
/// <summary>
/// The COUNTY3DSLE constant.
/// </summary>
internal static readonly __Symbol _county3dsle=new __Symbol("COUNTY3DSLE");
/// <summary>
/// The COUNTY4DSLE constant.
/// </summary>
internal static readonly __Symbol _county4dsle=new __Symbol("COUNTY4DSLE");
/// <summary>
/// The COUNTY5DSLE constant.
/// </summary>
internal static readonly __Symbol _county5dsle=new __Symbol("COUNTY5DSLE");
/// <summary>
/// The CNTYEXCLUDECBX constant.
/// </summary>
internal static readonly __Symbol _cntyexcludecbx=new __Symbol("CNTYEXCLUDECBX");
/// <summary>
/// The CHECKBOX1 constant.
/// </summary>
internal static readonly __Symbol _checkbox1=new __Symbol("CHECKBOX1");
/// <summary>
/// The CHECKBOX2 constant.
/// </summary>
internal static readonly __Symbol _checkbox2=new __Symbol("CHECKBOX2");
/// <summary>
/// The CHECKBOX3 constant.
/// </summary>
internal static readonly __Symbol _checkbox3=new __Symbol("CHECKBOX3");
/// <summary>
/// The CHECKBOX4 constant.
/// </summary>
internal static readonly __Symbol _checkbox4=new __Symbol("CHECKBOX4");
/// <summary>
/// The CHECKBOX5 constant.
/// </summary>
internal static readonly __Symbol _checkbox5=new __Symbol("CHECKBOX5");
/// <summary>
/// The CHECKBOX6 constant.
/// </summary>
internal static readonly __Symbol _checkbox6=new __Symbol("CHECKBOX6");
/// <summary>
/// The CHECKBOX7 constant.
/// </summary>
internal static readonly __Symbol _checkbox7=new __Symbol("CHECKBOX7");
/// <summary>
/// The CHECKBOX8 constant.
/// </summary>
internal static readonly __Symbol _checkbox8=new __Symbol("CHECKBOX8");
/// <summary>
/// The PRECINCTCBX constant.
/// </summary>
internal static readonly __Symbol _precinctcbx=new __Symbol("PRECINCTCBX");
/// <summary>
/// The FXPCTFOUND constant.
/// </summary>
internal static readonly __Symbol _fxpctfound=new __Symbol("FXPCTFOUND");
/// <summary>
/// The FXFOUND1 constant.
/// </summary>
internal static readonly __Symbol _fxfound1=new __Symbol("FXFOUND1");
/// <summary>
/// The FXFOUND2 constant.
/// </summary>
internal static readonly __Symbol _fxfound2=new __Symbol("FXFOUND2");
/// <summary>
/// The FXFOUND3 constant.
/// </summary>
internal static readonly __Symbol _fxfound3=new __Symbol("FXFOUND3");
/// <summary>
/// The FXFOUND4 constant.
/// </summary>
internal static readonly __Symbol _fxfound4=new __Symbol("FXFOUND4");
/// <summary>
/// The FXFOUND5 constant.
/// </summary>
internal static readonly __Symbol _fxfound5=new __Symbol("FXFOUND5");
/// <summary>
/// The FXFOUND6 constant.
/// </summary>
internal static readonly __Symbol _fxfound6=new __Symbol("FXFOUND6");
/// <summary>
/// The FXFOUND7 constant.
/// </summary>
internal static readonly __Symbol _fxfound7=new __Symbol("FXFOUND7");
/// <summary>
/// The FXFOUND8 constant.
/// </summary>
internal static readonly __Symbol _fxfound8=new __Symbol("FXFOUND8");
/// <summary>
/// The SUPERVOTERWIN constant.
/// </summary>
internal static readonly __Symbol _supervoterwin=new __Symbol("SUPERVOTERWIN");
/// <summary>
/// The FOUNDFX constant.
/// </summary>
internal static readonly __Symbol _foundfx=new __Symbol("FOUNDFX");
/// <summary>
/// The BADOCCWIN constant.
/// </summary>
internal static readonly __Symbol _badoccwin=new __Symbol("BADOCCWIN");
/// <summary>
/// The AMOUNT constant.
/// </summary>
internal static readonly __Symbol _amount=new __Symbol("AMOUNT");
/// <summary>
/// The ITEMDATE constant.
/// </summary>
internal static readonly __Symbol _itemdate=new __Symbol("ITEMDATE");
/// <summary>
/// The CAPTION constant.
/// </summary>
internal static readonly __Symbol _caption=new __Symbol("CAPTION");
/// <summary>
/// The CHECKDRAGCOLOR constant.
/// </summary>
internal static readonly __Symbol _checkdragcolor=new __Symbol("CHECKDRAGCOLOR");
/// <summary>
/// The DRAGRECORDLIST constant.
/// </summary>
internal static readonly __Symbol _dragrecordlist=new __Symbol("DRAGRECORDLIST");
/// <summary>
/// The DRAGCOLORCONDITION constant.
/// </summary>
internal static readonly __Symbol _dragcolorcondition=new __Symbol("DRAGCOLORCONDITION");
/// <summary>
/// The SAMECODECBX constant.
/// </summary>
internal static readonly __Symbol _samecodecbx=new __Symbol("SAMECODECBX");
/// <summary>
/// The BCODEGRID constant.
/// </summary>
internal static readonly __Symbol _bcodegrid=new __Symbol("BCODEGRID");
/// <summary>
/// The BSELECTED constant.
/// </summary>
internal static readonly __Symbol _bselected=new __Symbol("BSELECTED");
/// <summary>
/// The PBSAVE constant.
/// </summary>
internal static readonly __Symbol _pbsave=new __Symbol("PBSAVE");
/// <summary>
/// The PBCANCEL constant.
/// </summary>
internal static readonly __Symbol _pbcancel=new __Symbol("PBCANCEL");
/// <summary>
/// The CODESELECTDIAG constant.
/// </summary>
internal static readonly __Symbol _codeselectdiag=new __Symbol("CODESELECTDIAG");
/// <summary>
/// The LINE constant.
/// </summary>
internal static readonly __Symbol _line=new __Symbol("LINE");
/// <summary>
/// The MULTIPLE constant.
/// </summary>
internal static readonly __Symbol _multiple=new __Symbol("MULTIPLE");
/// <summary>
/// The RECORDDELETE constant.
/// </summary>
internal static readonly __Symbol _recorddelete=new __Symbol("RECORDDELETE");
/// <summary>
/// The CONTROL constant.
/// </summary>
internal static readonly __Symbol _control=new __Symbol("CONTROL");
/// <summary>
/// The SINGLE constant.
/// </summary>
internal static readonly __Symbol _single=new __Symbol("SINGLE");
/// <summary>
/// The CATDSLE constant.
/// </summary>
internal static readonly __Symbol _catdsle=new __Symbol("CATDSLE");
/// <summary>
/// The CATSLE constant.
/// </summary>
internal static readonly __Symbol _catsle=new __Symbol("CATSLE");
/// <summary>
/// The CATGB constant.
/// </summary>
internal static readonly __Symbol _catgb=new __Symbol("CATGB");
/// <summary>
/// The STATESSLE constant.
/// </summary>
internal static readonly __Symbol _statessle=new __Symbol("STATESSLE");
/// <summary>
/// The STATEEXCLUDECBX constant.
/// </summary>
internal static readonly __Symbol _stateexcludecbx=new __Symbol("STATEEXCLUDECBX");
/// <summary>
/// The CONGSLE constant.
/// </summary>
internal static readonly __Symbol _congsle=new __Symbol("CONGSLE");
/// <summary>
/// The CONGEXCLUDECBX constant.
/// </summary>
internal static readonly __Symbol _congexcludecbx=new __Symbol("CONGEXCLUDECBX");
/// <summary>
/// The SENATESLE constant.
/// </summary>
internal static readonly __Symbol _senatesle=new __Symbol("SENATESLE");
/// <summary>
/// The SENATEEXCLUDECBX constant.
/// </summary>
internal static readonly __Symbol _senateexcludecbx=new __Symbol("SENATEEXCLUDECBX");
/// <summary>
/// The HOUSESLE constant.
/// </summary>
internal static readonly __Symbol _housesle=new __Symbol("HOUSESLE");
/// <summary>
/// The HOUSEEXCLUDECBX constant.
/// </summary>
internal static readonly __Symbol _houseexcludecbx=new __Symbol("HOUSEEXCLUDECBX");
/// <summary>
/// The STATEGB constant.
/// </summary>
internal static readonly __Symbol _stategb=new __Symbol("STATEGB");
/// <summary>
/// The FXSTATES constant.
/// </summary>
internal static readonly __Symbol _fxstates=new __Symbol("FXSTATES");
/// <summary>
/// The FXCONG constant.
/// </summary>
internal static readonly __Symbol _fxcong=new __Symbol("FXCONG");
/// <summary>
/// The FXSENATE constant.
/// </summary>
internal static readonly __Symbol _fxsenate=new __Symbol("FXSENATE");
/// <summary>
/// The FXHOUSE constant.
/// </summary>
internal static readonly __Symbol _fxhouse=new __Symbol("FXHOUSE");
/// <summary>
/// The DONORLEVELWIN constant.
/// </summary>
internal static readonly __Symbol _donorlevelwin=new __Symbol("DONORLEVELWIN");
/// <summary>
/// The PERIODGB constant.
/// </summary>
internal static readonly __Symbol _periodgb=new __Symbol("PERIODGB");
/// <summary>
/// The CODESLE constant.
/// </summary>
internal static readonly __Symbol _codesle=new __Symbol("CODESLE");
/// <summary>
/// The DESCSLE constant.
/// </summary>
internal static readonly __Symbol _descsle=new __Symbol("DESCSLE");
/// <summary>
/// The CODERB constant.
/// </summary>
internal static readonly __Symbol _coderb=new __Symbol("CODERB");
/// <summary>
/// The COUNTYRB constant.
/// </summary>
internal static readonly __Symbol _countyrb=new __Symbol("COUNTYRB");
/// <summary>
/// The LOCATIONRB constant.
/// </summary>
internal static readonly __Symbol _locationrb=new __Symbol("LOCATIONRB");
/// <summary>
/// The SUMMARYRBG constant.
/// </summary>
internal static readonly __Symbol _summaryrbg=new __Symbol("SUMMARYRBG");
/// <summary>
/// The CONTLEVELWIN constant.
/// </summary>
internal static readonly __Symbol _contlevelwin=new __Symbol("CONTLEVELWIN");
/// <summary>
/// The FCANDINFO constant.
/// </summary>
internal static readonly __Symbol _fcandinfo=new __Symbol("FCANDINFO");
/// <summary>
/// The DETAILCBX constant.
/// </summary>
internal static readonly __Symbol _detailcbx=new __Symbol("DETAILCBX");
/// <summary>
/// The PARTYCBX constant.
/// </summary>
internal static readonly __Symbol _partycbx=new __Symbol("PARTYCBX");
/// <summary>
/// The PARTYSLE constant.
/// </summary>
internal static readonly __Symbol _partysle=new __Symbol("PARTYSLE");
/// <summary>
/// The OFFICESLE constant.
/// </summary>
internal static readonly __Symbol _officesle=new __Symbol("OFFICESLE");
/// <summary>
/// The OFFICEGB constant.
/// </summary>
internal static readonly __Symbol _officegb=new __Symbol("OFFICEGB");
/// <summary>
/// The PARTYDSLE constant.
/// </summary>
internal static readonly __Symbol _partydsle=new __Symbol("PARTYDSLE");
/// <summary>
/// The EXPCODE1SLE constant.
/// </summary>
internal static readonly __Symbol _expcode1sle=new __Symbol("EXPCODE1SLE");
/// <summary>
/// The EXPCODE1DSLE constant.
/// </summary>
internal static readonly __Symbol _expcode1dsle=new __Symbol("EXPCODE1DSLE");
/// <summary>
/// The EXPCODE2SLE constant.
/// </summary>
internal static readonly __Symbol _expcode2sle=new __Symbol("EXPCODE2SLE");
/// <summary>
/// The EXPCODE2DSLE constant.
/// </summary>
internal static readonly __Symbol _expcode2dsle=new __Symbol("EXPCODE2DSLE");
/// <summary>
/// The EXPENSEGB constant.
/// </summary>
internal static readonly __Symbol _expensegb=new __Symbol("EXPENSEGB");
/// <summary>
/// The DISBOFFICEWIN constant.
/// </summary>
internal static readonly __Symbol _disbofficewin=new __Symbol("DISBOFFICEWIN");
/// <summary>
/// The OUDEF constant.
/// </summary>
internal static readonly __Symbol _oudef=new __Symbol("OUDEF");
/// <summary>
/// The FPLOC constant.
/// </summary>
internal static readonly __Symbol _fploc=new __Symbol("FPLOC");
/// <summary>
/// The FSLOC constant.
/// </summary>
internal static readonly __Symbol _fsloc=new __Symbol("FSLOC");
/// <summary>
/// The GOALSCBX constant.
/// </summary>
internal static readonly __Symbol _goalscbx=new __Symbol("GOALSCBX");
/// <summary>
/// The YEARTOTALCBX constant.
/// </summary>
internal static readonly __Symbol _yeartotalcbx=new __Symbol("YEARTOTALCBX");
/// <summary>
/// The LOCATIONDSLE constant.
/// </summary>
internal static readonly __Symbol _locationdsle=new __Symbol("LOCATIONDSLE");
/// <summary>
/// The LOCATIONFX constant.
/// </summary>
internal static readonly __Symbol _locationfx=new __Symbol("LOCATIONFX");
/// <summary>
/// The PBRECEIPTS constant.
/// </summary>
internal static readonly __Symbol _pbreceipts=new __Symbol("PBRECEIPTS");
/// <summary>
/// The FXRECEIPTS constant.
/// </summary>
internal static readonly __Symbol _fxreceipts=new __Symbol("FXRECEIPTS");
/// <summary>
/// The FXSUM constant.
/// </summary>
internal static readonly __Symbol _fxsum=new __Symbol("FXSUM");
/// <summary>
/// The FXLASTYR constant.
/// </summary>
internal static readonly __Symbol _fxlastyr=new __Symbol("FXLASTYR");
/// <summary>
/// The FXLAST constant.
/// </summary>
internal static readonly __Symbol _fxlast=new __Symbol("FXLAST");
/// <summary>
/// The LASTYRFX constant.
/// </summary>
internal static readonly __Symbol _lastyrfx=new __Symbol("LASTYRFX");
/// <summary>
/// The LASTFX constant.
/// </summary>
internal static readonly __Symbol _lastfx=new __Symbol("LASTFX");
/// <summary>
/// The SUMFX constant.
/// </summary>
internal static readonly __Symbol _sumfx=new __Symbol("SUMFX");
/// <summary>
/// The RECEIPTSFX constant.
/// </summary>
internal static readonly __Symbol _receiptsfx=new __Symbol("RECEIPTSFX");
/// <summary>
/// The CONTLOCWIN constant.
/// </summary>
internal static readonly __Symbol _contlocwin=new __Symbol("CONTLOCWIN");
/// <summary>
/// The F20FED constant.
/// </summary>
internal static readonly __Symbol _f20fed=new __Symbol("F20FED");
/// <summary>
/// The F20NUMBER constant.
/// </summary>
internal static readonly __Symbol _f20number=new __Symbol("F20NUMBER");
/// <summary>
/// The YEARRB constant.
/// </summary>
internal static readonly __Symbol _yearrb=new __Symbol("YEARRB");
/// <summary>
/// The CYCLERB constant.
/// </summary>
internal static readonly __Symbol _cyclerb=new __Symbol("CYCLERB");
/// <summary>
/// The INKINDCBX constant.
/// </summary>
internal static readonly __Symbol _inkindcbx=new __Symbol("INKINDCBX");
/// <summary>
/// The INDCBX constant.
/// </summary>
internal static readonly __Symbol _indcbx=new __Symbol("INDCBX");
/// <summary>
/// The ELECTIONRB constant.
/// </summary>
internal static readonly __Symbol _electionrb=new __Symbol("ELECTIONRB");
/// <summary>
/// The TIPRBG constant.
/// </summary>
internal static readonly __Symbol _tiprbg=new __Symbol("TIPRBG");
/// <summary>
/// The CONTYEARWIN constant.
/// </summary>
internal static readonly __Symbol _contyearwin=new __Symbol("CONTYEARWIN");
/// <summary>
/// The FDEP constant.
/// </summary>
internal static readonly __Symbol _fdep=new __Symbol("FDEP");
/// <summary>
/// The FATYPE constant.
/// </summary>
internal static readonly __Symbol _fatype=new __Symbol("FATYPE");
/// <summary>
/// The FB1AMT constant.
/// </summary>
internal static readonly __Symbol _fb1amt=new __Symbol("FB1AMT");
/// <summary>
/// The FB2AMT constant.
/// </summary>
internal static readonly __Symbol _fb2amt=new __Symbol("FB2AMT");
/// <summary>
/// The FJAN constant.
/// </summary>
internal static readonly __Symbol _fjan=new __Symbol("FJAN");
/// <summary>
/// The FFEB constant.
/// </summary>
internal static readonly __Symbol _ffeb=new __Symbol("FFEB");
/// <summary>
/// The FMAR constant.
/// </summary>
internal static readonly __Symbol _fmar=new __Symbol("FMAR");
/// <summary>
/// The FAPR constant.
/// </summary>
internal static readonly __Symbol _fapr=new __Symbol("FAPR");
/// <summary>
/// The FMAY constant.
/// </summary>
internal static readonly __Symbol _fmay=new __Symbol("FMAY");
/// <summary>
/// The FJUN constant.
/// </summary>
internal static readonly __Symbol _fjun=new __Symbol("FJUN");
/// <summary>
/// The FJUL constant.
/// </summary>
internal static readonly __Symbol _fjul=new __Symbol("FJUL");
/// <summary>
/// The FAUG constant.
/// </summary>
internal static readonly __Symbol _faug=new __Symbol("FAUG");
/// <summary>
/// The FSEP constant.
/// </summary>
internal static readonly __Symbol _fsep=new __Symbol("FSEP");
/// <summary>
/// The FOCT constant.
/// </summary>
internal static readonly __Symbol _foct=new __Symbol("FOCT");
/// <summary>
/// The FNOV constant.
/// </summary>
internal static readonly __Symbol _fnov=new __Symbol("FNOV");
/// <summary>
/// The FDEC constant.
/// </summary>
internal static readonly __Symbol _fdec=new __Symbol("FDEC");
/// <summary>
/// The FQ1 constant.
/// </summary>
internal static readonly __Symbol _fq1=new __Symbol("FQ1");
/// <summary>
/// The FQ2 constant.
/// </summary>
internal static readonly __Symbol _fq2=new __Symbol("FQ2");
/// <summary>
/// The FQ3 constant.
/// </summary>
internal static readonly __Symbol _fq3=new __Symbol("FQ3");
/// <summary>
/// The FQ4 constant.
/// </summary>
internal static readonly __Symbol _fq4=new __Symbol("FQ4");
/// <summary>
/// The ODR constant.
/// </summary>
internal static readonly __Symbol _odr=new __Symbol("ODR");
/// <summary>
/// The YEARSLE constant.
/// </summary>
internal static readonly __Symbol _yearsle=new __Symbol("YEARSLE");
/// <summary>
/// The ZEROITEMCBX constant.
/// </summary>
internal static readonly __Symbol _zeroitemcbx=new __Symbol("ZEROITEMCBX");
/// <summary>
/// The YEARFX constant.
/// </summary>
internal static readonly __Symbol _yearfx=new __Symbol("YEARFX");
/// <summary>
/// The BUDGETREPWIN constant.
/// </summary>
internal static readonly __Symbol _budgetrepwin=new __Symbol("BUDGETREPWIN");
/// <summary>
/// The ODESC constant.
/// </summary>
internal static readonly __Symbol _odesc=new __Symbol("ODESC");
/// <summary>
/// The RECEIPTSCBX constant.
/// </summary>
internal static readonly __Symbol _receiptscbx=new __Symbol("RECEIPTSCBX");
/// <summary>
/// The DISBCBX constant.
/// </summary>
internal static readonly __Symbol _disbcbx=new __Symbol("DISBCBX");
/// <summary>
/// The BEGBALCBX constant.
/// </summary>
internal static readonly __Symbol _begbalcbx=new __Symbol("BEGBALCBX");
/// <summary>
/// The RUNBALCBX constant.
/// </summary>
internal static readonly __Symbol _runbalcbx=new __Symbol("RUNBALCBX");
/// <summary>
/// The FCASH constant.
/// </summary>
internal static readonly __Symbol _fcash=new __Symbol("FCASH");
/// <summary>
/// The ACODESLE constant.
/// </summary>
internal static readonly __Symbol _acodesle=new __Symbol("ACODESLE");
/// <summary>
/// The ACODEDSLE constant.
/// </summary>
internal static readonly __Symbol _acodedsle=new __Symbol("ACODEDSLE");
/// <summary>
/// The ACCOUNTGB constant.
/// </summary>
internal static readonly __Symbol _accountgb=new __Symbol("ACCOUNTGB");
/// <summary>
/// The ECODESLE constant.
/// </summary>
internal static readonly __Symbol _ecodesle=new __Symbol("ECODESLE");
/// <summary>
/// The ECODEDSLE constant.
/// </summary>
internal static readonly __Symbol _ecodedsle=new __Symbol("ECODEDSLE");
/// <summary>
/// The CCODESLE constant.
/// </summary>
internal static readonly __Symbol _ccodesle=new __Symbol("CCODESLE");
/// <summary>
/// The CCODEDSLE constant.
/// </summary>
internal static readonly __Symbol _ccodedsle=new __Symbol("CCODEDSLE");
/// <summary>
/// The ITEMGB constant.
/// </summary>
internal static readonly __Symbol _itemgb=new __Symbol("ITEMGB");
/// <summary>
/// The CATEGORYGB constant.
/// </summary>
internal static readonly __Symbol _categorygb=new __Symbol("CATEGORYGB");
/// <summary>
/// The LCODESLE constant.
/// </summary>
internal static readonly __Symbol _lcodesle=new __Symbol("LCODESLE");
/// <summary>
/// The LCODEDSLE constant.
/// </summary>
internal static readonly __Symbol _lcodedsle=new __Symbol("LCODEDSLE");
/// <summary>
/// The LOCATIONGB constant.
/// </summary>
internal static readonly __Symbol _locationgb=new __Symbol("LOCATIONGB");
/// <summary>
/// The BEGBALSLE constant.
/// </summary>
internal static readonly __Symbol _begbalsle=new __Symbol("BEGBALSLE");
/// <summary>
/// The PBRECALC constant.
/// </summary>
internal static readonly __Symbol _pbrecalc=new __Symbol("PBRECALC");
/// <summary>
/// The SORT1CMB constant.
/// </summary>
internal static readonly __Symbol _sort1cmb=new __Symbol("SORT1CMB");
/// <summary>
/// The SORT2CMB constant.
/// </summary>
internal static readonly __Symbol _sort2cmb=new __Symbol("SORT2CMB");
/// <summary>
/// The MEMOSKIPCBX constant.
/// </summary>
internal static readonly __Symbol _memoskipcbx=new __Symbol("MEMOSKIPCBX");
/// <summary>
/// The CHECKCBX constant.
/// </summary>
internal static readonly __Symbol _checkcbx=new __Symbol("CHECKCBX");
/// <summary>
/// The CASHCBX constant.
/// </summary>
internal static readonly __Symbol _cashcbx=new __Symbol("CASHCBX");
/// <summary>
/// The CARDCBX constant.
/// </summary>
internal static readonly __Symbol _cardcbx=new __Symbol("CARDCBX");
/// <summary>
/// The WIRECBX constant.
/// </summary>
internal static readonly __Symbol _wirecbx=new __Symbol("WIRECBX");
/// <summary>
/// The DEBITCBX constant.
/// </summary>
internal static readonly __Symbol _debitcbx=new __Symbol("DEBITCBX");
/// <summary>
/// The CREDITCBX constant.
/// </summary>
internal static readonly __Symbol _creditcbx=new __Symbol("CREDITCBX");
/// <summary>
/// The WEBCBX constant.
/// </summary>
internal static readonly __Symbol _webcbx=new __Symbol("WEBCBX");
/// <summary>
/// The PAYPALCBX constant.
/// </summary>
internal static readonly __Symbol _paypalcbx=new __Symbol("PAYPALCBX");
/// <summary>
/// The TYPEGB constant.
/// </summary>
internal static readonly __Symbol _typegb=new __Symbol("TYPEGB");
/// <summary>
/// The SORTFX constant.
/// </summary>
internal static readonly __Symbol _sortfx=new __Symbol("SORTFX");
/// <summary>
/// The THENFX constant.
/// </summary>
internal static readonly __Symbol _thenfx=new __Symbol("THENFX");
/// <summary>
/// The TRANSREPWIN constant.
/// </summary>
internal static readonly __Symbol _transrepwin=new __Symbol("TRANSREPWIN");
/// <summary>
/// The F20CHK constant.
/// </summary>
internal static readonly __Symbol _f20chk=new __Symbol("F20CHK");
/// <summary>
/// The OBACKREF constant.
/// </summary>
internal static readonly __Symbol _obackref=new __Symbol("OBACKREF");
/// <summary>
/// The OPLG constant.
/// </summary>
internal static readonly __Symbol _oplg=new __Symbol("OPLG");
/// <summary>
/// The F17LOG constant.
/// </summary>
internal static readonly __Symbol _f17log=new __Symbol("F17LOG");
/// <summary>
/// The BEGBALGB constant.
/// </summary>
internal static readonly __Symbol _begbalgb=new __Symbol("BEGBALGB");
/// <summary>
/// The SNAPSHOTWIN constant.
/// </summary>
internal static readonly __Symbol _snapshotwin=new __Symbol("SNAPSHOTWIN");
/// <summary>
/// The CHECKNOCBX constant.
/// </summary>
internal static readonly __Symbol _checknocbx=new __Symbol("CHECKNOCBX");
/// <summary>
/// The FIELDCBX constant.
/// </summary>
internal static readonly __Symbol _fieldcbx=new __Symbol("FIELDCBX");
/// <summary>
/// The ADDRESSCBX constant.
/// </summary>
internal static readonly __Symbol _addresscbx=new __Symbol("ADDRESSCBX");
/// <summary>
/// The CHECKROWSLE constant.
/// </summary>
internal static readonly __Symbol _checkrowsle=new __Symbol("CHECKROWSLE");
/// <summary>
/// The CHECKCOLSLE constant.
/// </summary>
internal static readonly __Symbol _checkcolsle=new __Symbol("CHECKCOLSLE");
/// <summary>
/// The DATEROWSLE constant.
/// </summary>
internal static readonly __Symbol _daterowsle=new __Symbol("DATEROWSLE");
/// <summary>
/// The DATECOLSLE constant.
/// </summary>
internal static readonly __Symbol _datecolsle=new __Symbol("DATECOLSLE");
/// <summary>
/// The PAYEEROWSLE constant.
/// </summary>
internal static readonly __Symbol _payeerowsle=new __Symbol("PAYEEROWSLE");
/// <summary>
/// The PAYEECOLSLE constant.
/// </summary>
internal static readonly __Symbol _payeecolsle=new __Symbol("PAYEECOLSLE");
/// <summary>
/// The AMTROWSLE constant.
/// </summary>
internal static readonly __Symbol _amtrowsle=new __Symbol("AMTROWSLE");
/// <summary>
/// The AMTCOLSLE constant.
/// </summary>
internal static readonly __Symbol _amtcolsle=new __Symbol("AMTCOLSLE");
/// <summary>
/// The SPELLROWSLE constant.
/// </summary>
internal static readonly __Symbol _spellrowsle=new __Symbol("SPELLROWSLE");
/// <summary>
/// The SPELLCOLSLE constant.
/// </summary>
internal static readonly __Symbol _spellcolsle=new __Symbol("SPELLCOLSLE");
/// <summary>
/// The SIGNROWSLE constant.
/// </summary>
internal static readonly __Symbol _signrowsle=new __Symbol("SIGNROWSLE");
/// <summary>
/// The SIGNCOLSLE constant.
/// </summary>
internal static readonly __Symbol _signcolsle=new __Symbol("SIGNCOLSLE");
/// <summary>
/// The MEMCOLSLE constant.
/// </summary>
internal static readonly __Symbol _memcolsle=new __Symbol("MEMCOLSLE");
/// <summary>
/// The MEMROWSLE constant.
/// </summary>
internal static readonly __Symbol _memrowsle=new __Symbol("MEMROWSLE");
/// <summary>
/// The THREEPARTCBX constant.
/// </summary>
internal static readonly __Symbol _threepartcbx=new __Symbol("THREEPARTCBX");
/// <summary>
/// The ROWCOLFX constant.
/// </summary>
internal static readonly __Symbol _rowcolfx=new __Symbol("ROWCOLFX");
/// <summary>
/// The CHECKNOFX constant.
/// </summary>
internal static readonly __Symbol _checknofx=new __Symbol("CHECKNOFX");
/// <summary>
/// The PAYEEFX constant.
/// </summary>
internal static readonly __Symbol _payeefx=new __Symbol("PAYEEFX");
/// <summary>
/// The AMOUNTFX constant.
/// </summary>
internal static readonly __Symbol _amountfx=new __Symbol("AMOUNTFX");
/// <summary>
/// The SPELLFX constant.
/// </summary>
internal static readonly __Symbol _spellfx=new __Symbol("SPELLFX");
/// <summary>
/// The SIGNATUREFX constant.
/// </summary>
internal static readonly __Symbol _signaturefx=new __Symbol("SIGNATUREFX");
/// <summary>
/// The MEMOFX constant.
/// </summary>
internal static readonly __Symbol _memofx=new __Symbol("MEMOFX");
/// <summary>
/// The PBCLOSE constant.
/// </summary>
internal static readonly __Symbol _pbclose=new __Symbol("PBCLOSE");
/// <summary>
/// The CHECKPARAMDIAG constant.
/// </summary>
internal static readonly __Symbol _checkparamdiag=new __Symbol("CHECKPARAMDIAG");
/// <summary>
/// The FPARAMS constant.
/// </summary>
internal static readonly __Symbol _fparams=new __Symbol("FPARAMS");
/// <summary>
/// The CHECKNO constant.
/// </summary>
internal static readonly __Symbol _checkno=new __Symbol("CHECKNO");
/// <summary>
/// The CHKDATE constant.
/// </summary>
internal static readonly __Symbol _chkdate=new __Symbol("CHKDATE");
/// <summary>
/// The VENDOR constant.
/// </summary>
internal static readonly __Symbol _vendor=new __Symbol("VENDOR");
/// <summary>
/// The ISSUEDT constant.
/// </summary>
internal static readonly __Symbol _issuedt=new __Symbol("ISSUEDT");
/// <summary>
/// The ACCOUNT constant.
/// </summary>
internal static readonly __Symbol _account=new __Symbol("ACCOUNT");
/// <summary>
/// The ALLCHECKSCBX constant.
/// </summary>
internal static readonly __Symbol _allcheckscbx=new __Symbol("ALLCHECKSCBX");
/// <summary>
/// The FROMSLE constant.
/// </summary>
internal static readonly __Symbol _fromsle=new __Symbol("FROMSLE");
/// <summary>
/// The TOSLE constant.
/// </summary>
internal static readonly __Symbol _tosle=new __Symbol("TOSLE");
/// <summary>
/// The PBSETUP constant.
/// </summary>
internal static readonly __Symbol _pbsetup=new __Symbol("PBSETUP");
/// <summary>
/// The ISSUECBX constant.
/// </summary>
internal static readonly __Symbol _issuecbx=new __Symbol("ISSUECBX");
/// <summary>
/// The PBSUMMARY constant.
/// </summary>
internal static readonly __Symbol _pbsummary=new __Symbol("PBSUMMARY");
/// <summary>
/// The PBTEST constant.
/// </summary>
internal static readonly __Symbol _pbtest=new __Symbol("PBTEST");
/// <summary>
/// The ACCOUNTFX constant.
/// </summary>
internal static readonly __Symbol _accountfx=new __Symbol("ACCOUNTFX");
/// <summary>
/// The FROMFX1 constant.
/// </summary>
internal static readonly __Symbol _fromfx1=new __Symbol("FROMFX1");
/// <summary>
/// The CHECKGB constant.
/// </summary>
internal static readonly __Symbol _checkgb=new __Symbol("CHECKGB");
/// <summary>
/// The CHECKFX constant.
/// </summary>
internal static readonly __Symbol _checkfx=new __Symbol("CHECKFX");
/// <summary>
/// The FXCHECK constant.
/// </summary>
internal static readonly __Symbol _fxcheck=new __Symbol("FXCHECK");
/// <summary>
/// The CHECKPRINTWINDOW constant.
/// </summary>
internal static readonly __Symbol _checkprintwindow=new __Symbol("CHECKPRINTWINDOW");
/// <summary>
/// The DISPLAY constant.
/// </summary>
internal static readonly __Symbol _display=new __Symbol("DISPLAY");
/// <summary>
/// The FCHECK constant.
/// </summary>
internal static readonly __Symbol _fcheck=new __Symbol("FCHECK");
/// <summary>
/// The MERGENAMEFX constant.
/// </summary>
internal static readonly __Symbol _mergenamefx=new __Symbol("MERGENAMEFX");
/// <summary>
/// The MERGEDUPFX constant.
/// </summary>
internal static readonly __Symbol _mergedupfx=new __Symbol("MERGEDUPFX");
/// <summary>
/// The RELATEDFX constant.
/// </summary>
internal static readonly __Symbol _relatedfx=new __Symbol("RELATEDFX");
/// <summary>
/// The COMBINEHHFX constant.
/// </summary>
internal static readonly __Symbol _combinehhfx=new __Symbol("COMBINEHHFX");
/// <summary>
/// The MERGESORTFX constant.
/// </summary>
internal static readonly __Symbol _mergesortfx=new __Symbol("MERGESORTFX");
/// <summary>
/// The MERGEUTILFX constant.
/// </summary>
internal static readonly __Symbol _mergeutilfx=new __Symbol("MERGEUTILFX");
/// <summary>
/// The FXMERGENAME constant.
/// </summary>
internal static readonly __Symbol _fxmergename=new __Symbol("FXMERGENAME");
/// <summary>
/// The FXMERGEDUP constant.
/// </summary>
internal static readonly __Symbol _fxmergedup=new __Symbol("FXMERGEDUP");
/// <summary>
/// The FXRELATED constant.
/// </summary>
internal static readonly __Symbol _fxrelated=new __Symbol("FXRELATED");
/// <summary>
/// The FXCOMBINEHH constant.
/// </summary>
internal static readonly __Symbol _fxcombinehh=new __Symbol("FXCOMBINEHH");
/// <summary>
/// The FXMERGESORT constant.
/// </summary>
internal static readonly __Symbol _fxmergesort=new __Symbol("FXMERGESORT");
/// <summary>
/// The FXMERGEUTIL constant.
/// </summary>
internal static readonly __Symbol _fxmergeutil=new __Symbol("FXMERGEUTIL");
/// <summary>
/// The FXCSVCONV constant.
/// </summary>
internal static readonly __Symbol _fxcsvconv=new __Symbol("FXCSVCONV");
/// <summary>
/// The MERGECONVFX constant.
/// </summary>
internal static readonly __Symbol _mergeconvfx=new __Symbol("MERGECONVFX");
/// <summary>
/// The FXDBFCONV constant.
/// </summary>
internal static readonly __Symbol _fxdbfconv=new __Symbol("FXDBFCONV");
/// <summary>
/// The FXTXTCONV constant.
/// </summary>
internal static readonly __Symbol _fxtxtconv=new __Symbol("FXTXTCONV");
/// <summary>
/// The CSVCONVFX constant.
/// </summary>
internal static readonly __Symbol _csvconvfx=new __Symbol("CSVCONVFX");
/// <summary>
/// The DBFCONVFX constant.
/// </summary>
internal static readonly __Symbol _dbfconvfx=new __Symbol("DBFCONVFX");
/// <summary>
/// The TXTCONVFX constant.
/// </summary>
internal static readonly __Symbol _txtconvfx=new __Symbol("TXTCONVFX");
/// <summary>
/// The FXCREATED constant.
/// </summary>
internal static readonly __Symbol _fxcreated=new __Symbol("FXCREATED");
/// <summary>
/// The CREATEDFX constant.
/// </summary>
internal static readonly __Symbol _createdfx=new __Symbol("CREATEDFX");
/// <summary>
/// The MERGESTATDIAG constant.
/// </summary>
internal static readonly __Symbol _mergestatdiag=new __Symbol("MERGESTATDIAG");
/// <summary>
/// The BBROWSER constant.
/// </summary>
internal static readonly __Symbol _bbrowser=new __Symbol("BBROWSER");
/// <summary>
/// The FXINFO constant.
/// </summary>
internal static readonly __Symbol _fxinfo=new __Symbol("FXINFO");
/// <summary>
/// The BROWSEMERGEWINDOW constant.
/// </summary>
internal static readonly __Symbol _browsemergewindow=new __Symbol("BROWSEMERGEWINDOW");
/// <summary>
/// The MASTEREDIT constant.
/// </summary>
internal static readonly __Symbol _masteredit=new __Symbol("MASTEREDIT");
/// <summary>
/// The DBASE constant.
/// </summary>
internal static readonly __Symbol _dbase=new __Symbol("DBASE");
/// <summary>
/// The EXCEL constant.
/// </summary>
internal static readonly __Symbol _excel=new __Symbol("EXCEL");
/// <summary>
/// The GENDER constant.
/// </summary>
internal static readonly __Symbol _gender=new __Symbol("GENDER");
/// <summary>
/// The DOB constant.
/// </summary>
internal static readonly __Symbol _dob=new __Symbol("DOB");
/// <summary>
/// The SPOUSE constant.
/// </summary>
internal static readonly __Symbol _spouse=new __Symbol("SPOUSE");
/// <summary>
/// The PARTY constant.
/// </summary>
internal static readonly __Symbol _party=new __Symbol("PARTY");
/// <summary>
/// The CONGRESS constant.
/// </summary>
internal static readonly __Symbol _congress=new __Symbol("CONGRESS");
/// <summary>
/// The SENATE constant.
/// </summary>
internal static readonly __Symbol _senate=new __Symbol("SENATE");
/// <summary>
/// The HOUSE constant.
/// </summary>
internal static readonly __Symbol _house=new __Symbol("HOUSE");
/// <summary>
/// The PH1_DESC constant.
/// </summary>
internal static readonly __Symbol _ph1_desc=new __Symbol("PH1_DESC");
/// <summary>
/// The PH1_EXT constant.
/// </summary>
internal static readonly __Symbol _ph1_ext=new __Symbol("PH1_EXT");
/// <summary>
/// The PH2_DESC constant.
/// </summary>
internal static readonly __Symbol _ph2_desc=new __Symbol("PH2_DESC");
/// <summary>
/// The PH2_EXT constant.
/// </summary>
internal static readonly __Symbol _ph2_ext=new __Symbol("PH2_EXT");
/// <summary>
/// The PH3_DESC constant.
/// </summary>
internal static readonly __Symbol _ph3_desc=new __Symbol("PH3_DESC");
/// <summary>
/// The PH3_EXT constant.
/// </summary>
internal static readonly __Symbol _ph3_ext=new __Symbol("PH3_EXT");
/// <summary>
/// The FCONT constant.
/// </summary>
internal static readonly __Symbol _fcont=new __Symbol("FCONT");
/// <summary>
/// The FSTR constant.
/// </summary>
internal static readonly __Symbol _fstr=new __Symbol("FSTR");
/// <summary>
/// The FCTY constant.
/// </summary>
internal static readonly __Symbol _fcty=new __Symbol("FCTY");
/// <summary>
/// The FEYA constant.
/// </summary>
internal static readonly __Symbol _feya=new __Symbol("FEYA");
/// <summary>
/// The FTEL constant.
/// </summary>
internal static readonly __Symbol _ftel=new __Symbol("FTEL");
/// <summary>
/// The FT4 constant.
/// </summary>
internal static readonly __Symbol _ft4=new __Symbol("FT4");
/// <summary>
/// The PBSTART constant.
/// </summary>
internal static readonly __Symbol _pbstart=new __Symbol("PBSTART");
/// <summary>
/// The FXFOUND constant.
/// </summary>
internal static readonly __Symbol _fxfound=new __Symbol("FXFOUND");
/// <summary>
/// The FXINFILE constant.
/// </summary>
internal static readonly __Symbol _fxinfile=new __Symbol("FXINFILE");
/// <summary>
/// The INFILEFX constant.
/// </summary>
internal static readonly __Symbol _infilefx=new __Symbol("INFILEFX");
/// <summary>
/// The RADIOBUTTON1 constant.
/// </summary>
internal static readonly __Symbol _radiobutton1=new __Symbol("RADIOBUTTON1");
/// <summary>
/// The RADIOBUTTON2 constant.
/// </summary>
internal static readonly __Symbol _radiobutton2=new __Symbol("RADIOBUTTON2");
/// <summary>
/// The FXSORT constant.
/// </summary>
internal static readonly __Symbol _fxsort=new __Symbol("FXSORT");
/// <summary>
/// The FXCURRENT constant.
/// </summary>
internal static readonly __Symbol _fxcurrent=new __Symbol("FXCURRENT");
/// <summary>
/// The CURRENTFX constant.
/// </summary>
internal static readonly __Symbol _currentfx=new __Symbol("CURRENTFX");
/// <summary>
/// The MRMRSRBG constant.
/// </summary>
internal static readonly __Symbol _mrmrsrbg=new __Symbol("MRMRSRBG");
/// <summary>
/// The MERGECOMBWINDOW constant.
/// </summary>
internal static readonly __Symbol _mergecombwindow=new __Symbol("MERGECOMBWINDOW");
/// <summary>
/// The SORTONLYRB constant.
/// </summary>
internal static readonly __Symbol _sortonlyrb=new __Symbol("SORTONLYRB");
/// <summary>
/// The WORDPERFECTRB constant.
/// </summary>
internal static readonly __Symbol _wordperfectrb=new __Symbol("WORDPERFECTRB");
/// <summary>
/// The APPENDNOTESCBX constant.
/// </summary>
internal static readonly __Symbol _appendnotescbx=new __Symbol("APPENDNOTESCBX");
/// <summary>
/// The FILENAMEGB constant.
/// </summary>
internal static readonly __Symbol _filenamegb=new __Symbol("FILENAMEGB");
/// <summary>
/// The SPECIALGB constant.
/// </summary>
internal static readonly __Symbol _specialgb=new __Symbol("SPECIALGB");
/// <summary>
/// The SORTGB constant.
/// </summary>
internal static readonly __Symbol _sortgb=new __Symbol("SORTGB");
/// <summary>
/// The SORTCMB constant.
/// </summary>
internal static readonly __Symbol _sortcmb=new __Symbol("SORTCMB");
/// <summary>
/// The MERGECONVWINDOW constant.
/// </summary>
internal static readonly __Symbol _mergeconvwindow=new __Symbol("MERGECONVWINDOW");
/// <summary>
/// The FLICENSE constant.
/// </summary>
internal static readonly __Symbol _flicense=new __Symbol("FLICENSE");
/// <summary>
/// The CONTGB constant.
/// </summary>
internal static readonly __Symbol _contgb=new __Symbol("CONTGB");
/// <summary>
/// The DATERB constant.
/// </summary>
internal static readonly __Symbol _daterb=new __Symbol("DATERB");
/// <summary>
/// The RECENTRB constant.
/// </summary>
internal static readonly __Symbol _recentrb=new __Symbol("RECENTRB");
/// <summary>
/// The DATERBG constant.
/// </summary>
internal static readonly __Symbol _daterbg=new __Symbol("DATERBG");
/// <summary>
/// The MERGEUTILWINDOW constant.
/// </summary>
internal static readonly __Symbol _mergeutilwindow=new __Symbol("MERGEUTILWINDOW");
/// <summary>
/// The LABELSGB constant.
/// </summary>
internal static readonly __Symbol _labelsgb=new __Symbol("LABELSGB");
/// <summary>
/// The LHEIGHTSLE constant.
/// </summary>
internal static readonly __Symbol _lheightsle=new __Symbol("LHEIGHTSLE");
/// <summary>
/// The LWIDTHSLE constant.
/// </summary>
internal static readonly __Symbol _lwidthsle=new __Symbol("LWIDTHSLE");
/// <summary>
/// The LLINESSLE constant.
/// </summary>
internal static readonly __Symbol _llinessle=new __Symbol("LLINESSLE");
/// <summary>
/// The LTOFFSETSLE constant.
/// </summary>
internal static readonly __Symbol _ltoffsetsle=new __Symbol("LTOFFSETSLE");
/// <summary>
/// The LLOFFSETSLE constant.
/// </summary>
internal static readonly __Symbol _lloffsetsle=new __Symbol("LLOFFSETSLE");
/// <summary>
/// The LACROSSSLE constant.
/// </summary>
internal static readonly __Symbol _lacrosssle=new __Symbol("LACROSSSLE");
/// <summary>
/// The LROWSSLE constant.
/// </summary>
internal static readonly __Symbol _lrowssle=new __Symbol("LROWSSLE");
/// <summary>
/// The LSPACESSLE constant.
/// </summary>
internal static readonly __Symbol _lspacessle=new __Symbol("LSPACESSLE");
/// <summary>
/// The S_ALPHARB constant.
/// </summary>
internal static readonly __Symbol _s_alpharb=new __Symbol("S_ALPHARB");
/// <summary>
/// The S_ZIPRB constant.
/// </summary>
internal static readonly __Symbol _s_ziprb=new __Symbol("S_ZIPRB");
/// <summary>
/// The S_POSTALRB constant.
/// </summary>
internal static readonly __Symbol _s_postalrb=new __Symbol("S_POSTALRB");
/// <summary>
/// The S_STATERB constant.
/// </summary>
internal static readonly __Symbol _s_staterb=new __Symbol("S_STATERB");
/// <summary>
/// The S_COUNTYRB constant.
/// </summary>
internal static readonly __Symbol _s_countyrb=new __Symbol("S_COUNTYRB");
/// <summary>
/// The S_CITYRB constant.
/// </summary>
internal static readonly __Symbol _s_cityrb=new __Symbol("S_CITYRB");
/// <summary>
/// The S_MUNYRB constant.
/// </summary>
internal static readonly __Symbol _s_munyrb=new __Symbol("S_MUNYRB");
/// <summary>
/// The S_PCTRB constant.
/// </summary>
internal static readonly __Symbol _s_pctrb=new __Symbol("S_PCTRB");
/// <summary>
/// The S_TRACTRB constant.
/// </summary>
internal static readonly __Symbol _s_tractrb=new __Symbol("S_TRACTRB");
/// <summary>
/// The S_BLOCKRB constant.
/// </summary>
internal static readonly __Symbol _s_blockrb=new __Symbol("S_BLOCKRB");
/// <summary>
/// The S_NOSORTRB constant.
/// </summary>
internal static readonly __Symbol _s_nosortrb=new __Symbol("S_NOSORTRB");
/// <summary>
/// The LSPACESFX constant.
/// </summary>
internal static readonly __Symbol _lspacesfx=new __Symbol("LSPACESFX");
/// <summary>
/// The LROWSFX constant.
/// </summary>
internal static readonly __Symbol _lrowsfx=new __Symbol("LROWSFX");
/// <summary>
/// The LACROSSFX constant.
/// </summary>
internal static readonly __Symbol _lacrossfx=new __Symbol("LACROSSFX");
/// <summary>
/// The LLOFFSETFX constant.
/// </summary>
internal static readonly __Symbol _lloffsetfx=new __Symbol("LLOFFSETFX");
/// <summary>
/// The LTOFFSETFX constant.
/// </summary>
internal static readonly __Symbol _ltoffsetfx=new __Symbol("LTOFFSETFX");
/// <summary>
/// The LLINESFX constant.
/// </summary>
internal static readonly __Symbol _llinesfx=new __Symbol("LLINESFX");
/// <summary>
/// The LWIDTHFX constant.
/// </summary>
internal static readonly __Symbol _lwidthfx=new __Symbol("LWIDTHFX");
/// <summary>
/// The LHEIGHTFX constant.
/// </summary>
internal static readonly __Symbol _lheightfx=new __Symbol("LHEIGHTFX");
/// <summary>
/// The SORTRBG constant.
/// </summary>
internal static readonly __Symbol _sortrbg=new __Symbol("SORTRBG");
/// <summary>
/// The MERGELABELWINDOW constant.
/// </summary>
internal static readonly __Symbol _mergelabelwindow=new __Symbol("MERGELABELWINDOW");
/// <summary>
/// The LONGFORMCBX constant.
/// </summary>
internal static readonly __Symbol _longformcbx=new __Symbol("LONGFORMCBX");
/// <summary>
/// The STREETBREAKCBX constant.
/// </summary>
internal static readonly __Symbol _streetbreakcbx=new __Symbol("STREETBREAKCBX");
/// <summary>
/// The CAPTIONSLE constant.
/// </summary>
internal static readonly __Symbol _captionsle=new __Symbol("CAPTIONSLE");
/// <summary>
/// The MAXELECTSLE constant.
/// </summary>
internal static readonly __Symbol _maxelectsle=new __Symbol("MAXELECTSLE");
/// <summary>
/// The EVENODDCBX constant.
/// </summary>
internal static readonly __Symbol _evenoddcbx=new __Symbol("EVENODDCBX");
/// <summary>
/// The VOTERIDCBX constant.
/// </summary>
internal static readonly __Symbol _voteridcbx=new __Symbol("VOTERIDCBX");
/// <summary>
/// The FONTCMB constant.
/// </summary>
internal static readonly __Symbol _fontcmb=new __Symbol("FONTCMB");
/// <summary>
/// The WALKLISTFONTFX constant.
/// </summary>
internal static readonly __Symbol _walklistfontfx=new __Symbol("WALKLISTFONTFX");
/// <summary>
/// The MAXELECTFX constant.
/// </summary>
internal static readonly __Symbol _maxelectfx=new __Symbol("MAXELECTFX");
/// <summary>
/// The CAPTIONFX constant.
/// </summary>
internal static readonly __Symbol _captionfx=new __Symbol("CAPTIONFX");
/// <summary>
/// The MERGEWALKLISTWIN constant.
/// </summary>
internal static readonly __Symbol _mergewalklistwin=new __Symbol("MERGEWALKLISTWIN");
/// <summary>
/// The CONTACTCBX constant.
/// </summary>
internal static readonly __Symbol _contactcbx=new __Symbol("CONTACTCBX");
/// <summary>
/// The WORKERCBX constant.
/// </summary>
internal static readonly __Symbol _workercbx=new __Symbol("WORKERCBX");
/// <summary>
/// The LISTCBX constant.
/// </summary>
internal static readonly __Symbol _listcbx=new __Symbol("LISTCBX");
/// <summary>
/// The INTERNALRB constant.
/// </summary>
internal static readonly __Symbol _internalrb=new __Symbol("INTERNALRB");
/// <summary>
/// The VDESCSLE constant.
/// </summary>
internal static readonly __Symbol _vdescsle=new __Symbol("VDESCSLE");
/// <summary>
/// The WDESCSLE constant.
/// </summary>
internal static readonly __Symbol _wdescsle=new __Symbol("WDESCSLE");
/// <summary>
/// The MARKGB constant.
/// </summary>
internal static readonly __Symbol _markgb=new __Symbol("MARKGB");
/// <summary>
/// The GCODESLE constant.
/// </summary>
internal static readonly __Symbol _gcodesle=new __Symbol("GCODESLE");
/// <summary>
/// The GCODEDSLE constant.
/// </summary>
internal static readonly __Symbol _gcodedsle=new __Symbol("GCODEDSLE");
/// <summary>
/// The VCODESLE constant.
/// </summary>
internal static readonly __Symbol _vcodesle=new __Symbol("VCODESLE");
/// <summary>
/// The VCODEDSLE constant.
/// </summary>
internal static readonly __Symbol _vcodedsle=new __Symbol("VCODEDSLE");
/// <summary>
/// The WCODESLE constant.
/// </summary>
internal static readonly __Symbol _wcodesle=new __Symbol("WCODESLE");
/// <summary>
/// The WCODEDSLE constant.
/// </summary>
internal static readonly __Symbol _wcodedsle=new __Symbol("WCODEDSLE");
/// <summary>
/// The DATESLE constant.
/// </summary>
internal static readonly __Symbol _datesle=new __Symbol("DATESLE");
/// <summary>
/// The UPDATECBX constant.
/// </summary>
internal static readonly __Symbol _updatecbx=new __Symbol("UPDATECBX");
/// <summary>
/// The MARKCBX constant.
/// </summary>
internal static readonly __Symbol _markcbx=new __Symbol("MARKCBX");
/// <summary>
/// The PBINFO constant.
/// </summary>
internal static readonly __Symbol _pbinfo=new __Symbol("PBINFO");
/// <summary>
/// The ADDEDFX constant.
/// </summary>
internal static readonly __Symbol _addedfx=new __Symbol("ADDEDFX");
/// <summary>
/// The FXADDED constant.
/// </summary>
internal static readonly __Symbol _fxadded=new __Symbol("FXADDED");
/// <summary>
/// The VDESCFX constant.
/// </summary>
internal static readonly __Symbol _vdescfx=new __Symbol("VDESCFX");
/// <summary>
/// The WDESCFX constant.
/// </summary>
internal static readonly __Symbol _wdescfx=new __Symbol("WDESCFX");
/// <summary>
/// The MERGETYPERBG constant.
/// </summary>
internal static readonly __Symbol _mergetyperbg=new __Symbol("MERGETYPERBG");
/// <summary>
/// The MERGEMARKWINDOW constant.
/// </summary>
internal static readonly __Symbol _mergemarkwindow=new __Symbol("MERGEMARKWINDOW");
/// <summary>
/// The OMAIL constant.
/// </summary>
internal static readonly __Symbol _omail=new __Symbol("OMAIL");
/// <summary>
/// The OLTR constant.
/// </summary>
internal static readonly __Symbol _oltr=new __Symbol("OLTR");
/// <summary>
/// The ADDNEWCBX constant.
/// </summary>
internal static readonly __Symbol _addnewcbx=new __Symbol("ADDNEWCBX");
/// <summary>
/// The MERGEFORMATSLE constant.
/// </summary>
internal static readonly __Symbol _mergeformatsle=new __Symbol("MERGEFORMATSLE");
/// <summary>
/// The BLEFT constant.
/// </summary>
internal static readonly __Symbol _bleft=new __Symbol("BLEFT");
/// <summary>
/// The BRIGHT constant.
/// </summary>
internal static readonly __Symbol _bright=new __Symbol("BRIGHT");
/// <summary>
/// The PBDELETE constant.
/// </summary>
internal static readonly __Symbol _pbdelete=new __Symbol("PBDELETE");
/// <summary>
/// The FXAVAILABLE constant.
/// </summary>
internal static readonly __Symbol _fxavailable=new __Symbol("FXAVAILABLE");
/// <summary>
/// The FXSELECTED constant.
/// </summary>
internal static readonly __Symbol _fxselected=new __Symbol("FXSELECTED");
/// <summary>
/// The MERGESTRUCTUREFX constant.
/// </summary>
internal static readonly __Symbol _mergestructurefx=new __Symbol("MERGESTRUCTUREFX");
/// <summary>
/// The ARROWFX constant.
/// </summary>
internal static readonly __Symbol _arrowfx=new __Symbol("ARROWFX");
/// <summary>
/// The MERGEDRAGDROP constant.
/// </summary>
internal static readonly __Symbol _mergedragdrop=new __Symbol("MERGEDRAGDROP");
/// <summary>
/// The ACTIVECBX constant.
/// </summary>
internal static readonly __Symbol _activecbx=new __Symbol("ACTIVECBX");
/// <summary>
/// The FXPAST constant.
/// </summary>
internal static readonly __Symbol _fxpast=new __Symbol("FXPAST");
/// <summary>
/// The FXNEW constant.
/// </summary>
internal static readonly __Symbol _fxnew=new __Symbol("FXNEW");
/// <summary>
/// The NEWFX constant.
/// </summary>
internal static readonly __Symbol _newfx=new __Symbol("NEWFX");
/// <summary>
/// The PASTFX constant.
/// </summary>
internal static readonly __Symbol _pastfx=new __Symbol("PASTFX");
/// <summary>
/// The MEMBERREPWIN constant.
/// </summary>
internal static readonly __Symbol _memberrepwin=new __Symbol("MEMBERREPWIN");
/// <summary>
/// The TCHRG constant.
/// </summary>
internal static readonly __Symbol _tchrg=new __Symbol("TCHRG");
/// <summary>
/// The TTYPE constant.
/// </summary>
internal static readonly __Symbol _ttype=new __Symbol("TTYPE");
/// <summary>
/// The TREC2 constant.
/// </summary>
internal static readonly __Symbol _trec2=new __Symbol("TREC2");
/// <summary>
/// The FDT constant.
/// </summary>
internal static readonly __Symbol _fdt=new __Symbol("FDT");
/// <summary>
/// The OLOG constant.
/// </summary>
internal static readonly __Symbol _olog=new __Symbol("OLOG");
/// <summary>
/// The AUDITRB constant.
/// </summary>
internal static readonly __Symbol _auditrb=new __Symbol("AUDITRB");
/// <summary>
/// The ITEMIZEDCBX constant.
/// </summary>
internal static readonly __Symbol _itemizedcbx=new __Symbol("ITEMIZEDCBX");
/// <summary>
/// The EARMARKCBX constant.
/// </summary>
internal static readonly __Symbol _earmarkcbx=new __Symbol("EARMARKCBX");
/// <summary>
/// The FORMSCHREPWIN constant.
/// </summary>
internal static readonly __Symbol _formschrepwin=new __Symbol("FORMSCHREPWIN");
/// <summary>
/// The BANO constant.
/// </summary>
internal static readonly __Symbol _bano=new __Symbol("BANO");
/// <summary>
/// The BNAME constant.
/// </summary>
internal static readonly __Symbol _bname=new __Symbol("BNAME");
/// <summary>
/// The BADDRESS1 constant.
/// </summary>
internal static readonly __Symbol _baddress1=new __Symbol("BADDRESS1");
/// <summary>
/// The BADDRESS2 constant.
/// </summary>
internal static readonly __Symbol _baddress2=new __Symbol("BADDRESS2");
/// <summary>
/// The BCITY constant.
/// </summary>
internal static readonly __Symbol _bcity=new __Symbol("BCITY");
/// <summary>
/// The BSTATE constant.
/// </summary>
internal static readonly __Symbol _bstate=new __Symbol("BSTATE");
/// <summary>
/// The BZIP constant.
/// </summary>
internal static readonly __Symbol _bzip=new __Symbol("BZIP");
/// <summary>
/// The BOCCU constant.
/// </summary>
internal static readonly __Symbol _boccu=new __Symbol("BOCCU");
/// <summary>
/// The BEMPLOYER constant.
/// </summary>
internal static readonly __Symbol _bemployer=new __Symbol("BEMPLOYER");
/// <summary>
/// The BDRCR constant.
/// </summary>
internal static readonly __Symbol _bdrcr=new __Symbol("BDRCR");
/// <summary>
/// The BFORM constant.
/// </summary>
internal static readonly __Symbol _bform=new __Symbol("BFORM");
/// <summary>
/// The BDATE constant.
/// </summary>
internal static readonly __Symbol _bdate=new __Symbol("BDATE");
/// <summary>
/// The BMEMO_AMT constant.
/// </summary>
internal static readonly __Symbol _bmemo_amt=new __Symbol("BMEMO_AMT");
/// <summary>
/// The BMEMOX constant.
/// </summary>
internal static readonly __Symbol _bmemox=new __Symbol("BMEMOX");
/// <summary>
/// The BCONT_AMT constant.
/// </summary>
internal static readonly __Symbol _bcont_amt=new __Symbol("BCONT_AMT");
/// <summary>
/// The BCHECK constant.
/// </summary>
internal static readonly __Symbol _bcheck=new __Symbol("BCHECK");
/// <summary>
/// The BDISB_AMT constant.
/// </summary>
internal static readonly __Symbol _bdisb_amt=new __Symbol("BDISB_AMT");
/// <summary>
/// The BCAT constant.
/// </summary>
internal static readonly __Symbol _bcat=new __Symbol("BCAT");
/// <summary>
/// The BELECTION constant.
/// </summary>
internal static readonly __Symbol _belection=new __Symbol("BELECTION");
/// <summary>
/// The BEVENT constant.
/// </summary>
internal static readonly __Symbol _bevent=new __Symbol("BEVENT");
/// <summary>
/// The BITEMCODE constant.
/// </summary>
internal static readonly __Symbol _bitemcode=new __Symbol("BITEMCODE");
/// <summary>
/// The BPURPOSE constant.
/// </summary>
internal static readonly __Symbol _bpurpose=new __Symbol("BPURPOSE");
/// <summary>
/// The BFEC_CAT constant.
/// </summary>
internal static readonly __Symbol _bfec_cat=new __Symbol("BFEC_CAT");
/// <summary>
/// The OTRANS2 constant.
/// </summary>
internal static readonly __Symbol _otrans2=new __Symbol("OTRANS2");
/// <summary>
/// The OTRANS3 constant.
/// </summary>
internal static readonly __Symbol _otrans3=new __Symbol("OTRANS3");
/// <summary>
/// The BTRANS constant.
/// </summary>
internal static readonly __Symbol _btrans=new __Symbol("BTRANS");
/// <summary>
/// The BCHILD constant.
/// </summary>
internal static readonly __Symbol _bchild=new __Symbol("BCHILD");
/// <summary>
/// The BBACKREF constant.
/// </summary>
internal static readonly __Symbol _bbackref=new __Symbol("BBACKREF");
/// <summary>
/// The BMEMOTEXT constant.
/// </summary>
internal static readonly __Symbol _bmemotext=new __Symbol("BMEMOTEXT");
/// <summary>
/// The BFEC_ID constant.
/// </summary>
internal static readonly __Symbol _bfec_id=new __Symbol("BFEC_ID");
/// <summary>
/// The BCANDINFO constant.
/// </summary>
internal static readonly __Symbol _bcandinfo=new __Symbol("BCANDINFO");
/// <summary>
/// The TABCONTROL constant.
/// </summary>
internal static readonly __Symbol _tabcontrol=new __Symbol("TABCONTROL");
/// <summary>
/// The PBSEARCH constant.
/// </summary>
internal static readonly __Symbol _pbsearch=new __Symbol("PBSEARCH");
/// <summary>
/// The FXICHECK constant.
/// </summary>
internal static readonly __Symbol _fxicheck=new __Symbol("FXICHECK");
/// <summary>
/// The FXIFOUND constant.
/// </summary>
internal static readonly __Symbol _fxifound=new __Symbol("FXIFOUND");
/// <summary>
/// The FXPCHECK constant.
/// </summary>
internal static readonly __Symbol _fxpcheck=new __Symbol("FXPCHECK");
/// <summary>
/// The FXPFOUND constant.
/// </summary>
internal static readonly __Symbol _fxpfound=new __Symbol("FXPFOUND");
/// <summary>
/// The VENDORFX constant.
/// </summary>
internal static readonly __Symbol _vendorfx=new __Symbol("VENDORFX");
/// <summary>
/// The FXMCHECK constant.
/// </summary>
internal static readonly __Symbol _fxmcheck=new __Symbol("FXMCHECK");
/// <summary>
/// The FXMFOUND constant.
/// </summary>
internal static readonly __Symbol _fxmfound=new __Symbol("FXMFOUND");
/// <summary>
/// The CONTFX constant.
/// </summary>
internal static readonly __Symbol _contfx=new __Symbol("CONTFX");
/// <summary>
/// The FXCCHECK constant.
/// </summary>
internal static readonly __Symbol _fxccheck=new __Symbol("FXCCHECK");
/// <summary>
/// The FXCFOUND constant.
/// </summary>
internal static readonly __Symbol _fxcfound=new __Symbol("FXCFOUND");
/// <summary>
/// The EXPFX constant.
/// </summary>
internal static readonly __Symbol _expfx=new __Symbol("EXPFX");
/// <summary>
/// The FXECHECK constant.
/// </summary>
internal static readonly __Symbol _fxecheck=new __Symbol("FXECHECK");
/// <summary>
/// The FXEFOUND constant.
/// </summary>
internal static readonly __Symbol _fxefound=new __Symbol("FXEFOUND");
/// <summary>
/// The LISTFX constant.
/// </summary>
internal static readonly __Symbol _listfx=new __Symbol("LISTFX");
/// <summary>
/// The FXGCHECK constant.
/// </summary>
internal static readonly __Symbol _fxgcheck=new __Symbol("FXGCHECK");
/// <summary>
/// The FXGFOUND constant.
/// </summary>
internal static readonly __Symbol _fxgfound=new __Symbol("FXGFOUND");
/// <summary>
/// The WORKERFX constant.
/// </summary>
internal static readonly __Symbol _workerfx=new __Symbol("WORKERFX");
/// <summary>
/// The FXWCHECK constant.
/// </summary>
internal static readonly __Symbol _fxwcheck=new __Symbol("FXWCHECK");
/// <summary>
/// The FXWFOUND constant.
/// </summary>
internal static readonly __Symbol _fxwfound=new __Symbol("FXWFOUND");
/// <summary>
/// The VOTERFX constant.
/// </summary>
internal static readonly __Symbol _voterfx=new __Symbol("VOTERFX");
/// <summary>
/// The FXVCHECK constant.
/// </summary>
internal static readonly __Symbol _fxvcheck=new __Symbol("FXVCHECK");
/// <summary>
/// The FXVFOUND constant.
/// </summary>
internal static readonly __Symbol _fxvfound=new __Symbol("FXVFOUND");
/// <summary>
/// The ITEMFX constant.
/// </summary>
internal static readonly __Symbol _itemfx=new __Symbol("ITEMFX");
/// <summary>
/// The FXFCHECK constant.
/// </summary>
internal static readonly __Symbol _fxfcheck=new __Symbol("FXFCHECK");
/// <summary>
/// The FXFFOUND constant.
/// </summary>
internal static readonly __Symbol _fxffound=new __Symbol("FXFFOUND");
/// <summary>
/// The FXSFOUND constant.
/// </summary>
internal static readonly __Symbol _fxsfound=new __Symbol("FXSFOUND");
/// <summary>
/// The FXPROGRESS constant.
/// </summary>
internal static readonly __Symbol _fxprogress=new __Symbol("FXPROGRESS");
/// <summary>
/// The FILESEARCH constant.
/// </summary>
internal static readonly __Symbol _filesearch=new __Symbol("FILESEARCH");
/// <summary>
/// The TABMAIN1 constant.
/// </summary>
internal static readonly __Symbol _tabmain1=new __Symbol("TABMAIN1");
/// <summary>
/// The TABMAIN2 constant.
/// </summary>
internal static readonly __Symbol _tabmain2=new __Symbol("TABMAIN2");
/// <summary>
/// The TABMAIN3 constant.
/// </summary>
internal static readonly __Symbol _tabmain3=new __Symbol("TABMAIN3");
/// <summary>
/// The TABGROUP constant.
/// </summary>
internal static readonly __Symbol _tabgroup=new __Symbol("TABGROUP");
/// <summary>
/// The TABCONT1 constant.
/// </summary>
internal static readonly __Symbol _tabcont1=new __Symbol("TABCONT1");
/// <summary>
/// The TABCONT2 constant.
/// </summary>
internal static readonly __Symbol _tabcont2=new __Symbol("TABCONT2");
/// <summary>
/// The TABEXP1 constant.
/// </summary>
internal static readonly __Symbol _tabexp1=new __Symbol("TABEXP1");
/// <summary>
/// The TABEXP2 constant.
/// </summary>
internal static readonly __Symbol _tabexp2=new __Symbol("TABEXP2");
/// <summary>
/// The TABWORK constant.
/// </summary>
internal static readonly __Symbol _tabwork=new __Symbol("TABWORK");
/// <summary>
/// The TABVOTER constant.
/// </summary>
internal static readonly __Symbol _tabvoter=new __Symbol("TABVOTER");
/// <summary>
/// The TABLIST constant.
/// </summary>
internal static readonly __Symbol _tablist=new __Symbol("TABLIST");
/// <summary>
/// The TABITEM constant.
/// </summary>
internal static readonly __Symbol _tabitem=new __Symbol("TABITEM");
/// <summary>
/// The TABSEARCH constant.
/// </summary>
internal static readonly __Symbol _tabsearch=new __Symbol("TABSEARCH");
/// <summary>
/// The TABOUTPUT constant.
/// </summary>
internal static readonly __Symbol _taboutput=new __Symbol("TABOUTPUT");
/// <summary>
/// The MATCHALLCBX constant.
/// </summary>
internal static readonly __Symbol _matchallcbx=new __Symbol("MATCHALLCBX");
/// <summary>
/// The CODE1SLE constant.
/// </summary>
internal static readonly __Symbol _code1sle=new __Symbol("CODE1SLE");
/// <summary>
/// The CODE1DSLE constant.
/// </summary>
internal static readonly __Symbol _code1dsle=new __Symbol("CODE1DSLE");
/// <summary>
/// The EXCLUDE1CBX constant.
/// </summary>
internal static readonly __Symbol _exclude1cbx=new __Symbol("EXCLUDE1CBX");
/// <summary>
/// The CODE2SLE constant.
/// </summary>
internal static readonly __Symbol _code2sle=new __Symbol("CODE2SLE");
/// <summary>
/// The CODE2DSLE constant.
/// </summary>
internal static readonly __Symbol _code2dsle=new __Symbol("CODE2DSLE");
/// <summary>
/// The EXCLUDE2CBX constant.
/// </summary>
internal static readonly __Symbol _exclude2cbx=new __Symbol("EXCLUDE2CBX");
/// <summary>
/// The CODE3SLE constant.
/// </summary>
internal static readonly __Symbol _code3sle=new __Symbol("CODE3SLE");
/// <summary>
/// The CODE3DSLE constant.
/// </summary>
internal static readonly __Symbol _code3dsle=new __Symbol("CODE3DSLE");
/// <summary>
/// The EXCLUDE3CBX constant.
/// </summary>
internal static readonly __Symbol _exclude3cbx=new __Symbol("EXCLUDE3CBX");
/// <summary>
/// The CODE4SLE constant.
/// </summary>
internal static readonly __Symbol _code4sle=new __Symbol("CODE4SLE");
/// <summary>
/// The CODE4DSLE constant.
/// </summary>
internal static readonly __Symbol _code4dsle=new __Symbol("CODE4DSLE");
/// <summary>
/// The SKIP4CBX constant.
/// </summary>
internal static readonly __Symbol _skip4cbx=new __Symbol("SKIP4CBX");
/// <summary>
/// The EXCLUDE4CBX constant.
/// </summary>
internal static readonly __Symbol _exclude4cbx=new __Symbol("EXCLUDE4CBX");
/// <summary>
/// The CODE5SLE constant.
/// </summary>
internal static readonly __Symbol _code5sle=new __Symbol("CODE5SLE");
/// <summary>
/// The CODE5DSLE constant.
/// </summary>
internal static readonly __Symbol _code5dsle=new __Symbol("CODE5DSLE");
/// <summary>
/// The SKIP5CBX constant.
/// </summary>
internal static readonly __Symbol _skip5cbx=new __Symbol("SKIP5CBX");
/// <summary>
/// The EXCLUDE5CBX constant.
/// </summary>
internal static readonly __Symbol _exclude5cbx=new __Symbol("EXCLUDE5CBX");
/// <summary>
/// The CODE6SLE constant.
/// </summary>
internal static readonly __Symbol _code6sle=new __Symbol("CODE6SLE");
/// <summary>
/// The CODE6DSLE constant.
/// </summary>
internal static readonly __Symbol _code6dsle=new __Symbol("CODE6DSLE");
/// <summary>
/// The SKIP6CBX constant.
/// </summary>
internal static readonly __Symbol _skip6cbx=new __Symbol("SKIP6CBX");
/// <summary>
/// The EXCLUDE6CBX constant.
/// </summary>
internal static readonly __Symbol _exclude6cbx=new __Symbol("EXCLUDE6CBX");
/// <summary>
/// The CODE7SLE constant.
/// </summary>
internal static readonly __Symbol _code7sle=new __Symbol("CODE7SLE");
/// <summary>
/// The CODE7DSLE constant.
/// </summary>
internal static readonly __Symbol _code7dsle=new __Symbol("CODE7DSLE");
/// <summary>
/// The SKIP7CBX constant.
/// </summary>
internal static readonly __Symbol _skip7cbx=new __Symbol("SKIP7CBX");
/// <summary>
/// The EXCLUDE7CBX constant.
/// </summary>
internal static readonly __Symbol _exclude7cbx=new __Symbol("EXCLUDE7CBX");
/// <summary>
/// The SKIPFX constant.
/// </summary>
internal static readonly __Symbol _skipfx=new __Symbol("SKIPFX");
/// <summary>
/// The EXCLUDEFX constant.
/// </summary>
internal static readonly __Symbol _excludefx=new __Symbol("EXCLUDEFX");
/// <summary>
/// The AMTGLER constant.
/// </summary>
internal static readonly __Symbol _amtgler=new __Symbol("AMTGLER");
/// <summary>
/// The AMOUNT1SLE constant.
/// </summary>
internal static readonly __Symbol _amount1sle=new __Symbol("AMOUNT1SLE");
/// <summary>
/// The AMOUNT2SLE constant.
/// </summary>
internal static readonly __Symbol _amount2sle=new __Symbol("AMOUNT2SLE");
/// <summary>
/// The AMOUNTGB constant.
/// </summary>
internal static readonly __Symbol _amountgb=new __Symbol("AMOUNTGB");
/// <summary>
/// The ACODE1SLE constant.
/// </summary>
internal static readonly __Symbol _acode1sle=new __Symbol("ACODE1SLE");
/// <summary>
/// The ACODE1DSLE constant.
/// </summary>
internal static readonly __Symbol _acode1dsle=new __Symbol("ACODE1DSLE");
/// <summary>
/// The ASKIP1CBX constant.
/// </summary>
internal static readonly __Symbol _askip1cbx=new __Symbol("ASKIP1CBX");
/// <summary>
/// The AEXCLUDE1CBX constant.
/// </summary>
internal static readonly __Symbol _aexclude1cbx=new __Symbol("AEXCLUDE1CBX");
/// <summary>
/// The ACODE2SLE constant.
/// </summary>
internal static readonly __Symbol _acode2sle=new __Symbol("ACODE2SLE");
/// <summary>
/// The ACODE2DSLE constant.
/// </summary>
internal static readonly __Symbol _acode2dsle=new __Symbol("ACODE2DSLE");
/// <summary>
/// The ASKIP2CBX constant.
/// </summary>
internal static readonly __Symbol _askip2cbx=new __Symbol("ASKIP2CBX");
/// <summary>
/// The AEXCLUDE2CBX constant.
/// </summary>
internal static readonly __Symbol _aexclude2cbx=new __Symbol("AEXCLUDE2CBX");
/// <summary>
/// The ACODE3SLE constant.
/// </summary>
internal static readonly __Symbol _acode3sle=new __Symbol("ACODE3SLE");
/// <summary>
/// The ACODE3DSLE constant.
/// </summary>
internal static readonly __Symbol _acode3dsle=new __Symbol("ACODE3DSLE");
/// <summary>
/// The ASKIP3CBX constant.
/// </summary>
internal static readonly __Symbol _askip3cbx=new __Symbol("ASKIP3CBX");
/// <summary>
/// The AEXCLUDE3CBX constant.
/// </summary>
internal static readonly __Symbol _aexclude3cbx=new __Symbol("AEXCLUDE3CBX");
/// <summary>
/// The ACCTGB constant.
/// </summary>
internal static readonly __Symbol _acctgb=new __Symbol("ACCTGB");
/// <summary>
/// The ASKIPFX constant.
/// </summary>
internal static readonly __Symbol _askipfx=new __Symbol("ASKIPFX");
/// <summary>
/// The AEXCLUDEFX constant.
/// </summary>
internal static readonly __Symbol _aexcludefx=new __Symbol("AEXCLUDEFX");
/// <summary>
/// The LETRCODESLE constant.
/// </summary>
internal static readonly __Symbol _letrcodesle=new __Symbol("LETRCODESLE");
/// <summary>
/// The LETRCODEDSLE constant.
/// </summary>
internal static readonly __Symbol _letrcodedsle=new __Symbol("LETRCODEDSLE");
/// <summary>
/// The LETRSKIPCBX constant.
/// </summary>
internal static readonly __Symbol _letrskipcbx=new __Symbol("LETRSKIPCBX");
/// <summary>
/// The LETREXCLCBX constant.
/// </summary>
internal static readonly __Symbol _letrexclcbx=new __Symbol("LETREXCLCBX");
/// <summary>
/// The LTRCODEGB constant.
/// </summary>
internal static readonly __Symbol _ltrcodegb=new __Symbol("LTRCODEGB");
/// <summary>
/// The LETREXCLUDEFX constant.
/// </summary>
internal static readonly __Symbol _letrexcludefx=new __Symbol("LETREXCLUDEFX");
/// <summary>
/// The LETRSKIPFX constant.
/// </summary>
internal static readonly __Symbol _letrskipfx=new __Symbol("LETRSKIPFX");
/// <summary>
/// The DATESKIPCBX constant.
/// </summary>
internal static readonly __Symbol _dateskipcbx=new __Symbol("DATESKIPCBX");
/// <summary>
/// The DATEEXCLUDECBX constant.
/// </summary>
internal static readonly __Symbol _dateexcludecbx=new __Symbol("DATEEXCLUDECBX");
/// <summary>
/// The DATESGB constant.
/// </summary>
internal static readonly __Symbol _datesgb=new __Symbol("DATESGB");
/// <summary>
/// The DATETOFX constant.
/// </summary>
internal static readonly __Symbol _datetofx=new __Symbol("DATETOFX");
/// <summary>
/// The AMTTOFX constant.
/// </summary>
internal static readonly __Symbol _amttofx=new __Symbol("AMTTOFX");
/// <summary>
/// The PGSKIP1CBX constant.
/// </summary>
internal static readonly __Symbol _pgskip1cbx=new __Symbol("PGSKIP1CBX");
/// <summary>
/// The PGEXCLUDE1CBX constant.
/// </summary>
internal static readonly __Symbol _pgexclude1cbx=new __Symbol("PGEXCLUDE1CBX");
/// <summary>
/// The PGSKIP2CBX constant.
/// </summary>
internal static readonly __Symbol _pgskip2cbx=new __Symbol("PGSKIP2CBX");
/// <summary>
/// The PGEXCLUDE2CBX constant.
/// </summary>
internal static readonly __Symbol _pgexclude2cbx=new __Symbol("PGEXCLUDE2CBX");
/// <summary>
/// The PGSKIP3CBX constant.
/// </summary>
internal static readonly __Symbol _pgskip3cbx=new __Symbol("PGSKIP3CBX");
/// <summary>
/// The PGEXCLUDE3CBX constant.
/// </summary>
internal static readonly __Symbol _pgexclude3cbx=new __Symbol("PGEXCLUDE3CBX");
/// <summary>
/// The PGSKIP4CBX constant.
/// </summary>
internal static readonly __Symbol _pgskip4cbx=new __Symbol("PGSKIP4CBX");
/// <summary>
/// The PGEXCLUDE4CBX constant.
/// </summary>
internal static readonly __Symbol _pgexclude4cbx=new __Symbol("PGEXCLUDE4CBX");
/// <summary>
/// The PGEXCLFX constant.
/// </summary>
internal static readonly __Symbol _pgexclfx=new __Symbol("PGEXCLFX");
/// <summary>
/// The PGSKIPFX constant.
/// </summary>
internal static readonly __Symbol _pgskipfx=new __Symbol("PGSKIPFX");
/// <summary>
/// The CAT1SLE constant.
/// </summary>
internal static readonly __Symbol _cat1sle=new __Symbol("CAT1SLE");
/// <summary>
/// The CAT1DSLE constant.
/// </summary>
internal static readonly __Symbol _cat1dsle=new __Symbol("CAT1DSLE");
/// <summary>
/// The CATSKIP1CBX constant.
/// </summary>
internal static readonly __Symbol _catskip1cbx=new __Symbol("CATSKIP1CBX");
/// <summary>
/// The CATEXCLUDE1CBX constant.
/// </summary>
internal static readonly __Symbol _catexclude1cbx=new __Symbol("CATEXCLUDE1CBX");
/// <summary>
/// The CAT2SLE constant.
/// </summary>
internal static readonly __Symbol _cat2sle=new __Symbol("CAT2SLE");
/// <summary>
/// The CAT2DSLE constant.
/// </summary>
internal static readonly __Symbol _cat2dsle=new __Symbol("CAT2DSLE");
/// <summary>
/// The CATSKIP2CBX constant.
/// </summary>
internal static readonly __Symbol _catskip2cbx=new __Symbol("CATSKIP2CBX");
/// <summary>
/// The CATEXCLUDE2CBX constant.
/// </summary>
internal static readonly __Symbol _catexclude2cbx=new __Symbol("CATEXCLUDE2CBX");
/// <summary>
/// The CAT3SLE constant.
/// </summary>
internal static readonly __Symbol _cat3sle=new __Symbol("CAT3SLE");
/// <summary>
/// The CAT3DSLE constant.
/// </summary>
internal static readonly __Symbol _cat3dsle=new __Symbol("CAT3DSLE");
/// <summary>
/// The CATSKIP3CBX constant.
/// </summary>
internal static readonly __Symbol _catskip3cbx=new __Symbol("CATSKIP3CBX");
/// <summary>
/// The CATEXCLUDE3CBX constant.
/// </summary>
internal static readonly __Symbol _catexclude3cbx=new __Symbol("CATEXCLUDE3CBX");
/// <summary>
/// The CAT4SLE constant.
/// </summary>
internal static readonly __Symbol _cat4sle=new __Symbol("CAT4SLE");
/// <summary>
/// The CAT4DSLE constant.
/// </summary>
internal static readonly __Symbol _cat4dsle=new __Symbol("CAT4DSLE");
/// <summary>
/// The CATSKIP4CBX constant.
/// </summary>
internal static readonly __Symbol _catskip4cbx=new __Symbol("CATSKIP4CBX");
/// <summary>
/// The CATEXCLUDE4CBX constant.
/// </summary>
internal static readonly __Symbol _catexclude4cbx=new __Symbol("CATEXCLUDE4CBX");
/// <summary>
/// The CATSKIPFX constant.
/// </summary>
internal static readonly __Symbol _catskipfx=new __Symbol("CATSKIPFX");
/// <summary>
/// The CATEXCLFX constant.
/// </summary>
internal static readonly __Symbol _catexclfx=new __Symbol("CATEXCLFX");
/// <summary>
/// The ENTRYDATEGB constant.
/// </summary>
internal static readonly __Symbol _entrydategb=new __Symbol("ENTRYDATEGB");
/// <summary>
/// The ENTRYTIME1SLE constant.
/// </summary>
internal static readonly __Symbol _entrytime1sle=new __Symbol("ENTRYTIME1SLE");
/// <summary>
/// The ENTRYTIME2SLE constant.
/// </summary>
internal static readonly __Symbol _entrytime2sle=new __Symbol("ENTRYTIME2SLE");
/// <summary>
/// The AT1FX constant.
/// </summary>
internal static readonly __Symbol _at1fx=new __Symbol("AT1FX");
/// <summary>
/// The AT2FX constant.
/// </summary>
internal static readonly __Symbol _at2fx=new __Symbol("AT2FX");
/// <summary>
/// The MAILDATEGB constant.
/// </summary>
internal static readonly __Symbol _maildategb=new __Symbol("MAILDATEGB");
/// <summary>
/// The MAILDATE1SLE constant.
/// </summary>
internal static readonly __Symbol _maildate1sle=new __Symbol("MAILDATE1SLE");
/// <summary>
/// The MAILDATE2SLE constant.
/// </summary>
internal static readonly __Symbol _maildate2sle=new __Symbol("MAILDATE2SLE");
/// <summary>
/// The MAILDATESKIPCBX constant.
/// </summary>
internal static readonly __Symbol _maildateskipcbx=new __Symbol("MAILDATESKIPCBX");
/// <summary>
/// The MAILDATEEXCLUDECBX constant.
/// </summary>
internal static readonly __Symbol _maildateexcludecbx=new __Symbol("MAILDATEEXCLUDECBX");
/// <summary>
/// The MAILDATETOFX constant.
/// </summary>
internal static readonly __Symbol _maildatetofx=new __Symbol("MAILDATETOFX");
/// <summary>
/// The MAILDATEFROMFX constant.
/// </summary>
internal static readonly __Symbol _maildatefromfx=new __Symbol("MAILDATEFROMFX");
/// <summary>
/// The LASTGLER constant.
/// </summary>
internal static readonly __Symbol _lastgler=new __Symbol("LASTGLER");
/// <summary>
/// The LAST1SLE constant.
/// </summary>
internal static readonly __Symbol _last1sle=new __Symbol("LAST1SLE");
/// <summary>
/// The LAST2SLE constant.
/// </summary>
internal static readonly __Symbol _last2sle=new __Symbol("LAST2SLE");
/// <summary>
/// The AVGMNSLE constant.
/// </summary>
internal static readonly __Symbol _avgmnsle=new __Symbol("AVGMNSLE");
/// <summary>
/// The AVGMNGLER constant.
/// </summary>
internal static readonly __Symbol _avgmngler=new __Symbol("AVGMNGLER");
/// <summary>
/// The AVGMN1SLE constant.
/// </summary>
internal static readonly __Symbol _avgmn1sle=new __Symbol("AVGMN1SLE");
/// <summary>
/// The AVGMN2SLE constant.
/// </summary>
internal static readonly __Symbol _avgmn2sle=new __Symbol("AVGMN2SLE");
/// <summary>
/// The HIGHGB constant.
/// </summary>
internal static readonly __Symbol _highgb=new __Symbol("HIGHGB");
/// <summary>
/// The PERIODGLER constant.
/// </summary>
internal static readonly __Symbol _periodgler=new __Symbol("PERIODGLER");
/// <summary>
/// The PERIOD1SLE constant.
/// </summary>
internal static readonly __Symbol _period1sle=new __Symbol("PERIOD1SLE");
/// <summary>
/// The PERIOD2SLE constant.
/// </summary>
internal static readonly __Symbol _period2sle=new __Symbol("PERIOD2SLE");
/// <summary>
/// The SEARCHGLER constant.
/// </summary>
internal static readonly __Symbol _searchgler=new __Symbol("SEARCHGLER");
/// <summary>
/// The SEARCH1SLE constant.
/// </summary>
internal static readonly __Symbol _search1sle=new __Symbol("SEARCH1SLE");
/// <summary>
/// The SEARCH2SLE constant.
/// </summary>
internal static readonly __Symbol _search2sle=new __Symbol("SEARCH2SLE");
/// <summary>
/// The SYSTEMGLER constant.
/// </summary>
internal static readonly __Symbol _systemgler=new __Symbol("SYSTEMGLER");
/// <summary>
/// The SYSTEM1SLE constant.
/// </summary>
internal static readonly __Symbol _system1sle=new __Symbol("SYSTEM1SLE");
/// <summary>
/// The SYSTEM2SLE constant.
/// </summary>
internal static readonly __Symbol _system2sle=new __Symbol("SYSTEM2SLE");
/// <summary>
/// The YEARGLER constant.
/// </summary>
internal static readonly __Symbol _yeargler=new __Symbol("YEARGLER");
/// <summary>
/// The ELECTIONGLER constant.
/// </summary>
internal static readonly __Symbol _electiongler=new __Symbol("ELECTIONGLER");
/// <summary>
/// The ELECTION1SLE constant.
/// </summary>
internal static readonly __Symbol _election1sle=new __Symbol("ELECTION1SLE");
/// <summary>
/// The ELECTION2SLE constant.
/// </summary>
internal static readonly __Symbol _election2sle=new __Symbol("ELECTION2SLE");
/// <summary>
/// The TOTALSGB constant.
/// </summary>
internal static readonly __Symbol _totalsgb=new __Symbol("TOTALSGB");
/// <summary>
/// The FDATEAFTERSLE constant.
/// </summary>
internal static readonly __Symbol _fdateaftersle=new __Symbol("FDATEAFTERSLE");
/// <summary>
/// The FDATEBEFORESLE constant.
/// </summary>
internal static readonly __Symbol _fdatebeforesle=new __Symbol("FDATEBEFORESLE");
/// <summary>
/// The FIRSTCODE1SLE constant.
/// </summary>
internal static readonly __Symbol _firstcode1sle=new __Symbol("FIRSTCODE1SLE");
/// <summary>
/// The FIRSTCODE1DSLE constant.
/// </summary>
internal static readonly __Symbol _firstcode1dsle=new __Symbol("FIRSTCODE1DSLE");
/// <summary>
/// The FIRSTCODE2SLE constant.
/// </summary>
internal static readonly __Symbol _firstcode2sle=new __Symbol("FIRSTCODE2SLE");
/// <summary>
/// The FIRSTCODE2DSLE constant.
/// </summary>
internal static readonly __Symbol _firstcode2dsle=new __Symbol("FIRSTCODE2DSLE");
/// <summary>
/// The LDATEAFTERSLE constant.
/// </summary>
internal static readonly __Symbol _ldateaftersle=new __Symbol("LDATEAFTERSLE");
/// <summary>
/// The LDATEBEFORESLE constant.
/// </summary>
internal static readonly __Symbol _ldatebeforesle=new __Symbol("LDATEBEFORESLE");
/// <summary>
/// The LASTCODE1SLE constant.
/// </summary>
internal static readonly __Symbol _lastcode1sle=new __Symbol("LASTCODE1SLE");
/// <summary>
/// The LASTCODE1DSLE constant.
/// </summary>
internal static readonly __Symbol _lastcode1dsle=new __Symbol("LASTCODE1DSLE");
/// <summary>
/// The LASTCODE2SLE constant.
/// </summary>
internal static readonly __Symbol _lastcode2sle=new __Symbol("LASTCODE2SLE");
/// <summary>
/// The LASTCODE2DSLE constant.
/// </summary>
internal static readonly __Symbol _lastcode2dsle=new __Symbol("LASTCODE2DSLE");
/// <summary>
/// The FORMGB constant.
/// </summary>
internal static readonly __Symbol _formgb=new __Symbol("FORMGB");
/// <summary>
/// The FIRSTGB constant.
/// </summary>
internal static readonly __Symbol _firstgb=new __Symbol("FIRSTGB");
/// <summary>
/// The LASTGB constant.
/// </summary>
internal static readonly __Symbol _lastgb=new __Symbol("LASTGB");
/// <summary>
/// The AMT1GLER constant.
/// </summary>
internal static readonly __Symbol _amt1gler=new __Symbol("AMT1GLER");
/// <summary>
/// The AMT1ASLE constant.
/// </summary>
internal static readonly __Symbol _amt1asle=new __Symbol("AMT1ASLE");
/// <summary>
/// The AMT1BSLE constant.
/// </summary>
internal static readonly __Symbol _amt1bsle=new __Symbol("AMT1BSLE");
/// <summary>
/// The AMT2GLER constant.
/// </summary>
internal static readonly __Symbol _amt2gler=new __Symbol("AMT2GLER");
/// <summary>
/// The AMT2ASLE constant.
/// </summary>
internal static readonly __Symbol _amt2asle=new __Symbol("AMT2ASLE");
/// <summary>
/// The AMT2BSLE constant.
/// </summary>
internal static readonly __Symbol _amt2bsle=new __Symbol("AMT2BSLE");
/// <summary>
/// The RELATEDCBX constant.
/// </summary>
internal static readonly __Symbol _relatedcbx=new __Symbol("RELATEDCBX");
/// <summary>
/// The PERIODAGGRGB constant.
/// </summary>
internal static readonly __Symbol _periodaggrgb=new __Symbol("PERIODAGGRGB");
/// <summary>
/// The PERIODTOFX constant.
/// </summary>
internal static readonly __Symbol _periodtofx=new __Symbol("PERIODTOFX");
/// <summary>
/// The SEARCHTOFX constant.
/// </summary>
internal static readonly __Symbol _searchtofx=new __Symbol("SEARCHTOFX");
/// <summary>
/// The SYSTEMTOFX constant.
/// </summary>
internal static readonly __Symbol _systemtofx=new __Symbol("SYSTEMTOFX");
/// <summary>
/// The LASTTOFX constant.
/// </summary>
internal static readonly __Symbol _lasttofx=new __Symbol("LASTTOFX");
/// <summary>
/// The AVGMNTOFX constant.
/// </summary>
internal static readonly __Symbol _avgmntofx=new __Symbol("AVGMNTOFX");
/// <summary>
/// The POLITICALCBX constant.
/// </summary>
internal static readonly __Symbol _politicalcbx=new __Symbol("POLITICALCBX");
/// <summary>
/// The PCCBX constant.
/// </summary>
internal static readonly __Symbol _pccbx=new __Symbol("PCCBX");
/// <summary>
/// The TICBX constant.
/// </summary>
internal static readonly __Symbol _ticbx=new __Symbol("TICBX");
/// <summary>
/// The MRCBX constant.
/// </summary>
internal static readonly __Symbol _mrcbx=new __Symbol("MRCBX");
/// <summary>
/// The RACBX constant.
/// </summary>
internal static readonly __Symbol _racbx=new __Symbol("RACBX");
/// <summary>
/// The RDCBX constant.
/// </summary>
internal static readonly __Symbol _rdcbx=new __Symbol("RDCBX");
/// <summary>
/// The EACBX constant.
/// </summary>
internal static readonly __Symbol _eacbx=new __Symbol("EACBX");
/// <summary>
/// The PLCBX constant.
/// </summary>
internal static readonly __Symbol _plcbx=new __Symbol("PLCBX");
/// <summary>
/// The LOCBX constant.
/// </summary>
internal static readonly __Symbol _locbx=new __Symbol("LOCBX");
/// <summary>
/// The FLCBX constant.
/// </summary>
internal static readonly __Symbol _flcbx=new __Symbol("FLCBX");
/// <summary>
/// The IKCBX constant.
/// </summary>
internal static readonly __Symbol _ikcbx=new __Symbol("IKCBX");
/// <summary>
/// The X3CBX constant.
/// </summary>
internal static readonly __Symbol _x3cbx=new __Symbol("X3CBX");
/// <summary>
/// The TKCBX constant.
/// </summary>
internal static readonly __Symbol _tkcbx=new __Symbol("TKCBX");
/// <summary>
/// The DBCBX constant.
/// </summary>
internal static readonly __Symbol _dbcbx=new __Symbol("DBCBX");
/// <summary>
/// The RFCBX constant.
/// </summary>
internal static readonly __Symbol _rfcbx=new __Symbol("RFCBX");
/// <summary>
/// The INCBX constant.
/// </summary>
internal static readonly __Symbol _incbx=new __Symbol("INCBX");
/// <summary>
/// The PSCBX constant.
/// </summary>
internal static readonly __Symbol _pscbx=new __Symbol("PSCBX");
/// <summary>
/// The OTCBX constant.
/// </summary>
internal static readonly __Symbol _otcbx=new __Symbol("OTCBX");
/// <summary>
/// The TYPESKIPCBX constant.
/// </summary>
internal static readonly __Symbol _typeskipcbx=new __Symbol("TYPESKIPCBX");
/// <summary>
/// The CCARDCBX constant.
/// </summary>
internal static readonly __Symbol _ccardcbx=new __Symbol("CCARDCBX");
/// <summary>
/// The FORMSKIPCBX constant.
/// </summary>
internal static readonly __Symbol _formskipcbx=new __Symbol("FORMSKIPCBX");
/// <summary>
/// The HIGHESTFX constant.
/// </summary>
internal static readonly __Symbol _highestfx=new __Symbol("HIGHESTFX");
/// <summary>
/// The SYSTEMFX constant.
/// </summary>
internal static readonly __Symbol _systemfx=new __Symbol("SYSTEMFX");
/// <summary>
/// The SEARCHFX constant.
/// </summary>
internal static readonly __Symbol _searchfx=new __Symbol("SEARCHFX");
/// <summary>
/// The TO2AFX constant.
/// </summary>
internal static readonly __Symbol _to2afx=new __Symbol("TO2AFX");
/// <summary>
/// The TO1AFX constant.
/// </summary>
internal static readonly __Symbol _to1afx=new __Symbol("TO1AFX");
/// <summary>
/// The TO2BFX constant.
/// </summary>
internal static readonly __Symbol _to2bfx=new __Symbol("TO2BFX");
/// <summary>
/// The TO1BFX constant.
/// </summary>
internal static readonly __Symbol _to1bfx=new __Symbol("TO1BFX");
/// <summary>
/// The YEARTOFX constant.
/// </summary>
internal static readonly __Symbol _yeartofx=new __Symbol("YEARTOFX");
/// <summary>
/// The ELECTIONTOFX constant.
/// </summary>
internal static readonly __Symbol _electiontofx=new __Symbol("ELECTIONTOFX");
/// <summary>
/// The ELECTIONFX constant.
/// </summary>
internal static readonly __Symbol _electionfx=new __Symbol("ELECTIONFX");
/// <summary>
/// The LASTBEFOREFX constant.
/// </summary>
internal static readonly __Symbol _lastbeforefx=new __Symbol("LASTBEFOREFX");
/// <summary>
/// The LASTAFTERFX constant.
/// </summary>
internal static readonly __Symbol _lastafterfx=new __Symbol("LASTAFTERFX");
/// <summary>
/// The FIRSTAFTERFX constant.
/// </summary>
internal static readonly __Symbol _firstafterfx=new __Symbol("FIRSTAFTERFX");
/// <summary>
/// The FIRSTBEFOREFX constant.
/// </summary>
internal static readonly __Symbol _firstbeforefx=new __Symbol("FIRSTBEFOREFX");
/// <summary>
/// The FIRSTCODEFX constant.
/// </summary>
internal static readonly __Symbol _firstcodefx=new __Symbol("FIRSTCODEFX");
/// <summary>
/// The FIRSTDESCFX constant.
/// </summary>
internal static readonly __Symbol _firstdescfx=new __Symbol("FIRSTDESCFX");
/// <summary>
/// The LASTDESCFX constant.
/// </summary>
internal static readonly __Symbol _lastdescfx=new __Symbol("LASTDESCFX");
/// <summary>
/// The LASTCODEFX constant.
/// </summary>
internal static readonly __Symbol _lastcodefx=new __Symbol("LASTCODEFX");
/// <summary>
/// The EVENT1SLE constant.
/// </summary>
internal static readonly __Symbol _event1sle=new __Symbol("EVENT1SLE");
/// <summary>
/// The EVENT1DSLE constant.
/// </summary>
internal static readonly __Symbol _event1dsle=new __Symbol("EVENT1DSLE");
/// <summary>
/// The EVENTSKIP1CBX constant.
/// </summary>
internal static readonly __Symbol _eventskip1cbx=new __Symbol("EVENTSKIP1CBX");
/// <summary>
/// The EVENTEXCLUDE1CBX constant.
/// </summary>
internal static readonly __Symbol _eventexclude1cbx=new __Symbol("EVENTEXCLUDE1CBX");
/// <summary>
/// The EVENT2SLE constant.
/// </summary>
internal static readonly __Symbol _event2sle=new __Symbol("EVENT2SLE");
/// <summary>
/// The EVENT2DSLE constant.
/// </summary>
internal static readonly __Symbol _event2dsle=new __Symbol("EVENT2DSLE");
/// <summary>
/// The EVENTSKIP2CBX constant.
/// </summary>
internal static readonly __Symbol _eventskip2cbx=new __Symbol("EVENTSKIP2CBX");
/// <summary>
/// The EVENTEXCLUDE2CBX constant.
/// </summary>
internal static readonly __Symbol _eventexclude2cbx=new __Symbol("EVENTEXCLUDE2CBX");
/// <summary>
/// The EVENT3SLE constant.
/// </summary>
internal static readonly __Symbol _event3sle=new __Symbol("EVENT3SLE");
/// <summary>
/// The EVENT3DSLE constant.
/// </summary>
internal static readonly __Symbol _event3dsle=new __Symbol("EVENT3DSLE");
/// <summary>
/// The EVENTSKIP3CBX constant.
/// </summary>
internal static readonly __Symbol _eventskip3cbx=new __Symbol("EVENTSKIP3CBX");
/// <summary>
/// The EVENTEXCLUDE3CBX constant.
/// </summary>
internal static readonly __Symbol _eventexclude3cbx=new __Symbol("EVENTEXCLUDE3CBX");
/// <summary>
/// The EVENTSKIPFX constant.
/// </summary>
internal static readonly __Symbol _eventskipfx=new __Symbol("EVENTSKIPFX");
/// <summary>
/// The EVENTEXCLUDEFX constant.
/// </summary>
internal static readonly __Symbol _eventexcludefx=new __Symbol("EVENTEXCLUDEFX");
/// <summary>
/// The EVENTGB constant.
/// </summary>
internal static readonly __Symbol _eventgb=new __Symbol("EVENTGB");
/// <summary>
/// The LDATESLE constant.
/// </summary>
internal static readonly __Symbol _ldatesle=new __Symbol("LDATESLE");
/// <summary>
/// The FDATESLE constant.
/// </summary>
internal static readonly __Symbol _fdatesle=new __Symbol("FDATESLE");
/// <summary>
/// The FIRSTLASTGB constant.
/// </summary>
internal static readonly __Symbol _firstlastgb=new __Symbol("FIRSTLASTGB");
/// <summary>
/// The CANDIDATECBX constant.
/// </summary>
internal static readonly __Symbol _candidatecbx=new __Symbol("CANDIDATECBX");
/// <summary>
/// The SEARCHGB constant.
/// </summary>
internal static readonly __Symbol _searchgb=new __Symbol("SEARCHGB");
/// <summary>
/// The SYSTEMGB constant.
/// </summary>
internal static readonly __Symbol _systemgb=new __Symbol("SYSTEMGB");
/// <summary>
/// The PDCBX constant.
/// </summary>
internal static readonly __Symbol _pdcbx=new __Symbol("PDCBX");
/// <summary>
/// The TOCBX constant.
/// </summary>
internal static readonly __Symbol _tocbx=new __Symbol("TOCBX");
/// <summary>
/// The MDCBX constant.
/// </summary>
internal static readonly __Symbol _mdcbx=new __Symbol("MDCBX");
/// <summary>
/// The RCCBX constant.
/// </summary>
internal static readonly __Symbol _rccbx=new __Symbol("RCCBX");
/// <summary>
/// The CCCBX constant.
/// </summary>
internal static readonly __Symbol _cccbx=new __Symbol("CCCBX");
/// <summary>
/// The CPCBX constant.
/// </summary>
internal static readonly __Symbol _cpcbx=new __Symbol("CPCBX");
/// <summary>
/// The M_CBX constant.
/// </summary>
internal static readonly __Symbol _m_cbx=new __Symbol("M_CBX");
/// <summary>
/// The FIXEDTEXT5 constant.
/// </summary>
internal static readonly __Symbol _fixedtext5=new __Symbol("FIXEDTEXT5");
/// <summary>
/// The FIXEDTEXT6 constant.
/// </summary>
internal static readonly __Symbol _fixedtext6=new __Symbol("FIXEDTEXT6");
/// <summary>
/// The CODE8SLE constant.
/// </summary>
internal static readonly __Symbol _code8sle=new __Symbol("CODE8SLE");
/// <summary>
/// The CODE8DSLE constant.
/// </summary>
internal static readonly __Symbol _code8dsle=new __Symbol("CODE8DSLE");
/// <summary>
/// The SKIP8CBX constant.
/// </summary>
internal static readonly __Symbol _skip8cbx=new __Symbol("SKIP8CBX");
/// <summary>
/// The EXCLUDE8CBX constant.
/// </summary>
internal static readonly __Symbol _exclude8cbx=new __Symbol("EXCLUDE8CBX");
/// <summary>
/// The CODE9SLE constant.
/// </summary>
internal static readonly __Symbol _code9sle=new __Symbol("CODE9SLE");
/// <summary>
/// The CODE9DSLE constant.
/// </summary>
internal static readonly __Symbol _code9dsle=new __Symbol("CODE9DSLE");
/// <summary>
/// The SKIP9CBX constant.
/// </summary>
internal static readonly __Symbol _skip9cbx=new __Symbol("SKIP9CBX");
/// <summary>
/// The EXCLUDE9CBX constant.
/// </summary>
internal static readonly __Symbol _exclude9cbx=new __Symbol("EXCLUDE9CBX");
/// <summary>
/// The CODE10SLE constant.
/// </summary>
internal static readonly __Symbol _code10sle=new __Symbol("CODE10SLE");
/// <summary>
/// The CODE10DSLE constant.
/// </summary>
internal static readonly __Symbol _code10dsle=new __Symbol("CODE10DSLE");
/// <summary>
/// The SKIP10CBX constant.
/// </summary>
internal static readonly __Symbol _skip10cbx=new __Symbol("SKIP10CBX");
/// <summary>
/// The EXCLUDE10CBX constant.
/// </summary>
internal static readonly __Symbol _exclude10cbx=new __Symbol("EXCLUDE10CBX");
/// <summary>
/// The CODE11SLE constant.
/// </summary>
internal static readonly __Symbol _code11sle=new __Symbol("CODE11SLE");
/// <summary>
/// The CODE11DSLE constant.
/// </summary>
internal static readonly __Symbol _code11dsle=new __Symbol("CODE11DSLE");
/// <summary>
/// The SKIP11CBX constant.
/// </summary>
internal static readonly __Symbol _skip11cbx=new __Symbol("SKIP11CBX");
/// <summary>
/// The EXCLUDE11CBX constant.
/// </summary>
internal static readonly __Symbol _exclude11cbx=new __Symbol("EXCLUDE11CBX");
/// <summary>
/// The CODE12SLE constant.
/// </summary>
internal static readonly __Symbol _code12sle=new __Symbol("CODE12SLE");
/// <summary>
/// The CODE12DSLE constant.
/// </summary>
internal static readonly __Symbol _code12dsle=new __Symbol("CODE12DSLE");
/// <summary>
/// The SKIP12CBX constant.
/// </summary>
internal static readonly __Symbol _skip12cbx=new __Symbol("SKIP12CBX");
/// <summary>
/// The EXCLUDE12CBX constant.
/// </summary>
internal static readonly __Symbol _exclude12cbx=new __Symbol("EXCLUDE12CBX");
/// <summary>
/// The ALLRECEIPTCBX constant.
/// </summary>
internal static readonly __Symbol _allreceiptcbx=new __Symbol("ALLRECEIPTCBX");
/// <summary>
/// The ALLDISBCBX constant.
/// </summary>
internal static readonly __Symbol _alldisbcbx=new __Symbol("ALLDISBCBX");
/// <summary>
/// The CODEGRIDGB constant.
/// </summary>
internal static readonly __Symbol _codegridgb=new __Symbol("CODEGRIDGB");
/// <summary>
/// The DATEFROMFX constant.
/// </summary>
internal static readonly __Symbol _datefromfx=new __Symbol("DATEFROMFX");
/// <summary>
/// The QUANTITYGB constant.
/// </summary>
internal static readonly __Symbol _quantitygb=new __Symbol("QUANTITYGB");
/// <summary>
/// The EMPLOYERGB constant.
/// </summary>
internal static readonly __Symbol _employergb=new __Symbol("EMPLOYERGB");
/// <summary>
/// The OCCU1SLE constant.
/// </summary>
internal static readonly __Symbol _occu1sle=new __Symbol("OCCU1SLE");
/// <summary>
/// The OCCU1DSLE constant.
/// </summary>
internal static readonly __Symbol _occu1dsle=new __Symbol("OCCU1DSLE");
/// <summary>
/// The OCCU2SLE constant.
/// </summary>
internal static readonly __Symbol _occu2sle=new __Symbol("OCCU2SLE");
/// <summary>
/// The OCCU2DSLE constant.
/// </summary>
internal static readonly __Symbol _occu2dsle=new __Symbol("OCCU2DSLE");
/// <summary>
/// The OCCU3SLE constant.
/// </summary>
internal static readonly __Symbol _occu3sle=new __Symbol("OCCU3SLE");
/// <summary>
/// The OCCU3DSLE constant.
/// </summary>
internal static readonly __Symbol _occu3dsle=new __Symbol("OCCU3DSLE");
/// <summary>
/// The OCCU4SLE constant.
/// </summary>
internal static readonly __Symbol _occu4sle=new __Symbol("OCCU4SLE");
/// <summary>
/// The OCCU4DSLE constant.
/// </summary>
internal static readonly __Symbol _occu4dsle=new __Symbol("OCCU4DSLE");
/// <summary>
/// The OCCEXCLUDECBX constant.
/// </summary>
internal static readonly __Symbol _occexcludecbx=new __Symbol("OCCEXCLUDECBX");
/// <summary>
/// The OCCMISSINGCODECBX constant.
/// </summary>
internal static readonly __Symbol _occmissingcodecbx=new __Symbol("OCCMISSINGCODECBX");
/// <summary>
/// The OCCGB constant.
/// </summary>
internal static readonly __Symbol _occgb=new __Symbol("OCCGB");
/// <summary>
/// The ZIP1SLE constant.
/// </summary>
internal static readonly __Symbol _zip1sle=new __Symbol("ZIP1SLE");
/// <summary>
/// The ZIP2SLE constant.
/// </summary>
internal static readonly __Symbol _zip2sle=new __Symbol("ZIP2SLE");
/// <summary>
/// The ZIPTOFX constant.
/// </summary>
internal static readonly __Symbol _ziptofx=new __Symbol("ZIPTOFX");
/// <summary>
/// The ZIPGB constant.
/// </summary>
internal static readonly __Symbol _zipgb=new __Symbol("ZIPGB");
/// <summary>
/// The AGETOFX constant.
/// </summary>
internal static readonly __Symbol _agetofx=new __Symbol("AGETOFX");
/// <summary>
/// The AGEGB constant.
/// </summary>
internal static readonly __Symbol _agegb=new __Symbol("AGEGB");
/// <summary>
/// The DOBTOFX constant.
/// </summary>
internal static readonly __Symbol _dobtofx=new __Symbol("DOBTOFX");
/// <summary>
/// The ACTIVECODESCBX constant.
/// </summary>
internal static readonly __Symbol _activecodescbx=new __Symbol("ACTIVECODESCBX");
/// <summary>
/// The TIMESTAMPCBX constant.
/// </summary>
internal static readonly __Symbol _timestampcbx=new __Symbol("TIMESTAMPCBX");
/// <summary>
/// The ACTIVEDATE1SLE constant.
/// </summary>
internal static readonly __Symbol _activedate1sle=new __Symbol("ACTIVEDATE1SLE");
/// <summary>
/// The ACTIVEDATE2SLE constant.
/// </summary>
internal static readonly __Symbol _activedate2sle=new __Symbol("ACTIVEDATE2SLE");
/// <summary>
/// The ACTIVITYGB constant.
/// </summary>
internal static readonly __Symbol _activitygb=new __Symbol("ACTIVITYGB");
/// <summary>
/// The ACTIVITYFROMFX constant.
/// </summary>
internal static readonly __Symbol _activityfromfx=new __Symbol("ACTIVITYFROMFX");
/// <summary>
/// The ACTIVITYTOFX constant.
/// </summary>
internal static readonly __Symbol _activitytofx=new __Symbol("ACTIVITYTOFX");
/// <summary>
/// The SEXGB constant.
/// </summary>
internal static readonly __Symbol _sexgb=new __Symbol("SEXGB");
/// <summary>
/// The SEXSLE constant.
/// </summary>
internal static readonly __Symbol _sexsle=new __Symbol("SEXSLE");
/// <summary>
/// The SEXEXCLUDECBX constant.
/// </summary>
internal static readonly __Symbol _sexexcludecbx=new __Symbol("SEXEXCLUDECBX");
/// <summary>
/// The COMMITTEEGB constant.
/// </summary>
internal static readonly __Symbol _committeegb=new __Symbol("COMMITTEEGB");
/// <summary>
/// The SUPPORTGB constant.
/// </summary>
internal static readonly __Symbol _supportgb=new __Symbol("SUPPORTGB");
/// <summary>
/// The CONTACTINCLUDECBX constant.
/// </summary>
internal static readonly __Symbol _contactincludecbx=new __Symbol("CONTACTINCLUDECBX");
/// <summary>
/// The CONTACTEXCLUDECBX constant.
/// </summary>
internal static readonly __Symbol _contactexcludecbx=new __Symbol("CONTACTEXCLUDECBX");
/// <summary>
/// The LISTINCLUDECBX constant.
/// </summary>
internal static readonly __Symbol _listincludecbx=new __Symbol("LISTINCLUDECBX");
/// <summary>
/// The LISTEXCLUDECBX constant.
/// </summary>
internal static readonly __Symbol _listexcludecbx=new __Symbol("LISTEXCLUDECBX");
/// <summary>
/// The ITEMINCLUDECBX constant.
/// </summary>
internal static readonly __Symbol _itemincludecbx=new __Symbol("ITEMINCLUDECBX");
/// <summary>
/// The ITEMEXCLUDECBX constant.
/// </summary>
internal static readonly __Symbol _itemexcludecbx=new __Symbol("ITEMEXCLUDECBX");
/// <summary>
/// The CANDIDATEGB constant.
/// </summary>
internal static readonly __Symbol _candidategb=new __Symbol("CANDIDATEGB");
/// <summary>
/// The STATESMLE constant.
/// </summary>
internal static readonly __Symbol _statesmle=new __Symbol("STATESMLE");
/// <summary>
/// The CITYMLE constant.
/// </summary>
internal static readonly __Symbol _citymle=new __Symbol("CITYMLE");
/// <summary>
/// The CITYEXCLUDECBX constant.
/// </summary>
internal static readonly __Symbol _cityexcludecbx=new __Symbol("CITYEXCLUDECBX");
/// <summary>
/// The CITYGB constant.
/// </summary>
internal static readonly __Symbol _citygb=new __Symbol("CITYGB");
/// <summary>
/// The MONTH1FX constant.
/// </summary>
internal static readonly __Symbol _month1fx=new __Symbol("MONTH1FX");
/// <summary>
/// The MONTH2FX constant.
/// </summary>
internal static readonly __Symbol _month2fx=new __Symbol("MONTH2FX");
/// <summary>
/// The DOBGB constant.
/// </summary>
internal static readonly __Symbol _dobgb=new __Symbol("DOBGB");
/// <summary>
/// The COUNTY6DSLE constant.
/// </summary>
internal static readonly __Symbol _county6dsle=new __Symbol("COUNTY6DSLE");
/// <summary>
/// The COUNTY7DSLE constant.
/// </summary>
internal static readonly __Symbol _county7dsle=new __Symbol("COUNTY7DSLE");
/// <summary>
/// The COUNTY8DSLE constant.
/// </summary>
internal static readonly __Symbol _county8dsle=new __Symbol("COUNTY8DSLE");
/// <summary>
/// The CNTYGRPSLE constant.
/// </summary>
internal static readonly __Symbol _cntygrpsle=new __Symbol("CNTYGRPSLE");
/// <summary>
/// The CNTYGRPEXCLUDECBX constant.
/// </summary>
internal static readonly __Symbol _cntygrpexcludecbx=new __Symbol("CNTYGRPEXCLUDECBX");
/// <summary>
/// The CNTYGRPGB constant.
/// </summary>
internal static readonly __Symbol _cntygrpgb=new __Symbol("CNTYGRPGB");
/// <summary>
/// The RANKGLER constant.
/// </summary>
internal static readonly __Symbol _rankgler=new __Symbol("RANKGLER");
/// <summary>
/// The RANK1SLE constant.
/// </summary>
internal static readonly __Symbol _rank1sle=new __Symbol("RANK1SLE");
/// <summary>
/// The RANK2SLE constant.
/// </summary>
internal static readonly __Symbol _rank2sle=new __Symbol("RANK2SLE");
/// <summary>
/// The ARPGLER constant.
/// </summary>
internal static readonly __Symbol _arpgler=new __Symbol("ARPGLER");
/// <summary>
/// The ARP1SLE constant.
/// </summary>
internal static readonly __Symbol _arp1sle=new __Symbol("ARP1SLE");
/// <summary>
/// The ARP2SLE constant.
/// </summary>
internal static readonly __Symbol _arp2sle=new __Symbol("ARP2SLE");
/// <summary>
/// The ARPRANKGLER constant.
/// </summary>
internal static readonly __Symbol _arprankgler=new __Symbol("ARPRANKGLER");
/// <summary>
/// The ARPRANK1SLE constant.
/// </summary>
internal static readonly __Symbol _arprank1sle=new __Symbol("ARPRANK1SLE");
/// <summary>
/// The ARPRANK2SLE constant.
/// </summary>
internal static readonly __Symbol _arprank2sle=new __Symbol("ARPRANK2SLE");
/// <summary>
/// The TARGETINGGB constant.
/// </summary>
internal static readonly __Symbol _targetinggb=new __Symbol("TARGETINGGB");
/// <summary>
/// The DISTRICTSGB constant.
/// </summary>
internal static readonly __Symbol _districtsgb=new __Symbol("DISTRICTSGB");
/// <summary>
/// The CAPTAINSLE constant.
/// </summary>
internal static readonly __Symbol _captainsle=new __Symbol("CAPTAINSLE");
/// <summary>
/// The CAPTAINGB constant.
/// </summary>
internal static readonly __Symbol _captaingb=new __Symbol("CAPTAINGB");
/// <summary>
/// The TRACTSLE constant.
/// </summary>
internal static readonly __Symbol _tractsle=new __Symbol("TRACTSLE");
/// <summary>
/// The BLOCKMLE constant.
/// </summary>
internal static readonly __Symbol _blockmle=new __Symbol("BLOCKMLE");
/// <summary>
/// The CENSUSEXCLUDECBX constant.
/// </summary>
internal static readonly __Symbol _censusexcludecbx=new __Symbol("CENSUSEXCLUDECBX");
/// <summary>
/// The CENSUSGB constant.
/// </summary>
internal static readonly __Symbol _censusgb=new __Symbol("CENSUSGB");
/// <summary>
/// The COUNTYMUNTWPGB constant.
/// </summary>
internal static readonly __Symbol _countymuntwpgb=new __Symbol("COUNTYMUNTWPGB");
/// <summary>
/// The HOUSENUMSLE constant.
/// </summary>
internal static readonly __Symbol _housenumsle=new __Symbol("HOUSENUMSLE");
/// <summary>
/// The PREDIRSLE constant.
/// </summary>
internal static readonly __Symbol _predirsle=new __Symbol("PREDIRSLE");
/// <summary>
/// The STRTYPESLE constant.
/// </summary>
internal static readonly __Symbol _strtypesle=new __Symbol("STRTYPESLE");
/// <summary>
/// The POSTDIRSLE constant.
/// </summary>
internal static readonly __Symbol _postdirsle=new __Symbol("POSTDIRSLE");
/// <summary>
/// The ADDRESSGB constant.
/// </summary>
internal static readonly __Symbol _addressgb=new __Symbol("ADDRESSGB");
/// <summary>
/// The STREETLISTMLE constant.
/// </summary>
internal static readonly __Symbol _streetlistmle=new __Symbol("STREETLISTMLE");
/// <summary>
/// The STREETEXCLUDECBX constant.
/// </summary>
internal static readonly __Symbol _streetexcludecbx=new __Symbol("STREETEXCLUDECBX");
/// <summary>
/// The STREETLISTGB constant.
/// </summary>
internal static readonly __Symbol _streetlistgb=new __Symbol("STREETLISTGB");
/// <summary>
/// The RANKFX constant.
/// </summary>
internal static readonly __Symbol _rankfx=new __Symbol("RANKFX");
/// <summary>
/// The RANKTOFX constant.
/// </summary>
internal static readonly __Symbol _ranktofx=new __Symbol("RANKTOFX");
/// <summary>
/// The ARPFX constant.
/// </summary>
internal static readonly __Symbol _arpfx=new __Symbol("ARPFX");
/// <summary>
/// The ARPTOFX constant.
/// </summary>
internal static readonly __Symbol _arptofx=new __Symbol("ARPTOFX");
/// <summary>
/// The ARPRANKFX constant.
/// </summary>
internal static readonly __Symbol _arprankfx=new __Symbol("ARPRANKFX");
/// <summary>
/// The ARPRANKTOFX constant.
/// </summary>
internal static readonly __Symbol _arpranktofx=new __Symbol("ARPRANKTOFX");
/// <summary>
/// The CATFX constant.
/// </summary>
internal static readonly __Symbol _catfx=new __Symbol("CATFX");
/// <summary>
/// The HOUSEFX constant.
/// </summary>
internal static readonly __Symbol _housefx=new __Symbol("HOUSEFX");
/// <summary>
/// The SENATEFX constant.
/// </summary>
internal static readonly __Symbol _senatefx=new __Symbol("SENATEFX");
/// <summary>
/// The CONGFX constant.
/// </summary>
internal static readonly __Symbol _congfx=new __Symbol("CONGFX");
/// <summary>
/// The WARDFX constant.
/// </summary>
internal static readonly __Symbol _wardfx=new __Symbol("WARDFX");
/// <summary>
/// The MUNTTWPFX constant.
/// </summary>
internal static readonly __Symbol _munttwpfx=new __Symbol("MUNTTWPFX");
/// <summary>
/// The COUNTYCODEFX constant.
/// </summary>
internal static readonly __Symbol _countycodefx=new __Symbol("COUNTYCODEFX");
/// <summary>
/// The PRECINCTFX constant.
/// </summary>
internal static readonly __Symbol _precinctfx=new __Symbol("PRECINCTFX");
/// <summary>
/// The HOUSENUMFX constant.
/// </summary>
internal static readonly __Symbol _housenumfx=new __Symbol("HOUSENUMFX");
/// <summary>
/// The DIRFX constant.
/// </summary>
internal static readonly __Symbol _dirfx=new __Symbol("DIRFX");
/// <summary>
/// The STREETFX constant.
/// </summary>
internal static readonly __Symbol _streetfx=new __Symbol("STREETFX");
/// <summary>
/// The STRTYPEFX constant.
/// </summary>
internal static readonly __Symbol _strtypefx=new __Symbol("STRTYPEFX");
/// <summary>
/// The POSTDIRFX constant.
/// </summary>
internal static readonly __Symbol _postdirfx=new __Symbol("POSTDIRFX");
/// <summary>
/// The STREETLISTFX constant.
/// </summary>
internal static readonly __Symbol _streetlistfx=new __Symbol("STREETLISTFX");
/// <summary>
/// The CLIENT1SLE constant.
/// </summary>
internal static readonly __Symbol _client1sle=new __Symbol("CLIENT1SLE");
/// <summary>
/// The CLIENT2SLE constant.
/// </summary>
internal static readonly __Symbol _client2sle=new __Symbol("CLIENT2SLE");
/// <summary>
/// The STARTFX constant.
/// </summary>
internal static readonly __Symbol _startfx=new __Symbol("STARTFX");
/// <summary>
/// The FINISHFX constant.
/// </summary>
internal static readonly __Symbol _finishfx=new __Symbol("FINISHFX");
/// <summary>
/// The STARTFINISHGB constant.
/// </summary>
internal static readonly __Symbol _startfinishgb=new __Symbol("STARTFINISHGB");
/// <summary>
/// The MEMBERDATE1SLE constant.
/// </summary>
internal static readonly __Symbol _memberdate1sle=new __Symbol("MEMBERDATE1SLE");
/// <summary>
/// The MEMBERDATE2SLE constant.
/// </summary>
internal static readonly __Symbol _memberdate2sle=new __Symbol("MEMBERDATE2SLE");
/// <summary>
/// The MEMBERDATE3SLE constant.
/// </summary>
internal static readonly __Symbol _memberdate3sle=new __Symbol("MEMBERDATE3SLE");
/// <summary>
/// The MEMBERDATE4SLE constant.
/// </summary>
internal static readonly __Symbol _memberdate4sle=new __Symbol("MEMBERDATE4SLE");
/// <summary>
/// The MEMBERGB constant.
/// </summary>
internal static readonly __Symbol _membergb=new __Symbol("MEMBERGB");
/// <summary>
/// The FILENUMFROMFX constant.
/// </summary>
internal static readonly __Symbol _filenumfromfx=new __Symbol("FILENUMFROMFX");
/// <summary>
/// The FILENUMTOFX constant.
/// </summary>
internal static readonly __Symbol _filenumtofx=new __Symbol("FILENUMTOFX");
/// <summary>
/// The FILENUMEXCLCBX constant.
/// </summary>
internal static readonly __Symbol _filenumexclcbx=new __Symbol("FILENUMEXCLCBX");
/// <summary>
/// The FILENUMGB constant.
/// </summary>
internal static readonly __Symbol _filenumgb=new __Symbol("FILENUMGB");
/// <summary>
/// The ENTRYDATEEXCLCBX constant.
/// </summary>
internal static readonly __Symbol _entrydateexclcbx=new __Symbol("ENTRYDATEEXCLCBX");
/// <summary>
/// The ENTRYTOFX constant.
/// </summary>
internal static readonly __Symbol _entrytofx=new __Symbol("ENTRYTOFX");
/// <summary>
/// The ENTRYFROMFX constant.
/// </summary>
internal static readonly __Symbol _entryfromfx=new __Symbol("ENTRYFROMFX");
/// <summary>
/// The NMEXCLUDECBX constant.
/// </summary>
internal static readonly __Symbol _nmexcludecbx=new __Symbol("NMEXCLUDECBX");
/// <summary>
/// The NOMAIL1DSLE constant.
/// </summary>
internal static readonly __Symbol _nomail1dsle=new __Symbol("NOMAIL1DSLE");
/// <summary>
/// The NOMAIL2DSLE constant.
/// </summary>
internal static readonly __Symbol _nomail2dsle=new __Symbol("NOMAIL2DSLE");
/// <summary>
/// The NOMAILGB constant.
/// </summary>
internal static readonly __Symbol _nomailgb=new __Symbol("NOMAILGB");
/// <summary>
/// The NOMAIL3DSLE constant.
/// </summary>
internal static readonly __Symbol _nomail3dsle=new __Symbol("NOMAIL3DSLE");
/// <summary>
/// The NOMAIL4DSLE constant.
/// </summary>
internal static readonly __Symbol _nomail4dsle=new __Symbol("NOMAIL4DSLE");
/// <summary>
/// The NOMAIL5DSLE constant.
/// </summary>
internal static readonly __Symbol _nomail5dsle=new __Symbol("NOMAIL5DSLE");
/// <summary>
/// The NXEXCLUDECBX constant.
/// </summary>
internal static readonly __Symbol _nxexcludecbx=new __Symbol("NXEXCLUDECBX");
/// <summary>
/// The NIXIE1DSLE constant.
/// </summary>
internal static readonly __Symbol _nixie1dsle=new __Symbol("NIXIE1DSLE");
/// <summary>
/// The NIXIE2DSLE constant.
/// </summary>
internal static readonly __Symbol _nixie2dsle=new __Symbol("NIXIE2DSLE");
/// <summary>
/// The NIXIE3DSLE constant.
/// </summary>
internal static readonly __Symbol _nixie3dsle=new __Symbol("NIXIE3DSLE");
/// <summary>
/// The NIXIE4DSLE constant.
/// </summary>
internal static readonly __Symbol _nixie4dsle=new __Symbol("NIXIE4DSLE");
/// <summary>
/// The NIXIE5DSLE constant.
/// </summary>
internal static readonly __Symbol _nixie5dsle=new __Symbol("NIXIE5DSLE");
/// <summary>
/// The NIXIEGB constant.
/// </summary>
internal static readonly __Symbol _nixiegb=new __Symbol("NIXIEGB");
/// <summary>
/// The NOMAILORNIXIECBX constant.
/// </summary>
internal static readonly __Symbol _nomailornixiecbx=new __Symbol("NOMAILORNIXIECBX");
/// <summary>
/// The NOTEPADGB constant.
/// </summary>
internal static readonly __Symbol _notepadgb=new __Symbol("NOTEPADGB");
/// <summary>
/// The OPWARNSLE constant.
/// </summary>
internal static readonly __Symbol _opwarnsle=new __Symbol("OPWARNSLE");
/// <summary>
/// The OPWARNGB constant.
/// </summary>
internal static readonly __Symbol _opwarngb=new __Symbol("OPWARNGB");
/// <summary>
/// The CMTE1SLE constant.
/// </summary>
internal static readonly __Symbol _cmte1sle=new __Symbol("CMTE1SLE");
/// <summary>
/// The CMTE2SLE constant.
/// </summary>
internal static readonly __Symbol _cmte2sle=new __Symbol("CMTE2SLE");
/// <summary>
/// The CMTE3SLE constant.
/// </summary>
internal static readonly __Symbol _cmte3sle=new __Symbol("CMTE3SLE");
/// <summary>
/// The CMTEGB constant.
/// </summary>
internal static readonly __Symbol _cmtegb=new __Symbol("CMTEGB");
/// <summary>
/// The UDEF1CSLE constant.
/// </summary>
internal static readonly __Symbol _udef1csle=new __Symbol("UDEF1CSLE");
/// <summary>
/// The UDEF1D1SLE constant.
/// </summary>
internal static readonly __Symbol _udef1d1sle=new __Symbol("UDEF1D1SLE");
/// <summary>
/// The UDEF1D2SLE constant.
/// </summary>
internal static readonly __Symbol _udef1d2sle=new __Symbol("UDEF1D2SLE");
/// <summary>
/// The UDEF1N1SLE constant.
/// </summary>
internal static readonly __Symbol _udef1n1sle=new __Symbol("UDEF1N1SLE");
/// <summary>
/// The UDEF1N2SLE constant.
/// </summary>
internal static readonly __Symbol _udef1n2sle=new __Symbol("UDEF1N2SLE");
/// <summary>
/// The UDEF1FX constant.
/// </summary>
internal static readonly __Symbol _udef1fx=new __Symbol("UDEF1FX");
/// <summary>
/// The TO1FX constant.
/// </summary>
internal static readonly __Symbol _to1fx=new __Symbol("TO1FX");
/// <summary>
/// The UDEF2CSLE constant.
/// </summary>
internal static readonly __Symbol _udef2csle=new __Symbol("UDEF2CSLE");
/// <summary>
/// The UDEF2D1SLE constant.
/// </summary>
internal static readonly __Symbol _udef2d1sle=new __Symbol("UDEF2D1SLE");
/// <summary>
/// The UDEF2D2SLE constant.
/// </summary>
internal static readonly __Symbol _udef2d2sle=new __Symbol("UDEF2D2SLE");
/// <summary>
/// The UDEF2N1SLE constant.
/// </summary>
internal static readonly __Symbol _udef2n1sle=new __Symbol("UDEF2N1SLE");
/// <summary>
/// The UDEF2N2SLE constant.
/// </summary>
internal static readonly __Symbol _udef2n2sle=new __Symbol("UDEF2N2SLE");
/// <summary>
/// The UDEF2FX constant.
/// </summary>
internal static readonly __Symbol _udef2fx=new __Symbol("UDEF2FX");
/// <summary>
/// The TO2FX constant.
/// </summary>
internal static readonly __Symbol _to2fx=new __Symbol("TO2FX");
/// <summary>
/// The UDEF3CSLE constant.
/// </summary>
internal static readonly __Symbol _udef3csle=new __Symbol("UDEF3CSLE");
/// <summary>
/// The UDEF3D1SLE constant.
/// </summary>
internal static readonly __Symbol _udef3d1sle=new __Symbol("UDEF3D1SLE");
/// <summary>
/// The UDEF3D2SLE constant.
/// </summary>
internal static readonly __Symbol _udef3d2sle=new __Symbol("UDEF3D2SLE");
/// <summary>
/// The UDEF3N1SLE constant.
/// </summary>
internal static readonly __Symbol _udef3n1sle=new __Symbol("UDEF3N1SLE");
/// <summary>
/// The UDEF3N2SLE constant.
/// </summary>
internal static readonly __Symbol _udef3n2sle=new __Symbol("UDEF3N2SLE");
/// <summary>
/// The UDEF3FX constant.
/// </summary>
internal static readonly __Symbol _udef3fx=new __Symbol("UDEF3FX");
/// <summary>
/// The TO3FX constant.
/// </summary>
internal static readonly __Symbol _to3fx=new __Symbol("TO3FX");
/// <summary>
/// The UDEF4CSLE constant.
/// </summary>
internal static readonly __Symbol _udef4csle=new __Symbol("UDEF4CSLE");
/// <summary>
/// The UDEF4D1SLE constant.
/// </summary>
internal static readonly __Symbol _udef4d1sle=new __Symbol("UDEF4D1SLE");
/// <summary>
/// The UDEF4D2SLE constant.
/// </summary>
internal static readonly __Symbol _udef4d2sle=new __Symbol("UDEF4D2SLE");
/// <summary>
/// The UDEF4N1SLE constant.
/// </summary>
internal static readonly __Symbol _udef4n1sle=new __Symbol("UDEF4N1SLE");
/// <summary>
/// The UDEF4N2SLE constant.
/// </summary>
internal static readonly __Symbol _udef4n2sle=new __Symbol("UDEF4N2SLE");
/// <summary>
/// The UDEF4FX constant.
/// </summary>
internal static readonly __Symbol _udef4fx=new __Symbol("UDEF4FX");
/// <summary>
/// The TO4FX constant.
/// </summary>
internal static readonly __Symbol _to4fx=new __Symbol("TO4FX");
/// <summary>
/// The UDEF5CSLE constant.
/// </summary>
internal static readonly __Symbol _udef5csle=new __Symbol("UDEF5CSLE");
/// <summary>
/// The UDEF5D1SLE constant.
/// </summary>
internal static readonly __Symbol _udef5d1sle=new __Symbol("UDEF5D1SLE");
/// <summary>
/// The UDEF5D2SLE constant.
/// </summary>
internal static readonly __Symbol _udef5d2sle=new __Symbol("UDEF5D2SLE");
/// <summary>
/// The UDEF5N1SLE constant.
/// </summary>
internal static readonly __Symbol _udef5n1sle=new __Symbol("UDEF5N1SLE");
/// <summary>
/// The UDEF5N2SLE constant.
/// </summary>
internal static readonly __Symbol _udef5n2sle=new __Symbol("UDEF5N2SLE");
/// <summary>
/// The UDEF5FX constant.
/// </summary>
internal static readonly __Symbol _udef5fx=new __Symbol("UDEF5FX");
/// <summary>
/// The TO5FX constant.
/// </summary>
internal static readonly __Symbol _to5fx=new __Symbol("TO5FX");
/// <summary>
/// The ANYVSLE constant.
/// </summary>
internal static readonly __Symbol _anyvsle=new __Symbol("ANYVSLE");
/// <summary>
/// The VOTEHISTGB constant.
/// </summary>
internal static readonly __Symbol _votehistgb=new __Symbol("VOTEHISTGB");
/// <summary>
/// The VSELECTFX constant.
/// </summary>
internal static readonly __Symbol _vselectfx=new __Symbol("VSELECTFX");
/// <summary>
/// The VMATCHEDFX constant.
/// </summary>
internal static readonly __Symbol _vmatchedfx=new __Symbol("VMATCHEDFX");
/// <summary>
/// The REGDATEEXCLCBX constant.
/// </summary>
internal static readonly __Symbol _regdateexclcbx=new __Symbol("REGDATEEXCLCBX");
/// <summary>
/// The REGDATEGB constant.
/// </summary>
internal static readonly __Symbol _regdategb=new __Symbol("REGDATEGB");
/// <summary>
/// The LOYALTYGB constant.
/// </summary>
internal static readonly __Symbol _loyaltygb=new __Symbol("LOYALTYGB");
/// <summary>
/// The POLLQ1SLE constant.
/// </summary>
internal static readonly __Symbol _pollq1sle=new __Symbol("POLLQ1SLE");
/// <summary>
/// The POLLQ2SLE constant.
/// </summary>
internal static readonly __Symbol _pollq2sle=new __Symbol("POLLQ2SLE");
/// <summary>
/// The POLLQ3SLE constant.
/// </summary>
internal static readonly __Symbol _pollq3sle=new __Symbol("POLLQ3SLE");
/// <summary>
/// The POLLQ4SLE constant.
/// </summary>
internal static readonly __Symbol _pollq4sle=new __Symbol("POLLQ4SLE");
/// <summary>
/// The POLLQ5SLE constant.
/// </summary>
internal static readonly __Symbol _pollq5sle=new __Symbol("POLLQ5SLE");
/// <summary>
/// The POLLQ6SLE constant.
/// </summary>
internal static readonly __Symbol _pollq6sle=new __Symbol("POLLQ6SLE");
/// <summary>
/// The POLLQ7SLE constant.
/// </summary>
internal static readonly __Symbol _pollq7sle=new __Symbol("POLLQ7SLE");
/// <summary>
/// The POLLQ8SLE constant.
/// </summary>
internal static readonly __Symbol _pollq8sle=new __Symbol("POLLQ8SLE");
/// <summary>
/// The POLLQ9SLE constant.
/// </summary>
internal static readonly __Symbol _pollq9sle=new __Symbol("POLLQ9SLE");
/// <summary>
/// The POLLQ10SLE constant.
/// </summary>
internal static readonly __Symbol _pollq10sle=new __Symbol("POLLQ10SLE");
/// <summary>
/// The POLLQ11SLE constant.
/// </summary>
internal static readonly __Symbol _pollq11sle=new __Symbol("POLLQ11SLE");
/// <summary>
/// The POLLQ12SLE constant.
/// </summary>
internal static readonly __Symbol _pollq12sle=new __Symbol("POLLQ12SLE");
/// <summary>
/// The POLLQ13SLE constant.
/// </summary>
internal static readonly __Symbol _pollq13sle=new __Symbol("POLLQ13SLE");
/// <summary>
/// The POLLQ14SLE constant.
/// </summary>
internal static readonly __Symbol _pollq14sle=new __Symbol("POLLQ14SLE");
/// <summary>
/// The POLLQ15SLE constant.
/// </summary>
internal static readonly __Symbol _pollq15sle=new __Symbol("POLLQ15SLE");
/// <summary>
/// The POLLQ16SLE constant.
/// </summary>
internal static readonly __Symbol _pollq16sle=new __Symbol("POLLQ16SLE");
/// <summary>
/// The POLLQ17SLE constant.
/// </summary>
internal static readonly __Symbol _pollq17sle=new __Symbol("POLLQ17SLE");
/// <summary>
/// The POLLQ18SLE constant.
/// </summary>
internal static readonly __Symbol _pollq18sle=new __Symbol("POLLQ18SLE");
/// <summary>
/// The POLLQ19SLE constant.
/// </summary>
internal static readonly __Symbol _pollq19sle=new __Symbol("POLLQ19SLE");
/// <summary>
/// The POLLQ20SLE constant.
/// </summary>
internal static readonly __Symbol _pollq20sle=new __Symbol("POLLQ20SLE");
/// <summary>
/// The POLLQ21SLE constant.
/// </summary>
internal static readonly __Symbol _pollq21sle=new __Symbol("POLLQ21SLE");
/// <summary>
/// The POLLQ22SLE constant.
/// </summary>
internal static readonly __Symbol _pollq22sle=new __Symbol("POLLQ22SLE");
/// <summary>
/// The POLLQ23SLE constant.
/// </summary>
internal static readonly __Symbol _pollq23sle=new __Symbol("POLLQ23SLE");
/// <summary>
/// The POLLQ24SLE constant.
/// </summary>
internal static readonly __Symbol _pollq24sle=new __Symbol("POLLQ24SLE");
/// <summary>
/// The FXQUESTION1 constant.
/// </summary>
internal static readonly __Symbol _fxquestion1=new __Symbol("FXQUESTION1");
/// <summary>
/// The FXQUESTION2 constant.
/// </summary>
internal static readonly __Symbol _fxquestion2=new __Symbol("FXQUESTION2");
/// <summary>
/// The FXQUESTION3 constant.
/// </summary>
internal static readonly __Symbol _fxquestion3=new __Symbol("FXQUESTION3");
/// <summary>
/// The FXQUESTION4 constant.
/// </summary>
internal static readonly __Symbol _fxquestion4=new __Symbol("FXQUESTION4");
/// <summary>
/// The FXQUESTION5 constant.
/// </summary>
internal static readonly __Symbol _fxquestion5=new __Symbol("FXQUESTION5");
/// <summary>
/// The FXQUESTION6 constant.
/// </summary>
internal static readonly __Symbol _fxquestion6=new __Symbol("FXQUESTION6");
/// <summary>
/// The FXQUESTION7 constant.
/// </summary>
internal static readonly __Symbol _fxquestion7=new __Symbol("FXQUESTION7");
/// <summary>
/// The FXQUESTION8 constant.
/// </summary>
internal static readonly __Symbol _fxquestion8=new __Symbol("FXQUESTION8");
/// <summary>
/// The FXQUESTION9 constant.
/// </summary>
internal static readonly __Symbol _fxquestion9=new __Symbol("FXQUESTION9");
/// <summary>
/// The FXQUESTION10 constant.
/// </summary>
internal static readonly __Symbol _fxquestion10=new __Symbol("FXQUESTION10");
/// <summary>
/// The FXQUESTION11 constant.
/// </summary>
internal static readonly __Symbol _fxquestion11=new __Symbol("FXQUESTION11");
/// <summary>
/// The FXQUESTION12 constant.
/// </summary>
internal static readonly __Symbol _fxquestion12=new __Symbol("FXQUESTION12");
/// <summary>
/// The FXQUESTION13 constant.
/// </summary>
internal static readonly __Symbol _fxquestion13=new __Symbol("FXQUESTION13");
/// <summary>
/// The FXQUESTION14 constant.
/// </summary>
internal static readonly __Symbol _fxquestion14=new __Symbol("FXQUESTION14");
/// <summary>
/// The FXQUESTION15 constant.
/// </summary>
internal static readonly __Symbol _fxquestion15=new __Symbol("FXQUESTION15");
/// <summary>
/// The FXQUESTION16 constant.
/// </summary>
internal static readonly __Symbol _fxquestion16=new __Symbol("FXQUESTION16");
/// <summary>
/// The FXQUESTION17 constant.
/// </summary>
internal static readonly __Symbol _fxquestion17=new __Symbol("FXQUESTION17");
/// <summary>
/// The FXQUESTION18 constant.
/// </summary>
internal static readonly __Symbol _fxquestion18=new __Symbol("FXQUESTION18");
/// <summary>
/// The FXQUESTION19 constant.
/// </summary>
internal static readonly __Symbol _fxquestion19=new __Symbol("FXQUESTION19");
/// <summary>
/// The FXQUESTION20 constant.
/// </summary>
internal static readonly __Symbol _fxquestion20=new __Symbol("FXQUESTION20");
/// <summary>
/// The FXQUESTION21 constant.
/// </summary>
internal static readonly __Symbol _fxquestion21=new __Symbol("FXQUESTION21");
/// <summary>
/// The FXQUESTION22 constant.
/// </summary>
internal static readonly __Symbol _fxquestion22=new __Symbol("FXQUESTION22");
/// <summary>
/// The FXQUESTION23 constant.
/// </summary>
internal static readonly __Symbol _fxquestion23=new __Symbol("FXQUESTION23");
/// <summary>
/// The FXQUESTION24 constant.
/// </summary>
internal static readonly __Symbol _fxquestion24=new __Symbol("FXQUESTION24");
/// <summary>
/// The ANYPSLE constant.
/// </summary>
internal static readonly __Symbol _anypsle=new __Symbol("ANYPSLE");
/// <summary>
/// The PSELECTFX constant.
/// </summary>
internal static readonly __Symbol _pselectfx=new __Symbol("PSELECTFX");
/// <summary>
/// The PMATCHEDFX constant.
/// </summary>
internal static readonly __Symbol _pmatchedfx=new __Symbol("PMATCHEDFX");
/// <summary>
/// The POLLQGB constant.
/// </summary>
internal static readonly __Symbol _pollqgb=new __Symbol("POLLQGB");
/// <summary>
/// The BROWSEFX constant.
/// </summary>
internal static readonly __Symbol _browsefx=new __Symbol("BROWSEFX");
/// <summary>
/// The BROWSEGB constant.
/// </summary>
internal static readonly __Symbol _browsegb=new __Symbol("BROWSEGB");
/// <summary>
/// The PRNDISPGB constant.
/// </summary>
internal static readonly __Symbol _prndispgb=new __Symbol("PRNDISPGB");
/// <summary>
/// The GREETINGCBX constant.
/// </summary>
internal static readonly __Symbol _greetingcbx=new __Symbol("GREETINGCBX");
/// <summary>
/// The OCCUCBX constant.
/// </summary>
internal static readonly __Symbol _occucbx=new __Symbol("OCCUCBX");
/// <summary>
/// The NOTEPADCBX constant.
/// </summary>
internal static readonly __Symbol _notepadcbx=new __Symbol("NOTEPADCBX");
/// <summary>
/// The VOTEHISTCBX constant.
/// </summary>
internal static readonly __Symbol _votehistcbx=new __Symbol("VOTEHISTCBX");
/// <summary>
/// The SURVEYCBX constant.
/// </summary>
internal static readonly __Symbol _surveycbx=new __Symbol("SURVEYCBX");
/// <summary>
/// The TOTALSCBX constant.
/// </summary>
internal static readonly __Symbol _totalscbx=new __Symbol("TOTALSCBX");
/// <summary>
/// The LOGHISCBX constant.
/// </summary>
internal static readonly __Symbol _loghiscbx=new __Symbol("LOGHISCBX");
/// <summary>
/// The BOTHADDRCBX constant.
/// </summary>
internal static readonly __Symbol _bothaddrcbx=new __Symbol("BOTHADDRCBX");
/// <summary>
/// The USPSGB constant.
/// </summary>
internal static readonly __Symbol _uspsgb=new __Symbol("USPSGB");
/// <summary>
/// The PRINTONLYFX constant.
/// </summary>
internal static readonly __Symbol _printonlyfx=new __Symbol("PRINTONLYFX");
/// <summary>
/// The PRINTONLYGBX constant.
/// </summary>
internal static readonly __Symbol _printonlygbx=new __Symbol("PRINTONLYGBX");
/// <summary>
/// The SEARCHFILEFX constant.
/// </summary>
internal static readonly __Symbol _searchfilefx=new __Symbol("SEARCHFILEFX");
/// <summary>
/// The NOOUTPUTGB constant.
/// </summary>
internal static readonly __Symbol _nooutputgb=new __Symbol("NOOUTPUTGB");
/// <summary>
/// The UNMAILEDCBX constant.
/// </summary>
internal static readonly __Symbol _unmailedcbx=new __Symbol("UNMAILEDCBX");
/// <summary>
/// The BOTHCBX constant.
/// </summary>
internal static readonly __Symbol _bothcbx=new __Symbol("BOTHCBX");
/// <summary>
/// The NODUPCBX constant.
/// </summary>
internal static readonly __Symbol _nodupcbx=new __Symbol("NODUPCBX");
/// <summary>
/// The SPELLCBX constant.
/// </summary>
internal static readonly __Symbol _spellcbx=new __Symbol("SPELLCBX");
/// <summary>
/// The SPOUSECBX constant.
/// </summary>
internal static readonly __Symbol _spousecbx=new __Symbol("SPOUSECBX");
/// <summary>
/// The FIRSTGREETINGCBX constant.
/// </summary>
internal static readonly __Symbol _firstgreetingcbx=new __Symbol("FIRSTGREETINGCBX");
/// <summary>
/// The COMMENTCBX constant.
/// </summary>
internal static readonly __Symbol _commentcbx=new __Symbol("COMMENTCBX");
/// <summary>
/// The PBMERGEPARAM constant.
/// </summary>
internal static readonly __Symbol _pbmergeparam=new __Symbol("PBMERGEPARAM");
/// <summary>
/// The HISTORYCBX constant.
/// </summary>
internal static readonly __Symbol _historycbx=new __Symbol("HISTORYCBX");
/// <summary>
/// The ADDRELATEDCBX constant.
/// </summary>
internal static readonly __Symbol _addrelatedcbx=new __Symbol("ADDRELATEDCBX");
/// <summary>
/// The COMBHOUSEHOLDCBX constant.
/// </summary>
internal static readonly __Symbol _combhouseholdcbx=new __Symbol("COMBHOUSEHOLDCBX");
/// <summary>
/// The AFFILINCLUDECBX constant.
/// </summary>
internal static readonly __Symbol _affilincludecbx=new __Symbol("AFFILINCLUDECBX");
/// <summary>
/// The ADDFAMILYCBX constant.
/// </summary>
internal static readonly __Symbol _addfamilycbx=new __Symbol("ADDFAMILYCBX");
/// <summary>
/// The MERGEGB constant.
/// </summary>
internal static readonly __Symbol _mergegb=new __Symbol("MERGEGB");
/// <summary>
/// The GROUPBROWSERGB constant.
/// </summary>
internal static readonly __Symbol _groupbrowsergb=new __Symbol("GROUPBROWSERGB");
/// <summary>
/// The SELECTEDELECTCBX constant.
/// </summary>
internal static readonly __Symbol _selectedelectcbx=new __Symbol("SELECTEDELECTCBX");
/// <summary>
/// The PHONENUMBERSCBX constant.
/// </summary>
internal static readonly __Symbol _phonenumberscbx=new __Symbol("PHONENUMBERSCBX");
/// <summary>
/// The WALKGB constant.
/// </summary>
internal static readonly __Symbol _walkgb=new __Symbol("WALKGB");
/// <summary>
/// The SAMPLESIZESLE constant.
/// </summary>
internal static readonly __Symbol _samplesizesle=new __Symbol("SAMPLESIZESLE");
/// <summary>
/// The SAMPLESIZEFX constant.
/// </summary>
internal static readonly __Symbol _samplesizefx=new __Symbol("SAMPLESIZEFX");
/// <summary>
/// The POLLGB constant.
/// </summary>
internal static readonly __Symbol _pollgb=new __Symbol("POLLGB");
/// <summary>
/// The SPECIALOUTPUTCMB constant.
/// </summary>
internal static readonly __Symbol _specialoutputcmb=new __Symbol("SPECIALOUTPUTCMB");
/// <summary>
/// The SPECIALOUTPUTGBX constant.
/// </summary>
internal static readonly __Symbol _specialoutputgbx=new __Symbol("SPECIALOUTPUTGBX");
/// <summary>
/// The MAPFILESLE constant.
/// </summary>
internal static readonly __Symbol _mapfilesle=new __Symbol("MAPFILESLE");
/// <summary>
/// The PBMAPSELECT constant.
/// </summary>
internal static readonly __Symbol _pbmapselect=new __Symbol("PBMAPSELECT");
/// <summary>
/// The FILETYPEFX constant.
/// </summary>
internal static readonly __Symbol _filetypefx=new __Symbol("FILETYPEFX");
/// <summary>
/// The CUSTOMERCBX constant.
/// </summary>
internal static readonly __Symbol _customercbx=new __Symbol("CUSTOMERCBX");
/// <summary>
/// The EMPLOYEECBX constant.
/// </summary>
internal static readonly __Symbol _employeecbx=new __Symbol("EMPLOYEECBX");
/// <summary>
/// The PROSPECTCBX constant.
/// </summary>
internal static readonly __Symbol _prospectcbx=new __Symbol("PROSPECTCBX");
/// <summary>
/// The MAINFILEGB constant.
/// </summary>
internal static readonly __Symbol _mainfilegb=new __Symbol("MAINFILEGB");
/// <summary>
/// The PFORMCMB constant.
/// </summary>
internal static readonly __Symbol _pformcmb=new __Symbol("PFORMCMB");
/// <summary>
/// The NSTYLECMB constant.
/// </summary>
internal static readonly __Symbol _nstylecmb=new __Symbol("NSTYLECMB");
/// <summary>
/// The COMBOGB constant.
/// </summary>
internal static readonly __Symbol _combogb=new __Symbol("COMBOGB");
/// <summary>
/// The ALLGB constant.
/// </summary>
internal static readonly __Symbol _allgb=new __Symbol("ALLGB");
/// <summary>
/// The INCLUDEGB constant.
/// </summary>
internal static readonly __Symbol _includegb=new __Symbol("INCLUDEGB");
/// <summary>
/// The DONORINCLCBX constant.
/// </summary>
internal static readonly __Symbol _donorinclcbx=new __Symbol("DONORINCLCBX");
/// <summary>
/// The EXPDINCLCBX constant.
/// </summary>
internal static readonly __Symbol _expdinclcbx=new __Symbol("EXPDINCLCBX");
/// <summary>
/// The CONTACTINCLCBX constant.
/// </summary>
internal static readonly __Symbol _contactinclcbx=new __Symbol("CONTACTINCLCBX");
/// <summary>
/// The WORKERINCLCBX constant.
/// </summary>
internal static readonly __Symbol _workerinclcbx=new __Symbol("WORKERINCLCBX");
/// <summary>
/// The LISTINCLCBX constant.
/// </summary>
internal static readonly __Symbol _listinclcbx=new __Symbol("LISTINCLCBX");
/// <summary>
/// The ITEMINCLCBX constant.
/// </summary>
internal static readonly __Symbol _iteminclcbx=new __Symbol("ITEMINCLCBX");
/// <summary>
/// The MEMOINCLCBX constant.
/// </summary>
internal static readonly __Symbol _memoinclcbx=new __Symbol("MEMOINCLCBX");
/// <summary>
/// The RELATEDINCLCBX constant.
/// </summary>
internal static readonly __Symbol _relatedinclcbx=new __Symbol("RELATEDINCLCBX");
/// <summary>
/// The AFFILINCLCBX constant.
/// </summary>
internal static readonly __Symbol _affilinclcbx=new __Symbol("AFFILINCLCBX");
/// <summary>
/// The FAMILYINCLCBX constant.
/// </summary>
internal static readonly __Symbol _familyinclcbx=new __Symbol("FAMILYINCLCBX");
/// <summary>
/// The CONDUITSKIPCBX constant.
/// </summary>
internal static readonly __Symbol _conduitskipcbx=new __Symbol("CONDUITSKIPCBX");
/// <summary>
/// The NIXIESKIPCBX constant.
/// </summary>
internal static readonly __Symbol _nixieskipcbx=new __Symbol("NIXIESKIPCBX");
/// <summary>
/// The MAILFAXGB constant.
/// </summary>
internal static readonly __Symbol _mailfaxgb=new __Symbol("MAILFAXGB");
/// <summary>
/// The EMAILFX constant.
/// </summary>
internal static readonly __Symbol _emailfx=new __Symbol("EMAILFX");
/// <summary>
/// The PHONEFX constant.
/// </summary>
internal static readonly __Symbol _phonefx=new __Symbol("PHONEFX");
/// <summary>
/// The FAXFX constant.
/// </summary>
internal static readonly __Symbol _faxfx=new __Symbol("FAXFX");
/// <summary>
/// The SSNFX constant.
/// </summary>
internal static readonly __Symbol _ssnfx=new __Symbol("SSNFX");
/// <summary>
/// The ABSEARLYCBX constant.
/// </summary>
internal static readonly __Symbol _absearlycbx=new __Symbol("ABSEARLYCBX");
/// <summary>
/// The PFORMATGB constant.
/// </summary>
internal static readonly __Symbol _pformatgb=new __Symbol("PFORMATGB");
/// <summary>
/// The ADDRESSCMB constant.
/// </summary>
internal static readonly __Symbol _addresscmb=new __Symbol("ADDRESSCMB");
/// <summary>
/// The NSTYLEGB constant.
/// </summary>
internal static readonly __Symbol _nstylegb=new __Symbol("NSTYLEGB");
/// <summary>
/// The PBSAVESEARCH constant.
/// </summary>
internal static readonly __Symbol _pbsavesearch=new __Symbol("PBSAVESEARCH");
/// <summary>
/// The PBLOADSEARCH constant.
/// </summary>
internal static readonly __Symbol _pbloadsearch=new __Symbol("PBLOADSEARCH");
/// <summary>
/// The REPORTNAMESLE constant.
/// </summary>
internal static readonly __Symbol _reportnamesle=new __Symbol("REPORTNAMESLE");
/// <summary>
/// The PBOK constant.
/// </summary>
internal static readonly __Symbol _pbok=new __Symbol("PBOK");
/// <summary>
/// The PBCANCELSAVE constant.
/// </summary>
internal static readonly __Symbol _pbcancelsave=new __Symbol("PBCANCELSAVE");
/// <summary>
/// The SAVEDSEARCHGB constant.
/// </summary>
internal static readonly __Symbol _savedsearchgb=new __Symbol("SAVEDSEARCHGB");
/// <summary>
/// The SKIPGB constant.
/// </summary>
internal static readonly __Symbol _skipgb=new __Symbol("SKIPGB");
/// <summary>
/// The ALLITEMCBX constant.
/// </summary>
internal static readonly __Symbol _allitemcbx=new __Symbol("ALLITEMCBX");
/// <summary>
/// The FSTREET constant.
/// </summary>
internal static readonly __Symbol _fstreet=new __Symbol("FSTREET");
/// <summary>
/// The FSTRTYPE constant.
/// </summary>
internal static readonly __Symbol _fstrtype=new __Symbol("FSTRTYPE");
/// <summary>
/// The FSTRDIR constant.
/// </summary>
internal static readonly __Symbol _fstrdir=new __Symbol("FSTRDIR");
/// <summary>
/// The FSTRPOST constant.
/// </summary>
internal static readonly __Symbol _fstrpost=new __Symbol("FSTRPOST");
/// <summary>
/// The FHOUSENUM constant.
/// </summary>
internal static readonly __Symbol _fhousenum=new __Symbol("FHOUSENUM");
/// <summary>
/// The FHSUFFIX constant.
/// </summary>
internal static readonly __Symbol _fhsuffix=new __Symbol("FHSUFFIX");
/// <summary>
/// The FAPT constant.
/// </summary>
internal static readonly __Symbol _fapt=new __Symbol("FAPT");
/// <summary>
/// The SNAME constant.
/// </summary>
internal static readonly __Symbol _sname=new __Symbol("SNAME");
/// <summary>
/// The SPS constant.
/// </summary>
internal static readonly __Symbol _sps=new __Symbol("SPS");
/// <summary>
/// The SCITY constant.
/// </summary>
internal static readonly __Symbol _scity=new __Symbol("SCITY");
/// <summary>
/// The SSTATE constant.
/// </summary>
internal static readonly __Symbol _sstate=new __Symbol("SSTATE");
/// <summary>
/// The SZIP constant.
/// </summary>
internal static readonly __Symbol _szip=new __Symbol("SZIP");
/// <summary>
/// The SCOUNTY constant.
/// </summary>
internal static readonly __Symbol _scounty=new __Symbol("SCOUNTY");
/// <summary>
/// The SSENATE constant.
/// </summary>
internal static readonly __Symbol _ssenate=new __Symbol("SSENATE");
/// <summary>
/// The SHOUSE constant.
/// </summary>
internal static readonly __Symbol _shouse=new __Symbol("SHOUSE");
/// <summary>
/// The SCONG constant.
/// </summary>
internal static readonly __Symbol _scong=new __Symbol("SCONG");
/// <summary>
/// The SSSN constant.
/// </summary>
internal static readonly __Symbol _sssn=new __Symbol("SSSN");
/// <summary>
/// The SREC constant.
/// </summary>
internal static readonly __Symbol _srec=new __Symbol("SREC");
/// <summary>
/// The SHANO constant.
/// </summary>
internal static readonly __Symbol _shano=new __Symbol("SHANO");
/// <summary>
/// The SGEO constant.
/// </summary>
internal static readonly __Symbol _sgeo=new __Symbol("SGEO");
/// <summary>
/// The STRACT constant.
/// </summary>
internal static readonly __Symbol _stract=new __Symbol("STRACT");
/// <summary>
/// The SBLOCK constant.
/// </summary>
internal static readonly __Symbol _sblock=new __Symbol("SBLOCK");
/// <summary>
/// The SSEP constant.
/// </summary>
internal static readonly __Symbol _ssep=new __Symbol("SSEP");
/// <summary>
/// The SUDEF1 constant.
/// </summary>
internal static readonly __Symbol _sudef1=new __Symbol("SUDEF1");
/// <summary>
/// The SUDEF2 constant.
/// </summary>
internal static readonly __Symbol _sudef2=new __Symbol("SUDEF2");
/// <summary>
/// The SUDEF3 constant.
/// </summary>
internal static readonly __Symbol _sudef3=new __Symbol("SUDEF3");
/// <summary>
/// The SUDEF4 constant.
/// </summary>
internal static readonly __Symbol _sudef4=new __Symbol("SUDEF4");
/// <summary>
/// The SUDEF5 constant.
/// </summary>
internal static readonly __Symbol _sudef5=new __Symbol("SUDEF5");
/// <summary>
/// The OVAR constant.
/// </summary>
internal static readonly __Symbol _ovar=new __Symbol("OVAR");
/// <summary>
/// The OSEQ constant.
/// </summary>
internal static readonly __Symbol _oseq=new __Symbol("OSEQ");
/// <summary>
/// The NKEY constant.
/// </summary>
internal static readonly __Symbol _nkey=new __Symbol("NKEY");
/// <summary>
/// The OLCODE constant.
/// </summary>
internal static readonly __Symbol _olcode=new __Symbol("OLCODE");
/// <summary>
/// The FUPDATE constant.
/// </summary>
internal static readonly __Symbol _fupdate=new __Symbol("FUPDATE");
/// <summary>
/// The FEDATE constant.
/// </summary>
internal static readonly __Symbol _fedate=new __Symbol("FEDATE");
/// <summary>
/// The FREGDATE constant.
/// </summary>
internal static readonly __Symbol _fregdate=new __Symbol("FREGDATE");
/// <summary>
/// The NANO constant.
/// </summary>
internal static readonly __Symbol _nano=new __Symbol("NANO");
/// <summary>
/// The NPAD constant.
/// </summary>
internal static readonly __Symbol _npad=new __Symbol("NPAD");
/// <summary>
/// The FCAPTAIN constant.
/// </summary>
internal static readonly __Symbol _fcaptain=new __Symbol("FCAPTAIN");
/// <summary>
/// The CATEGORY constant.
/// </summary>
internal static readonly __Symbol _category=new __Symbol("CATEGORY");
/// <summary>
/// The RANK constant.
/// </summary>
internal static readonly __Symbol _rank=new __Symbol("RANK");
/// <summary>
/// The ARP constant.
/// </summary>
internal static readonly __Symbol _arp=new __Symbol("ARP");
/// <summary>
/// The ARPRANK constant.
/// </summary>
internal static readonly __Symbol _arprank=new __Symbol("ARPRANK");
/// <summary>
/// The F20STATE constant.
/// </summary>
internal static readonly __Symbol _f20state=new __Symbol("F20STATE");
/// <summary>
/// The FULLNAME constant.
/// </summary>
internal static readonly __Symbol _fullname=new __Symbol("FULLNAME");
/// <summary>
/// The FHOUSEHOLD constant.
/// </summary>
internal static readonly __Symbol _fhousehold=new __Symbol("FHOUSEHOLD");
/// <summary>
/// The SPLG constant.
/// </summary>
internal static readonly __Symbol _splg=new __Symbol("SPLG");
/// <summary>
/// The SDATE constant.
/// </summary>
internal static readonly __Symbol _sdate=new __Symbol("SDATE");
/// <summary>
/// The SCODE constant.
/// </summary>
internal static readonly __Symbol _scode=new __Symbol("SCODE");
/// <summary>
/// The SCAT constant.
/// </summary>
internal static readonly __Symbol _scat=new __Symbol("SCAT");
/// <summary>
/// The SAMT constant.
/// </summary>
internal static readonly __Symbol _samt=new __Symbol("SAMT");
/// <summary>
/// The SAMT2 constant.
/// </summary>
internal static readonly __Symbol _samt2=new __Symbol("SAMT2");
/// <summary>
/// The SDR constant.
/// </summary>
internal static readonly __Symbol _sdr=new __Symbol("SDR");
/// <summary>
/// The SCR constant.
/// </summary>
internal static readonly __Symbol _scr=new __Symbol("SCR");
/// <summary>
/// The STRANS constant.
/// </summary>
internal static readonly __Symbol _strans=new __Symbol("STRANS");
/// <summary>
/// The BKEY constant.
/// </summary>
internal static readonly __Symbol _bkey=new __Symbol("BKEY");
/// <summary>
/// The BPREF constant.
/// </summary>
internal static readonly __Symbol _bpref=new __Symbol("BPREF");
/// <summary>
/// The BFIRST constant.
/// </summary>
internal static readonly __Symbol _bfirst=new __Symbol("BFIRST");
/// <summary>
/// The BMIDDLE constant.
/// </summary>
internal static readonly __Symbol _bmiddle=new __Symbol("BMIDDLE");
/// <summary>
/// The BLAST constant.
/// </summary>
internal static readonly __Symbol _blast=new __Symbol("BLAST");
/// <summary>
/// The BSUFF constant.
/// </summary>
internal static readonly __Symbol _bsuff=new __Symbol("BSUFF");
/// <summary>
/// The BSPOUSE constant.
/// </summary>
internal static readonly __Symbol _bspouse=new __Symbol("BSPOUSE");
/// <summary>
/// The BGREETING constant.
/// </summary>
internal static readonly __Symbol _bgreeting=new __Symbol("BGREETING");
/// <summary>
/// The BEMPL constant.
/// </summary>
internal static readonly __Symbol _bempl=new __Symbol("BEMPL");
/// <summary>
/// The BTITLE constant.
/// </summary>
internal static readonly __Symbol _btitle=new __Symbol("BTITLE");
/// <summary>
/// The BADDR1 constant.
/// </summary>
internal static readonly __Symbol _baddr1=new __Symbol("BADDR1");
/// <summary>
/// The BADDR2 constant.
/// </summary>
internal static readonly __Symbol _baddr2=new __Symbol("BADDR2");
/// <summary>
/// The BHWM constant.
/// </summary>
internal static readonly __Symbol _bhwm=new __Symbol("BHWM");
/// <summary>
/// The BPHONE1 constant.
/// </summary>
internal static readonly __Symbol _bphone1=new __Symbol("BPHONE1");
/// <summary>
/// The BPHONE2 constant.
/// </summary>
internal static readonly __Symbol _bphone2=new __Symbol("BPHONE2");
/// <summary>
/// The BPHONE3 constant.
/// </summary>
internal static readonly __Symbol _bphone3=new __Symbol("BPHONE3");
/// <summary>
/// The BCELL constant.
/// </summary>
internal static readonly __Symbol _bcell=new __Symbol("BCELL");
/// <summary>
/// The BFAX constant.
/// </summary>
internal static readonly __Symbol _bfax=new __Symbol("BFAX");
/// <summary>
/// The BEMAIL1 constant.
/// </summary>
internal static readonly __Symbol _bemail1=new __Symbol("BEMAIL1");
/// <summary>
/// The BPARTY constant.
/// </summary>
internal static readonly __Symbol _bparty=new __Symbol("BPARTY");
/// <summary>
/// The BMUNTWP constant.
/// </summary>
internal static readonly __Symbol _bmuntwp=new __Symbol("BMUNTWP");
/// <summary>
/// The BWARD constant.
/// </summary>
internal static readonly __Symbol _bward=new __Symbol("BWARD");
/// <summary>
/// The BPCT constant.
/// </summary>
internal static readonly __Symbol _bpct=new __Symbol("BPCT");
/// <summary>
/// The BGENDER constant.
/// </summary>
internal static readonly __Symbol _bgender=new __Symbol("BGENDER");
/// <summary>
/// The BDOB constant.
/// </summary>
internal static readonly __Symbol _bdob=new __Symbol("BDOB");
/// <summary>
/// The BYEAR constant.
/// </summary>
internal static readonly __Symbol _byear=new __Symbol("BYEAR");
/// <summary>
/// The BMONTH constant.
/// </summary>
internal static readonly __Symbol _bmonth=new __Symbol("BMONTH");
/// <summary>
/// The BDAY constant.
/// </summary>
internal static readonly __Symbol _bday=new __Symbol("BDAY");
/// <summary>
/// The BEVENODD constant.
/// </summary>
internal static readonly __Symbol _bevenodd=new __Symbol("BEVENODD");
/// <summary>
/// The BHOUSENUM constant.
/// </summary>
internal static readonly __Symbol _bhousenum=new __Symbol("BHOUSENUM");
/// <summary>
/// The BHSUFFIX constant.
/// </summary>
internal static readonly __Symbol _bhsuffix=new __Symbol("BHSUFFIX");
/// <summary>
/// The BSTRDIR constant.
/// </summary>
internal static readonly __Symbol _bstrdir=new __Symbol("BSTRDIR");
/// <summary>
/// The BSTREET constant.
/// </summary>
internal static readonly __Symbol _bstreet=new __Symbol("BSTREET");
/// <summary>
/// The BSTRTYPE constant.
/// </summary>
internal static readonly __Symbol _bstrtype=new __Symbol("BSTRTYPE");
/// <summary>
/// The BSTRPOST constant.
/// </summary>
internal static readonly __Symbol _bstrpost=new __Symbol("BSTRPOST");
/// <summary>
/// The BAPT constant.
/// </summary>
internal static readonly __Symbol _bapt=new __Symbol("BAPT");
/// <summary>
/// The FWEBSITE constant.
/// </summary>
internal static readonly __Symbol _fwebsite=new __Symbol("FWEBSITE");
/// <summary>
/// The PRINT constant.
/// </summary>
internal static readonly __Symbol _print=new __Symbol("PRINT");
/// <summary>
/// The EMAIL2 constant.
/// </summary>
internal static readonly __Symbol _email2=new __Symbol("EMAIL2");
/// <summary>
/// The ITEMDESC constant.
/// </summary>
internal static readonly __Symbol _itemdesc=new __Symbol("ITEMDESC");
/// <summary>
/// The OANO2 constant.
/// </summary>
internal static readonly __Symbol _oano2=new __Symbol("OANO2");
/// <summary>
/// The CONTACTRPTCBX constant.
/// </summary>
internal static readonly __Symbol _contactrptcbx=new __Symbol("CONTACTRPTCBX");
/// <summary>
/// The EVERYONECBX constant.
/// </summary>
internal static readonly __Symbol _everyonecbx=new __Symbol("EVERYONECBX");
/// <summary>
/// The ABSREPORTWIN constant.
/// </summary>
internal static readonly __Symbol _absreportwin=new __Symbol("ABSREPORTWIN");
/// <summary>
/// The MERGETYPESLE constant.
/// </summary>
internal static readonly __Symbol _mergetypesle=new __Symbol("MERGETYPESLE");
/// <summary>
/// The PRIMARYRB constant.
/// </summary>
internal static readonly __Symbol _primaryrb=new __Symbol("PRIMARYRB");
/// <summary>
/// The BOTHRB constant.
/// </summary>
internal static readonly __Symbol _bothrb=new __Symbol("BOTHRB");
/// <summary>
/// The HOMERB constant.
/// </summary>
internal static readonly __Symbol _homerb=new __Symbol("HOMERB");
/// <summary>
/// The WORKRB constant.
/// </summary>
internal static readonly __Symbol _workrb=new __Symbol("WORKRB");
/// <summary>
/// The MAILRB constant.
/// </summary>
internal static readonly __Symbol _mailrb=new __Symbol("MAILRB");
/// <summary>
/// The EMAILGB constant.
/// </summary>
internal static readonly __Symbol _emailgb=new __Symbol("EMAILGB");
/// <summary>
/// The MERGETYPEFX constant.
/// </summary>
internal static readonly __Symbol _mergetypefx=new __Symbol("MERGETYPEFX");
/// <summary>
/// The SORTORDERFX constant.
/// </summary>
internal static readonly __Symbol _sortorderfx=new __Symbol("SORTORDERFX");
/// <summary>
/// The PBHELP constant.
/// </summary>
internal static readonly __Symbol _pbhelp=new __Symbol("PBHELP");
/// <summary>
/// The ADDRESSRBG constant.
/// </summary>
internal static readonly __Symbol _addressrbg=new __Symbol("ADDRESSRBG");
/// <summary>
/// The MERGENEWWINDOW constant.
/// </summary>
internal static readonly __Symbol _mergenewwindow=new __Symbol("MERGENEWWINDOW");
/// <summary>
/// The TCHILD constant.
/// </summary>
internal static readonly __Symbol _tchild=new __Symbol("TCHILD");
/// <summary>
/// The TDATE2 constant.
/// </summary>
internal static readonly __Symbol _tdate2=new __Symbol("TDATE2");
/// <summary>
/// The TINV constant.
/// </summary>
internal static readonly __Symbol _tinv=new __Symbol("TINV");
/// <summary>
/// The TLOG constant.
/// </summary>
internal static readonly __Symbol _tlog=new __Symbol("TLOG");
/// <summary>
/// The TCRD constant.
/// </summary>
internal static readonly __Symbol _tcrd=new __Symbol("TCRD");
/// <summary>
/// The TDR constant.
/// </summary>
internal static readonly __Symbol _tdr=new __Symbol("TDR");
/// <summary>
/// The TCOUNTY constant.
/// </summary>
internal static readonly __Symbol _tcounty=new __Symbol("TCOUNTY");
/// <summary>
/// The TLDESC constant.
/// </summary>
internal static readonly __Symbol _tldesc=new __Symbol("TLDESC");
/// <summary>
/// The FBATCH constant.
/// </summary>
internal static readonly __Symbol _fbatch=new __Symbol("FBATCH");
/// <summary>
/// The OBATCH constant.
/// </summary>
internal static readonly __Symbol _obatch=new __Symbol("OBATCH");
/// <summary>
/// The FBDATE constant.
/// </summary>
internal static readonly __Symbol _fbdate=new __Symbol("FBDATE");
/// <summary>
/// The F20ASSOC constant.
/// </summary>
internal static readonly __Symbol _f20assoc=new __Symbol("F20ASSOC");
/// <summary>
/// The BATCHSLE constant.
/// </summary>
internal static readonly __Symbol _batchsle=new __Symbol("BATCHSLE");
/// <summary>
/// The BATCHDSLE constant.
/// </summary>
internal static readonly __Symbol _batchdsle=new __Symbol("BATCHDSLE");
/// <summary>
/// The ALPHACBX constant.
/// </summary>
internal static readonly __Symbol _alphacbx=new __Symbol("ALPHACBX");
/// <summary>
/// The TIMECBX constant.
/// </summary>
internal static readonly __Symbol _timecbx=new __Symbol("TIMECBX");
/// <summary>
/// The ACCOUNTSLE constant.
/// </summary>
internal static readonly __Symbol _accountsle=new __Symbol("ACCOUNTSLE");
/// <summary>
/// The ACCOUNTDSLE constant.
/// </summary>
internal static readonly __Symbol _accountdsle=new __Symbol("ACCOUNTDSLE");
/// <summary>
/// The ITEMCODEGB constant.
/// </summary>
internal static readonly __Symbol _itemcodegb=new __Symbol("ITEMCODEGB");
/// <summary>
/// The DRCRCBX constant.
/// </summary>
internal static readonly __Symbol _drcrcbx=new __Symbol("DRCRCBX");
/// <summary>
/// The NONERB constant.
/// </summary>
internal static readonly __Symbol _nonerb=new __Symbol("NONERB");
/// <summary>
/// The CASHACCTRB constant.
/// </summary>
internal static readonly __Symbol _cashacctrb=new __Symbol("CASHACCTRB");
/// <summary>
/// The ITEMRB constant.
/// </summary>
internal static readonly __Symbol _itemrb=new __Symbol("ITEMRB");
/// <summary>
/// The BATCHGB constant.
/// </summary>
internal static readonly __Symbol _batchgb=new __Symbol("BATCHGB");
/// <summary>
/// The SUBTOTALRBG constant.
/// </summary>
internal static readonly __Symbol _subtotalrbg=new __Symbol("SUBTOTALRBG");
/// <summary>
/// The DCASHREPWIN constant.
/// </summary>
internal static readonly __Symbol _dcashrepwin=new __Symbol("DCASHREPWIN");
}
