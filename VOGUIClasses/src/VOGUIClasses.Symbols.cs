/*
 * Builds a fixed set of X# runtime symbols, each from an uppercase name string, and keeps them in
 * static readonly fields so other code in the assembly can use a ready-made __Symbol instead of
 * constructing one from a literal at each use. The only control flow is type initialization: the
 * runtime runs every field initializer in declaration order before any field is first read, and
 * the fields are never reassigned afterwards. No initializer reads another field, so the order of
 * the declarations has no effect on their values. Each field is named by putting one underscore in
 * front of its lowercased name string, and new entries should follow the same rule.
 */
using XSharp;

/// <summary>
/// Being static, the class cannot be instantiated and holds no per-instance state. Being internal,
/// it is visible only inside its own assembly. It has no explicit static constructor, so the
/// runtime may run the field initializers at any point before the first field access rather than at
/// that exact moment. If any __Symbol constructor call throws during that run, type initialization
/// fails and every later read of any field in this class raises TypeInitializationException, not
/// just reads of the failing one.
/// </summary>
internal static class GuiKeywordSymbols {
    /// <summary>
    /// The __Symbol constructor builds the value from the exact string given, so the string, not
    /// the field name, decides which symbol a caller receives. If the string changed while the name
    /// stayed the same, every caller would get a different symbol under the same identifier.
    /// </summary>
    internal static readonly __Symbol _addaccelerator = new __Symbol("ADDACCELERATOR");
    /// <summary>
    /// ACCELERATOR and ADDACCELERATOR are two separate strings and so give two separate symbols. A
    /// shared ending in the text creates no link between them.
    /// </summary>
    internal static readonly __Symbol _accelerator = new __Symbol("ACCELERATOR");
    /// <summary>
    /// The naming rule traced: "INIT" lowercased is "init", and one leading underscore gives
    /// "_init". Renaming the field breaks its references within the assembly but does not change
    /// the symbol. Editing the string changes the symbol but leaves the references compiling.
    /// </summary>
    internal static readonly __Symbol _init = new __Symbol("INIT");
    internal static readonly __Symbol _statusbar = new __Symbol("STATUSBAR");
    internal static readonly __Symbol _databrowser = new __Symbol("DATABROWSER");
    internal static readonly __Symbol _datalistview = new __Symbol("DATALISTVIEW");
    internal static readonly __Symbol _additem = new __Symbol("ADDITEM");
    /// <summary>
    /// Related-looking names such as BASELISTBOX, COMBOBOX and LISTBOX further down are independent
    /// entries. Nothing in this class groups them or links them, and each field stands on its own.
    /// </summary>
    internal static readonly __Symbol _baselistbox = new __Symbol("BASELISTBOX");
    internal static readonly __Symbol _combobox = new __Symbol("COMBOBOX");
    internal static readonly __Symbol _deleteitem = new __Symbol("DELETEITEM");
    internal static readonly __Symbol _finditem = new __Symbol("FINDITEM");
    internal static readonly __Symbol _getitem = new __Symbol("GETITEM");
    /// <summary>
    /// Every string in the class is uppercase, so a new entry written in lowercase or mixed case
    /// would break the visual match with its neighbours and with the field-name rule.
    /// </summary>
    internal static readonly __Symbol _settop = new __Symbol("SETTOP");
    internal static readonly __Symbol _bitmap = new __Symbol("BITMAP");
    internal static readonly __Symbol _bitmapobject = new __Symbol("BITMAPOBJECT");
    internal static readonly __Symbol _brush = new __Symbol("BRUSH");
    internal static readonly __Symbol _datawindow = new __Symbol("DATAWINDOW");
    internal static readonly __Symbol _checked = new __Symbol("CHECKED");
    internal static readonly __Symbol _checkbox = new __Symbol("CHECKBOX");
    internal static readonly __Symbol _textvalue = new __Symbol("TEXTVALUE");
    internal static readonly __Symbol _childappwindow = new __Symbol("CHILDAPPWINDOW");
    internal static readonly __Symbol _shellwindow = new __Symbol("SHELLWINDOW");
    /// <summary>
    /// The rule holds for strings that already start with underscores. "__FORMFRAME" lowercases to
    /// "__formframe", and the extra leading underscore gives "___formframe", so a field name with
    /// three underscores always means a string with two.
    /// </summary>
    internal static readonly __Symbol ___formframe = new __Symbol("__FORMFRAME");
    internal static readonly __Symbol _dialogwindow = new __Symbol("DIALOGWINDOW");
    internal static readonly __Symbol _getitemsize = new __Symbol("GETITEMSIZE");
    internal static readonly __Symbol _clipboard = new __Symbol("CLIPBOARD");
    internal static readonly __Symbol _insert = new __Symbol("INSERT");
    internal static readonly __Symbol _retrievebitmap = new __Symbol("RETRIEVEBITMAP");
    internal static readonly __Symbol _retrievestring = new __Symbol("RETRIEVESTRING");
    internal static readonly __Symbol _currenttext = new __Symbol("CURRENTTEXT");
    internal static readonly __Symbol _comboboxex = new __Symbol("COMBOBOXEX");
    internal static readonly __Symbol _setexcbstyle = new __Symbol("SETEXCBSTYLE");
    /// <summary>
    /// Like the other double-underscore strings, "__UNLINK" is just a string argument to the
    /// constructor. The class handles the leading underscores no differently from any other
    /// characters.
    /// </summary>
    internal static readonly __Symbol ___unlink = new __Symbol("__UNLINK");
    internal static readonly __Symbol _control = new __Symbol("CONTROL");
    /// <summary>
    /// "__VALUE" here and "VAL" further down are separate strings and separate symbols, even though
    /// one text begins with the other.
    /// </summary>
    internal static readonly __Symbol ___value = new __Symbol("__VALUE");
    internal static readonly __Symbol _background = new __Symbol("BACKGROUND");
    internal static readonly __Symbol _create = new __Symbol("CREATE");
    internal static readonly __Symbol _paintbackground = new __Symbol("PAINTBACKGROUND");
    internal static readonly __Symbol ___tooltiphandle = new __Symbol("__TOOLTIPHANDLE");
    internal static readonly __Symbol _drop = new __Symbol("DROP");
    internal static readonly __Symbol _fieldspec = new __Symbol("FIELDSPEC");
    internal static readonly __Symbol _handle = new __Symbol("HANDLE");
    internal static readonly __Symbol _hyperlabel = new __Symbol("HYPERLABEL");
    /// <summary>
    /// "__SETUPDATACONTROL" goes through the same naming trace: lowercase it and add one
    /// underscore, giving the three-underscore field name.
    /// </summary>
    internal static readonly __Symbol ___setupdatacontrol = new __Symbol("__SETUPDATACONTROL");
    internal static readonly __Symbol _linkdf = new __Symbol("LINKDF");
    internal static readonly __Symbol _isbasefield = new __Symbol("ISBASEFIELD");
    internal static readonly __Symbol _dbserver = new __Symbol("DBSERVER");
    internal static readonly __Symbol _sqlselect = new __Symbol("SQLSELECT");
    internal static readonly __Symbol _sqltable = new __Symbol("SQLTABLE");
    internal static readonly __Symbol _jdataserver = new __Symbol("JDATASERVER");
    internal static readonly __Symbol _origin = new __Symbol("ORIGIN");
    /// <summary>
    /// The fields are declared one per line with no blank-line sections. Their position in the list
    /// has no meaning for the values, so entries can be reordered freely without changing any
    /// symbol.
    /// </summary>
    internal static readonly __Symbol _registertimer = new __Symbol("REGISTERTIMER");
    internal static readonly __Symbol _setexstyle = new __Symbol("SETEXSTYLE");
    internal static readonly __Symbol _setstyle = new __Symbol("SETSTYLE");
    internal static readonly __Symbol _size = new __Symbol("SIZE");
    internal static readonly __Symbol _status = new __Symbol("STATUS");
    internal static readonly __Symbol _valuechanged = new __Symbol("VALUECHANGED");
    internal static readonly __Symbol _controlwindow = new __Symbol("CONTROLWINDOW");
    internal static readonly __Symbol _cursor = new __Symbol("CURSOR");
    internal static readonly __Symbol _position = new __Symbol("POSITION");
    internal static readonly __Symbol _addcolumn = new __Symbol("ADDCOLUMN");
    internal static readonly __Symbol _oleobject = new __Symbol("OLEOBJECT");
    internal static readonly __Symbol _oledbstorage = new __Symbol("OLEDBSTORAGE");
    /// <summary>
    /// "__FINDCOLUMN" and "GETCOLUMN" elsewhere in the list are separate strings. Keep the
    /// underscore count in each field name matched to the underscores in its string, so the name
    /// tells a reader which one is meant.
    /// </summary>
    internal static readonly __Symbol ___findcolumn = new __Symbol("__FINDCOLUMN");
    internal static readonly __Symbol _changebackground = new __Symbol("CHANGEBACKGROUND");
    internal static readonly __Symbol _changefont = new __Symbol("CHANGEFONT");
    internal static readonly __Symbol _changetextcolor = new __Symbol("CHANGETEXTCOLOR");
    internal static readonly __Symbol _celldoubleclick = new __Symbol("CELLDOUBLECLICK");
    internal static readonly __Symbol _enableborder = new __Symbol("ENABLEBORDER");
    internal static readonly __Symbol _enablecolumnmove = new __Symbol("ENABLECOLUMNMOVE");
    internal static readonly __Symbol _enablecolumnresize = new __Symbol("ENABLECOLUMNRESIZE");
    internal static readonly __Symbol _enablecolumntitles = new __Symbol("ENABLECOLUMNTITLES");
    internal static readonly __Symbol _enablegrid = new __Symbol("ENABLEGRID");
    internal static readonly __Symbol _enablehorizontalscroll = new __Symbol("ENABLEHORIZONTALSCROLL");
    internal static readonly __Symbol _enablehorizontalsplit = new __Symbol("ENABLEHORIZONTALSPLIT");
    internal static readonly __Symbol _enableverticalscroll = new __Symbol("ENABLEVERTICALSCROLL");
    internal static readonly __Symbol _enableverticalsplit = new __Symbol("ENABLEVERTICALSPLIT");
    internal static readonly __Symbol _getcolumn = new __Symbol("GETCOLUMN");
    internal static readonly __Symbol _performvalidations = new __Symbol("PERFORMVALIDATIONS");
    /// <summary>
    /// "__SCATTER" here and "__GATHER" further down are separate entries whose placement in the
    /// list carries no meaning. Each field is initialized on its own from its own string.
    /// </summary>
    internal static readonly __Symbol ___scatter = new __Symbol("__SCATTER");
    internal static readonly __Symbol _setcaption = new __Symbol("SETCAPTION");
    internal static readonly __Symbol _setcolumn = new __Symbol("SETCOLUMN");
    internal static readonly __Symbol _setcolumnfocus = new __Symbol("SETCOLUMNFOCUS");
    internal static readonly __Symbol _setpointer = new __Symbol("SETPOINTER");
    internal static readonly __Symbol _pointer = new __Symbol("POINTER");
    internal static readonly __Symbol _setstandardstyle = new __Symbol("SETSTANDARDSTYLE");
    /// <summary>
    /// "USE" here and "USED" further down are two strings and two symbols. A field chosen by its
    /// prefix alone would yield the wrong symbol.
    /// </summary>
    internal static readonly __Symbol _use = new __Symbol("USE");
    /// <summary>
    /// "VAL" is a whole string of its own and is not shortened from any longer name. The field
    /// holds exactly the symbol built from these three letters.
    /// </summary>
    internal static readonly __Symbol _val = new __Symbol("VAL");
    internal static readonly __Symbol _alignment = new __Symbol("ALIGNMENT");
    internal static readonly __Symbol _datacolumn = new __Symbol("DATACOLUMN");
    internal static readonly __Symbol _enablecelldraw = new __Symbol("ENABLECELLDRAW");
    internal static readonly __Symbol _overwrite = new __Symbol("OVERWRITE");
    internal static readonly __Symbol _setmodified = new __Symbol("SETMODIFIED");
    internal static readonly __Symbol _setvalue = new __Symbol("SETVALUE");
    internal static readonly __Symbol _width = new __Symbol("WIDTH");
    internal static readonly __Symbol _loadcontainerdll = new __Symbol("LOADCONTAINERDLL");
    /// <summary>
    /// "ORDERKEYCOUNT", "ORDERKEYNO" and "ORDERKEYGOTO" are declared next to each other but are
    /// independent. Removing one changes neither of the others.
    /// </summary>
    internal static readonly __Symbol _orderkeycount = new __Symbol("ORDERKEYCOUNT");
    internal static readonly __Symbol _orderkeyno = new __Symbol("ORDERKEYNO");
    internal static readonly __Symbol _orderkeygoto = new __Symbol("ORDERKEYGOTO");
    internal static readonly __Symbol _indexord = new __Symbol("INDEXORD");
    internal static readonly __Symbol _viewswitch = new __Symbol("VIEWSWITCH");
    internal static readonly __Symbol ___notifychanges = new __Symbol("__NOTIFYCHANGES");
    internal static readonly __Symbol _browseview = new __Symbol("BROWSEVIEW");
    internal static readonly __Symbol _formview = new __Symbol("FORMVIEW");
    internal static readonly __Symbol _noattachedserver = new __Symbol("NOATTACHEDSERVER");
    internal static readonly __Symbol _validaterecord = new __Symbol("VALIDATERECORD");
    internal static readonly __Symbol _invalidrecord = new __Symbol("INVALIDRECORD");
    internal static readonly __Symbol _recinvalid = new __Symbol("RECINVALID");
    internal static readonly __Symbol _nodelete = new __Symbol("NODELETE");
    /// <summary>
    /// Compare with "__SCATTER" above. Both have the double-underscore form, and both field names
    /// have three underscores under the naming rule.
    /// </summary>
    internal static readonly __Symbol ___gather = new __Symbol("__GATHER");
    internal static readonly __Symbol ___refreshdata = new __Symbol("__REFRESHDATA");
    internal static readonly __Symbol _currentcolumn = new __Symbol("CURRENTCOLUMN");
    internal static readonly __Symbol _used = new __Symbol("USED");
    internal static readonly __Symbol _filespec = new __Symbol("FILESPEC");
    internal static readonly __Symbol _errinfo = new __Symbol("ERRINFO");
    internal static readonly __Symbol _browser = new __Symbol("BROWSER");
    internal static readonly __Symbol _refresh = new __Symbol("REFRESH");
    internal static readonly __Symbol _clear = new __Symbol("CLEAR");
    internal static readonly __Symbol _clearrelation = new __Symbol("CLEARRELATION");
    internal static readonly __Symbol _commit = new __Symbol("COMMIT");
    /// <summary>
    /// "CCNONE" through "CCFILE", together with "CONCURRENCYCONTROL" just after them, are five plus
    /// one separate entries. Sharing the "CC" start gives them no common value or ordering inside
    /// this class.
    /// </summary>
    internal static readonly __Symbol _ccnone = new __Symbol("CCNONE");
    internal static readonly __Symbol _ccoptimistic = new __Symbol("CCOPTIMISTIC");
    internal static readonly __Symbol _ccstable = new __Symbol("CCSTABLE");
    internal static readonly __Symbol _ccrepeatable = new __Symbol("CCREPEATABLE");
    internal static readonly __Symbol _ccfile = new __Symbol("CCFILE");
    internal static readonly __Symbol _concurrencycontrol = new __Symbol("CONCURRENCYCONTROL");
    /// <summary>
    /// Short generic strings such as "BOTH", "COPY" and "CUT" get fields named directly from the
    /// lowercased text, so "_both", "_copy" and "_cut" follow the rule without any special case.
    /// </summary>
    internal static readonly __Symbol _both = new __Symbol("BOTH");
    internal static readonly __Symbol _copy = new __Symbol("COPY");
    internal static readonly __Symbol _cut = new __Symbol("CUT");
    internal static readonly __Symbol ___adjustclient = new __Symbol("__ADJUSTCLIENT");
    internal static readonly __Symbol _browse = new __Symbol("BROWSE");
    internal static readonly __Symbol _disable = new __Symbol("DISABLE");
    internal static readonly __Symbol _enable = new __Symbol("ENABLE");
    internal static readonly __Symbol _window = new __Symbol("WINDOW");
    internal static readonly __Symbol _helpdisplay = new __Symbol("HELPDISPLAY");
    /// <summary>
    /// "__DDIMP" is used exactly as written. Its field name is nothing more than the lowercased
    /// string with an added underscore.
    /// </summary>
    internal static readonly __Symbol ___ddimp = new __Symbol("__DDIMP");
    internal static readonly __Symbol _createfrominsertdialog = new __Symbol("CREATEFROMINSERTDIALOG");
    internal static readonly __Symbol _lastfocus = new __Symbol("LASTFOCUS");
    internal static readonly __Symbol _deleted = new __Symbol("DELETED");
    internal static readonly __Symbol _paste = new __Symbol("PASTE");
    internal static readonly __Symbol _createfrompastedialog = new __Symbol("CREATEFROMPASTEDIALOG");
    internal static readonly __Symbol _setrelation = new __Symbol("SETRELATION");
    internal static readonly __Symbol _setselectiverelation = new __Symbol("SETSELECTIVERELATION");
    internal static readonly __Symbol _invalidcontrol = new __Symbol("INVALIDCONTROL");
    /// <summary>
    /// "__STATUSOK" and "STATUS" elsewhere in the list are separate symbols. The field names differ
    /// in their underscore count and in their tail, matching their strings.
    /// </summary>
    internal static readonly __Symbol ___statusok = new __Symbol("__STATUSOK");
    internal static readonly __Symbol _invalidcolumn = new __Symbol("INVALIDCOLUMN");
    internal static readonly __Symbol _undo = new __Symbol("UNDO");
    internal static readonly __Symbol _odataserver = new __Symbol("ODATASERVER");
    internal static readonly __Symbol _viewas = new __Symbol("VIEWAS");
    internal static readonly __Symbol _suspendupdate = new __Symbol("SUSPENDUPDATE");
    internal static readonly __Symbol _restoreupdate = new __Symbol("RESTOREUPDATE");
    internal static readonly __Symbol ___setcolors = new __Symbol("__SETCOLORS");
    internal static readonly __Symbol _mousedrag = new __Symbol("MOUSEDRAG");
    internal static readonly __Symbol _appmessage = new __Symbol("APPMESSAGE");
    internal static readonly __Symbol _dispatchunknown = new __Symbol("DISPATCHUNKNOWN");
    internal static readonly __Symbol _oddrawitem = new __Symbol("ODDRAWITEM");
    internal static readonly __Symbol _odmeasureitem = new __Symbol("ODMEASUREITEM");
    internal static readonly __Symbol _odmenuchar = new __Symbol("ODMENUCHAR");
    /// <summary>
    /// "__DOCAPP" and "__WINDAPP" further down are separate entries. Each field is a read-only
    /// reference to the symbol built from its own string.
    /// </summary>
    internal static readonly __Symbol ___docapp = new __Symbol("__DOCAPP");
    internal static readonly __Symbol _dragleave = new __Symbol("DRAGLEAVE");
    internal static readonly __Symbol _dragover = new __Symbol("DRAGOVER");
    internal static readonly __Symbol _dragdropclient = new __Symbol("DRAGDROPCLIENT");
    internal static readonly __Symbol _dragdropserver = new __Symbol("DRAGDROPSERVER");
    internal static readonly __Symbol _drawobject = new __Symbol("DRAWOBJECT");
    internal static readonly __Symbol _hittest = new __Symbol("HITTEST");
    internal static readonly __Symbol _rasteroperation = new __Symbol("RASTEROPERATION");
    internal static readonly __Symbol _caption = new __Symbol("CAPTION");
    internal static readonly __Symbol _edit = new __Symbol("EDIT");
    internal static readonly __Symbol _modified = new __Symbol("MODIFIED");
    internal static readonly __Symbol _selectedtext = new __Symbol("SELECTEDTEXT");
    internal static readonly __Symbol _selection = new __Symbol("SELECTION");
    internal static readonly __Symbol _textlimit = new __Symbol("TEXTLIMIT");
    internal static readonly __Symbol _nullable = new __Symbol("NULLABLE");
    /// <summary>
    /// Because the fields are readonly, code outside the type initializer cannot reassign
    /// "_focusselect" or any other entry. A caller that needs another symbol must use another field
    /// or build its own.
    /// </summary>
    internal static readonly __Symbol _focusselect = new __Symbol("FOCUSSELECT");
    internal static readonly __Symbol _singlelineedit = new __Symbol("SINGLELINEEDIT");
    internal static readonly __Symbol _picture = new __Symbol("PICTURE");
    internal static readonly __Symbol _scrmode = new __Symbol("SCRMODE");
    internal static readonly __Symbol _filename = new __Symbol("FILENAME");
    internal static readonly __Symbol _dragevent = new __Symbol("DRAGEVENT");
    internal static readonly __Symbol ___getpaintrect = new __Symbol("__GETPAINTRECT");
    internal static readonly __Symbol _tabcontrol = new __Symbol("TABCONTROL");
    internal static readonly __Symbol ___windapp = new __Symbol("__WINDAPP");
    internal static readonly __Symbol ___formdialogwindow = new __Symbol("__FORMDIALOGWINDOW");
    internal static readonly __Symbol _menu = new __Symbol("MENU");
    internal static readonly __Symbol _appwindow = new __Symbol("APPWINDOW");
    internal static readonly __Symbol _slider = new __Symbol("SLIDER");
    internal static readonly __Symbol _spinner = new __Symbol("SPINNER");
    /// <summary>
    /// "__FOCUSTV", "__FOCUSLV", "__EXPLORERTV" and "__EXPLORERLV" are four separate symbols. Only
    /// the last two letters tell each pair apart, so copying one of these lines to make a new entry
    /// needs care with both the string and the field name.
    /// </summary>
    internal static readonly __Symbol ___focustv = new __Symbol("__FOCUSTV");
    internal static readonly __Symbol ___focuslv = new __Symbol("__FOCUSLV");
    internal static readonly __Symbol ___explorertv = new __Symbol("__EXPLORERTV");
    internal static readonly __Symbol ___explorerlv = new __Symbol("__EXPLORERLV");
    internal static readonly __Symbol _defaultsort = new __Symbol("DEFAULTSORT");
    internal static readonly __Symbol _fixedbitmap = new __Symbol("FIXEDBITMAP");
    internal static readonly __Symbol _fixedtext = new __Symbol("FIXEDTEXT");
    internal static readonly __Symbol _tabsize = new __Symbol("TABSIZE");
    internal static readonly __Symbol _formattedtextobject = new __Symbol("FORMATTEDTEXTOBJECT");
    internal static readonly __Symbol _addcontrol = new __Symbol("ADDCONTROL");
    internal static readonly __Symbol _changeformsize = new __Symbol("CHANGEFORMSIZE");
    /// <summary>
    /// "__AUTORESIZE" follows the same three-underscore naming as every other double-underscore
    /// string in the class.
    /// </summary>
    internal static readonly __Symbol ___autoresize = new __Symbol("__AUTORESIZE");
    internal static readonly __Symbol _keyword = new __Symbol("KEYWORD");
    internal static readonly __Symbol _show = new __Symbol("SHOW");
    internal static readonly __Symbol _alink = new __Symbol("ALINK");
    internal static readonly __Symbol _icon = new __Symbol("ICON");
    internal static readonly __Symbol _add = new __Symbol("ADD");
    internal static readonly __Symbol _imagelist = new __Symbol("IMAGELIST");
    /// <summary>
    /// The field name matches "CHANGDATA" letter for letter, as the naming rule requires. A string
    /// spelled any other way would produce a different symbol, so the spelling in the string is
    /// what a match depends on.
    /// </summary>
    internal static readonly __Symbol _changdata = new __Symbol("CHANGDATA");
    internal static readonly __Symbol _ipcclient = new __Symbol("IPCCLIENT");
    internal static readonly __Symbol _clienterror = new __Symbol("CLIENTERROR");
    internal static readonly __Symbol _ipcserver = new __Symbol("IPCSERVER");
    internal static readonly __Symbol _updatetopic = new __Symbol("UPDATETOPIC");
    internal static readonly __Symbol _dispatch = new __Symbol("DISPATCH");
    internal static readonly __Symbol _ipctopic = new __Symbol("IPCTOPIC");
    internal static readonly __Symbol _ipctopicdata = new __Symbol("IPCTOPICDATA");
    internal static readonly __Symbol _lineobject = new __Symbol("LINEOBJECT");
    internal static readonly __Symbol _pen = new __Symbol("PEN");
    internal static readonly __Symbol _listbox = new __Symbol("LISTBOX");
    internal static readonly __Symbol _changeselected = new __Symbol("CHANGESELECTED");
    internal static readonly __Symbol _currentitem = new __Symbol("CURRENTITEM");
    internal static readonly __Symbol _currentitemno = new __Symbol("CURRENTITEMNO");
    internal static readonly __Symbol _deselectitem = new __Symbol("DESELECTITEM");
    /// <summary>
    /// "__SUBCLASSFORDRAGLIST" is the longest kind of entry here, but length does not matter. The
    /// constructor receives it whole and the field stores the result.
    /// </summary>
    internal static readonly __Symbol ___subclassfordraglist = new __Symbol("__SUBCLASSFORDRAGLIST");
    internal static readonly __Symbol _getlookuptable = new __Symbol("GETLOOKUPTABLE");
    internal static readonly __Symbol _reccount = new __Symbol("RECCOUNT");
    internal static readonly __Symbol _fillusing = new __Symbol("FILLUSING");
    internal static readonly __Symbol _selectitem = new __Symbol("SELECTITEM");
    internal static readonly __Symbol _iconview = new __Symbol("ICONVIEW");
    internal static readonly __Symbol _smalliconview = new __Symbol("SMALLICONVIEW");
    internal static readonly __Symbol _listview = new __Symbol("LISTVIEW");
    internal static readonly __Symbol _reportview = new __Symbol("REPORTVIEW");
    internal static readonly __Symbol _getnextitem = new __Symbol("GETNEXTITEM");
    internal static readonly __Symbol _setexlvstyle = new __Symbol("SETEXLVSTYLE");
    /// <summary>
    /// "TILEVIEW" sits among the other view-name strings such as "ICONVIEW" and "REPORTVIEW", but
    /// nothing in this class treats them as a set or gives them numeric values.
    /// </summary>
    internal static readonly __Symbol _tileview = new __Symbol("TILEVIEW");
    internal static readonly __Symbol _listviewcolumn = new __Symbol("LISTVIEWCOLUMN");
    internal static readonly __Symbol _registeritem = new __Symbol("REGISTERITEM");
    internal static readonly __Symbol _showpopup = new __Symbol("SHOWPOPUP");
    internal static readonly __Symbol _unregisteritem = new __Symbol("UNREGISTERITEM");
    internal static readonly __Symbol _getline = new __Symbol("GETLINE");
    internal static readonly __Symbol _multilineedit = new __Symbol("MULTILINEEDIT");
    internal static readonly __Symbol _getlinelength = new __Symbol("GETLINELENGTH");
    internal static readonly __Symbol _scrollhorizontal = new __Symbol("SCROLLHORIZONTAL");
    internal static readonly __Symbol _scrollvertical = new __Symbol("SCROLLVERTICAL");
    internal static readonly __Symbol _multimediacontainer = new __Symbol("MULTIMEDIACONTAINER");
    /// <summary>
    /// "LOADSPLITWINDOWDLL" and "LOADCONTAINERDLL" above are plain name strings. Declaring them
    /// here only builds symbols and runs nothing.
    /// </summary>
    internal static readonly __Symbol _loadsplitwindowdll = new __Symbol("LOADSPLITWINDOWDLL");
    internal static readonly __Symbol _splitwindow = new __Symbol("SPLITWINDOW");
    internal static readonly __Symbol _onolestatusmessage = new __Symbol("ONOLESTATUSMESSAGE");
    internal static readonly __Symbol _printer = new __Symbol("PRINTER");
    internal static readonly __Symbol _printererror = new __Symbol("PRINTERERROR");
    internal static readonly __Symbol _printerexpose = new __Symbol("PRINTEREXPOSE");
    internal static readonly __Symbol _start = new __Symbol("START");
    internal static readonly __Symbol _printingdevice = new __Symbol("PRINTINGDEVICE");
    internal static readonly __Symbol _pressed = new __Symbol("PRESSED");
    internal static readonly __Symbol _radiobutton = new __Symbol("RADIOBUTTON");
    internal static readonly __Symbol _radiobuttongroup = new __Symbol("RADIOBUTTONGROUP");
    internal static readonly __Symbol _hide = new __Symbol("HIDE");
    internal static readonly __Symbol _resourcefile = new __Symbol("RESOURCEFILE");
    internal static readonly __Symbol _resourceid = new __Symbol("RESOURCEID");
    internal static readonly __Symbol _resourcestring = new __Symbol("RESOURCESTRING");
    internal static readonly __Symbol _change = new __Symbol("CHANGE");
    internal static readonly __Symbol _keep = new __Symbol("KEEP");
    internal static readonly __Symbol _remove = new __Symbol("REMOVE");
    internal static readonly __Symbol _blocksize = new __Symbol("BLOCKSIZE");
    internal static readonly __Symbol _scrollbar = new __Symbol("SCROLLBAR");
    internal static readonly __Symbol _pagesize = new __Symbol("PAGESIZE");
    internal static readonly __Symbol _range = new __Symbol("RANGE");
    internal static readonly __Symbol _setinfo = new __Symbol("SETINFO");
    internal static readonly __Symbol _thumbposition = new __Symbol("THUMBPOSITION");
    internal static readonly __Symbol _unitsize = new __Symbol("UNITSIZE");
    internal static readonly __Symbol _shapeobject = new __Symbol("SHAPEOBJECT");
    internal static readonly __Symbol _arrange = new __Symbol("ARRANGE");
    internal static readonly __Symbol ___updateactiveobject = new __Symbol("__UPDATEACTIVEOBJECT");
    internal static readonly __Symbol _toolbar = new __Symbol("TOOLBAR");
    /// <summary>
    /// "HORIZONTALSLIDER", "HORIZONTALSELECTIONSLIDER", "VERTICALSLIDER" and
    /// "VERTICALSELECTIONSLIDER" are interleaved with the side names "TOP", "BOTTOM", "RIGHT" and
    /// "LEFT". The interleaving has no effect, since no field refers to another.
    /// </summary>
    internal static readonly __Symbol _horizontalslider = new __Symbol("HORIZONTALSLIDER");
    internal static readonly __Symbol _horizontalselectionslider = new __Symbol("HORIZONTALSELECTIONSLIDER");
    internal static readonly __Symbol _top = new __Symbol("TOP");
    internal static readonly __Symbol _bottom = new __Symbol("BOTTOM");
    internal static readonly __Symbol _verticalslider = new __Symbol("VERTICALSLIDER");
    internal static readonly __Symbol _verticalselectionslider = new __Symbol("VERTICALSELECTIONSLIDER");
    internal static readonly __Symbol _right = new __Symbol("RIGHT");
    internal static readonly __Symbol _left = new __Symbol("LEFT");
    /// <summary>
    /// "__SPLITVIEW" is separate from "SPLITWINDOW" above. Its field has three underscores because
    /// its string starts with two.
    /// </summary>
    internal static readonly __Symbol ___splitview = new __Symbol("__SPLITVIEW");
    internal static readonly __Symbol _destroy = new __Symbol("DESTROY");
    internal static readonly __Symbol _owner = new __Symbol("OWNER");
    internal static readonly __Symbol ___getformsurface = new __Symbol("__GETFORMSURFACE");
    internal static readonly __Symbol _getdialogwindow = new __Symbol("GETDIALOGWINDOW");
    internal static readonly __Symbol _app = new __Symbol("APP");
    internal static readonly __Symbol _topappwindow = new __Symbol("TOPAPPWINDOW");
    internal static readonly __Symbol _palettedialog = new __Symbol("PALETTEDIALOG");
    internal static readonly __Symbol _selectdialog = new __Symbol("SELECTDIALOG");
    internal static readonly __Symbol _standardcolordialog = new __Symbol("STANDARDCOLORDIALOG");
    internal static readonly __Symbol _textbox = new __Symbol("TEXTBOX");
    internal static readonly __Symbol _standardfontdialog = new __Symbol("STANDARDFONTDIALOG");
    internal static readonly __Symbol _standardfiledialog = new __Symbol("STANDARDFILEDIALOG");
    internal static readonly __Symbol _messagearea = new __Symbol("MESSAGEAREA");
    /// <summary>
    /// "MESSAGEAREA" through "TIMEAREA" are consecutive entries sharing the "AREA" ending. The
    /// class holds each one separately and keeps no count or list of them.
    /// </summary>
    internal static readonly __Symbol _insarea = new __Symbol("INSAREA");
    internal static readonly __Symbol _capslockarea = new __Symbol("CAPSLOCKAREA");
    internal static readonly __Symbol _numlockarea = new __Symbol("NUMLOCKAREA");
    internal static readonly __Symbol _scrolllockarea = new __Symbol("SCROLLLOCKAREA");
    internal static readonly __Symbol _memoryarea = new __Symbol("MEMORYAREA");
    internal static readonly __Symbol _positionarea = new __Symbol("POSITIONAREA");
    internal static readonly __Symbol _timearea = new __Symbol("TIMEAREA");
    /// <summary>
    /// "__SUBFORM", "__FORMWINDOW" and "__FORMDIALOGWINDOW" follow the same double-underscore
    /// convention. Their nearness to the other form-related names is only placement.
    /// </summary>
    internal static readonly __Symbol ___subform = new __Symbol("__SUBFORM");
    internal static readonly __Symbol ___formwindow = new __Symbol("__FORMWINDOW");
    internal static readonly __Symbol _tabinit = new __Symbol("TABINIT");
    internal static readonly __Symbol _beep = new __Symbol("BEEP");
    internal static readonly __Symbol _text = new __Symbol("TEXT");
    /// <summary>
    /// "TYPE" and "TEXT" are short, common words, but each is still just a string handed to the
    /// constructor, and the field holds the resulting symbol.
    /// </summary>
    internal static readonly __Symbol _type = new __Symbol("TYPE");
    internal static readonly __Symbol _textcontrol = new __Symbol("TEXTCONTROL");
    internal static readonly __Symbol _font = new __Symbol("FONT");
    internal static readonly __Symbol _controlfont = new __Symbol("CONTROLFONT");
    internal static readonly __Symbol _auto = new __Symbol("AUTO");
    internal static readonly __Symbol _textcolor = new __Symbol("TEXTCOLOR");
    internal static readonly __Symbol _color = new __Symbol("COLOR");
    internal static readonly __Symbol _textobject = new __Symbol("TEXTOBJECT");
    internal static readonly __Symbol _displaytext = new __Symbol("DISPLAYTEXT");
    /// <summary>
    /// "BUTTONID", "CONTROLID" and "MENUITEMID" further down are three separate symbols. None of
    /// them is derived from the others.
    /// </summary>
    internal static readonly __Symbol _buttonid = new __Symbol("BUTTONID");
    internal static readonly __Symbol _controlid = new __Symbol("CONTROLID");
    internal static readonly __Symbol _addsubtoolbarband = new __Symbol("ADDSUBTOOLBARBAND");
    internal static readonly __Symbol _maintoolbar = new __Symbol("MAINTOOLBAR");
    internal static readonly __Symbol _appenditem = new __Symbol("APPENDITEM");
    internal static readonly __Symbol _buttonsize = new __Symbol("BUTTONSIZE");
    internal static readonly __Symbol _buttonstyle = new __Symbol("BUTTONSTYLE");
    internal static readonly __Symbol _clickitem = new __Symbol("CLICKITEM");
    internal static readonly __Symbol _insertitem = new __Symbol("INSERTITEM");
    internal static readonly __Symbol _rows = new __Symbol("ROWS");
    internal static readonly __Symbol _doaction = new __Symbol("DOACTION");
    /// <summary>
    /// The toolbar-item strings "DIMITEM", "UNDIMITEM", "DISABLEITEM", "ENABLEITEM", "HIDEITEM" and
    /// "SHOWITEM" pair up by text only. Each field is initialized on its own and can be removed
    /// without touching its partner.
    /// </summary>
    internal static readonly __Symbol _dimitem = new __Symbol("DIMITEM");
    internal static readonly __Symbol _disableitem = new __Symbol("DISABLEITEM");
    internal static readonly __Symbol _enableitem = new __Symbol("ENABLEITEM");
    internal static readonly __Symbol _hotimagelist = new __Symbol("HOTIMAGELIST");
    internal static readonly __Symbol _disabledimagelist = new __Symbol("DISABLEDIMAGELIST");
    internal static readonly __Symbol _hideitem = new __Symbol("HIDEITEM");
    internal static readonly __Symbol _menuitemid = new __Symbol("MENUITEMID");
    internal static readonly __Symbol _pressitem = new __Symbol("PRESSITEM");
    internal static readonly __Symbol _setimagelist = new __Symbol("SETIMAGELIST");
    internal static readonly __Symbol _showitem = new __Symbol("SHOWITEM");
    internal static readonly __Symbol _unclickitem = new __Symbol("UNCLICKITEM");
    internal static readonly __Symbol _undimitem = new __Symbol("UNDIMITEM");
    /// <summary>
    /// "__GETHANDLEFROMSYMBOL" is stored as a symbol like every other entry. The class itself does
    /// no lookup and holds no handles.
    /// </summary>
    internal static readonly __Symbol ___gethandlefromsymbol = new __Symbol("__GETHANDLEFROMSYMBOL");
    internal static readonly __Symbol _treeview = new __Symbol("TREEVIEW");
    internal static readonly __Symbol _last = new __Symbol("LAST");
    internal static readonly __Symbol _root = new __Symbol("ROOT");
    internal static readonly __Symbol _first = new __Symbol("FIRST");
    internal static readonly __Symbol _sort = new __Symbol("SORT");
    internal static readonly __Symbol _firstvisible = new __Symbol("FIRSTVISIBLE");
    internal static readonly __Symbol _drophighlight = new __Symbol("DROPHIGHLIGHT");
    /// <summary>
    /// "__TIMER" and "REGISTERTIMER" above are separate strings. The underscore count in each field
    /// name tells a reader which one it holds.
    /// </summary>
    internal static readonly __Symbol ___timer = new __Symbol("__TIMER");
    internal static readonly __Symbol _datadialog = new __Symbol("DATADIALOG");
    internal static readonly __Symbol _namesym = new __Symbol("NAMESYM");
    internal static readonly __Symbol _reportqueue = new __Symbol("REPORTQUEUE");
    internal static readonly __Symbol _close = new __Symbol("CLOSE");
    internal static readonly __Symbol _premenucommand = new __Symbol("PREMENUCOMMAND");
    internal static readonly __Symbol _gettiptext = new __Symbol("GETTIPTEXT");
    internal static readonly __Symbol _ipaddress = new __Symbol("IPADDRESS");
    internal static readonly __Symbol _tooltiptext = new __Symbol("TOOLTIPTEXT");
    internal static readonly __Symbol _usehlfortooltip = new __Symbol("USEHLFORTOOLTIP");
    internal static readonly __Symbol _customdraw = new __Symbol("CUSTOMDRAW");
    /// <summary>
    /// "__CACHEHINT" lowercases to "__cachehint" and, with the added underscore, gives the field
    /// name "___cachehint".
    /// </summary>
    internal static readonly __Symbol ___cachehint = new __Symbol("__CACHEHINT");
    internal static readonly __Symbol _dragdropenabled = new __Symbol("DRAGDROPENABLED");
    /// <summary>
    /// Compare with "_finditem" near the top of the class, built from "FINDITEM". The two fields
    /// differ only in their leading underscores, one against three, and they hold two different
    /// symbols, so picking the wrong one is easy to do and hard to spot.
    /// </summary>
    internal static readonly __Symbol ___finditem = new __Symbol("__FINDITEM");
    internal static readonly __Symbol _parentnotify = new __Symbol("PARENTNOTIFY");
    internal static readonly __Symbol _draw = new __Symbol("DRAW");
    /// <summary>
    /// "ENABLEDRAGDROPCLIENT" and "ENABLEDRAGDROPSERVER" sit apart from "DRAGDROPCLIENT" and
    /// "DRAGDROPSERVER" earlier in the list. All four strings differ, so all four symbols differ.
    /// </summary>
    internal static readonly __Symbol _enabledragdropclient = new __Symbol("ENABLEDRAGDROPCLIENT");
    internal static readonly __Symbol _enabledragdropserver = new __Symbol("ENABLEDRAGDROPSERVER");
    internal static readonly __Symbol _enablehelp = new __Symbol("ENABLEHELP");
    internal static readonly __Symbol _paintboundingbox = new __Symbol("PAINTBOUNDINGBOX");
    internal static readonly __Symbol _scroll = new __Symbol("SCROLL");
    internal static readonly __Symbol _sizetext = new __Symbol("SIZETEXT");
    /// <summary>
    /// The last field is not special, because nothing depends on the list's order or length. A new
    /// entry can go anywhere inside the class as long as its string is uppercase and its field name
    /// is that string lowercased with one underscore in front.
    /// </summary>
    internal static readonly __Symbol _textprint = new __Symbol("TEXTPRINT");
}
