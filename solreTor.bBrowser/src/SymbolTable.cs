/// <summary>
/// Holds one shared symbol per name so callers reuse a single instance instead of building a new
/// symbol at each lookup. Every field is static readonly: it is set once, when this class is first
/// touched, and cannot be reassigned afterwards. The initializers run in textual order but none
/// reads another field, so reordering lines changes nothing.
/// </summary>
internal static class SymbolTable {
	/// <summary>
	/// The string passed to the constructor is the symbol's text, and that text is what the grid
	/// matches against. The C# field name is only a handle. Renaming a field is harmless, but
	/// editing the string silently changes which symbol the field holds. Every string here is upper
	/// case and equals its field name; keep new entries the same way so each field name tells you
	/// its symbol's text.
	/// </summary>
	internal static readonly global::XSharp.__Symbol BCELLGROUPITEM = new global::XSharp.__Symbol("BCELLGROUPITEM");
	/// <summary>
	/// global:: makes XSharp resolve from the root namespace, so a type or namespace called XSharp
	/// nested elsewhere in this assembly cannot capture these declarations.
	/// </summary>
	internal static readonly global::XSharp.__Symbol RTFINTERFACECLASS = new global::XSharp.__Symbol("RTFINTERFACECLASS");
	/// <summary>
	/// The fields are internal, so any code in this assembly may read them. Renaming one makes the
	/// compiler flag every reader, whereas editing the string compiles without complaint.
	/// </summary>
	internal static readonly global::XSharp.__Symbol BRTFDOCUMENT = new global::XSharp.__Symbol("BRTFDOCUMENT");
	/// <summary>
	/// Several entries here share text with names elsewhere in the GUI and RDD class libraries.
	/// Because equal text yields equal symbols, such a field denotes the same symbol those
	/// libraries use. It does not denote a separate one belonging to this table.
	/// </summary>
	internal static readonly global::XSharp.__Symbol BITMAP = new global::XSharp.__Symbol("BITMAP");
	/// <summary>
	/// BDIBIMAGE and DIBIMAGE further down are two symbols because the leading B is part of the
	/// text. The same holds for BCHECKBOX, BCOMBOEDIT, BCELL and BGRID against their unprefixed
	/// names.
	/// </summary>
	internal static readonly global::XSharp.__Symbol BDIBIMAGE = new global::XSharp.__Symbol("BDIBIMAGE");
	/// <summary>
	/// ICON stands alone. CELLGROUPMOVEENABLEICON and CELLGROUPMOVEDISABLEICON contain the same
	/// letters but are unrelated symbols.
	/// </summary>
	internal static readonly global::XSharp.__Symbol ICON = new global::XSharp.__Symbol("ICON");
	/// <summary>
	/// BCOMPOUNDVALUE and COMPOUNDVALUE further down differ only by the B, so a comparison must use
	/// the right field.
	/// </summary>
	internal static readonly global::XSharp.__Symbol BCOMPOUNDVALUE = new global::XSharp.__Symbol("BCOMPOUNDVALUE");
	/// <summary>
	/// If any initializer here throws, the runtime raises TypeInitializationException, and after
	/// that every access to any field of this class fails, not only the faulty one.
	/// </summary>
	internal static readonly global::XSharp.__Symbol SIZE = new global::XSharp.__Symbol("SIZE");
	/// <summary>
	/// SIZE and DIMENSION are unrelated texts and so unrelated symbols; equality is decided by text
	/// alone.
	/// </summary>
	internal static readonly global::XSharp.__Symbol DIMENSION = new global::XSharp.__Symbol("DIMENSION");
	internal static readonly global::XSharp.__Symbol CAPTION = new global::XSharp.__Symbol("CAPTION");
	/// <summary>
	/// DATA, CAPTION and FOOTER sit beside the pointer, view and click names further down that
	/// carry the same prefixes. Each is a distinct symbol with its own text, so a prefix match is
	/// never implied.
	/// </summary>
	internal static readonly global::XSharp.__Symbol DATA = new global::XSharp.__Symbol("DATA");
	internal static readonly global::XSharp.__Symbol FOOTER = new global::XSharp.__Symbol("FOOTER");
	/// <summary>
	/// COLUMNWIDTHMIN and COLUMNWIDTHMAX never equal WIDTHMIN, WIDTHMAX or WIDTH further down, even
	/// though the shorter texts are tails of the longer ones.
	/// </summary>
	internal static readonly global::XSharp.__Symbol COLUMNWIDTHMIN = new global::XSharp.__Symbol("COLUMNWIDTHMIN");
	/// <summary>
	/// With no static constructor declared, the runtime may run these initializers at any moment
	/// before the first field read, not exactly at it. Adding a static constructor would tie
	/// initialization to first access.
	/// </summary>
	internal static readonly global::XSharp.__Symbol COLUMNWIDTHMAX = new global::XSharp.__Symbol("COLUMNWIDTHMAX");
	/// <summary>
	/// CHECKBOX, CHECK and BCHECKBOX are three separate symbols scattered through the table.
	/// </summary>
	internal static readonly global::XSharp.__Symbol CHECKBOX = new global::XSharp.__Symbol("CHECKBOX");
	/// <summary>
	/// ACCESSASSIGN, ACCESS, FIELD, EXPRESSION and FIELDPOS are distinct symbols. Adding a
	/// near-duplicate spelling would create another symbol, not an alias of an existing one.
	/// </summary>
	internal static readonly global::XSharp.__Symbol ACCESSASSIGN = new global::XSharp.__Symbol("ACCESSASSIGN");
	internal static readonly global::XSharp.__Symbol ACCESS = new global::XSharp.__Symbol("ACCESS");
	internal static readonly global::XSharp.__Symbol FIELD = new global::XSharp.__Symbol("FIELD");
	internal static readonly global::XSharp.__Symbol EXPRESSION = new global::XSharp.__Symbol("EXPRESSION");
	internal static readonly global::XSharp.__Symbol FIELDPOS = new global::XSharp.__Symbol("FIELDPOS");
	/// <summary>
	/// READONLY, like ABSTRACT further down, works as a field name only because C# keywords are
	/// lower case. In lower case it would need an @ prefix.
	/// </summary>
	internal static readonly global::XSharp.__Symbol READONLY = new global::XSharp.__Symbol("READONLY");
	internal static readonly global::XSharp.__Symbol FIELDSPEC = new global::XSharp.__Symbol("FIELDSPEC");
	internal static readonly global::XSharp.__Symbol PERMANENT = new global::XSharp.__Symbol("PERMANENT");
	/// <summary>
	/// RTF, BRTFDOCUMENT and RTFINTERFACECLASS share letters but nothing else; each compares only
	/// to its own text.
	/// </summary>
	internal static readonly global::XSharp.__Symbol RTF = new global::XSharp.__Symbol("RTF");
	internal static readonly global::XSharp.__Symbol CHECK = new global::XSharp.__Symbol("CHECK");
	/// <summary>
	/// COMBOBOX and COMBOEDIT begin a family whose other members (COMBOLOGIC, BCOMBOEDIT,
	/// COMBOLISTHEIGHTMAX, COMBOTYPE) are appended far below. Search the whole table before adding
	/// another.
	/// </summary>
	internal static readonly global::XSharp.__Symbol COMBOBOX = new global::XSharp.__Symbol("COMBOBOX");
	internal static readonly global::XSharp.__Symbol COMBOEDIT = new global::XSharp.__Symbol("COMBOEDIT");
	internal static readonly global::XSharp.__Symbol PUSHBUTTON = new global::XSharp.__Symbol("PUSHBUTTON");
	/// <summary>
	/// SQLSELECT, SQL and SQLREQUERYMETHOD are distinct, and REQUERY is a fourth symbol again.
	/// </summary>
	internal static readonly global::XSharp.__Symbol SQLSELECT = new global::XSharp.__Symbol("SQLSELECT");
	internal static readonly global::XSharp.__Symbol EMPTYVALUECONDITION = new global::XSharp.__Symbol("EMPTYVALUECONDITION");
	/// <summary>
	/// VIEWLOGICVALUES and VIEWDATEVALUES end in the plural VALUES, while VIEWVALUEAS and
	/// VIEWEMPTYVALUESAS further down follow other spellings. Each must be copied letter for
	/// letter.
	/// </summary>
	internal static readonly global::XSharp.__Symbol VIEWLOGICVALUES = new global::XSharp.__Symbol("VIEWLOGICVALUES");
	internal static readonly global::XSharp.__Symbol VIEWDATEVALUES = new global::XSharp.__Symbol("VIEWDATEVALUES");
	/// <summary>
	/// EVAL is a plain symbol like the rest. Holding it here only supplies the name and performs no
	/// evaluation.
	/// </summary>
	internal static readonly global::XSharp.__Symbol EVAL = new global::XSharp.__Symbol("EVAL");
	internal static readonly global::XSharp.__Symbol BGROUPCOLUMN = new global::XSharp.__Symbol("BGROUPCOLUMN");
	/// <summary>
	/// OPENCOLUMN, OPENDATACOLUMN, BDATACOLUMN, DATACOLUMN, BBROWSERCOLUMN and BGROUPCOLUMN are six
	/// independent symbols; none is derived from another.
	/// </summary>
	internal static readonly global::XSharp.__Symbol OPENCOLUMN = new global::XSharp.__Symbol("OPENCOLUMN");
	internal static readonly global::XSharp.__Symbol OPENDATACOLUMN = new global::XSharp.__Symbol("OPENDATACOLUMN");
	internal static readonly global::XSharp.__Symbol BDATACOLUMN = new global::XSharp.__Symbol("BDATACOLUMN");
	internal static readonly global::XSharp.__Symbol DATACOLUMN = new global::XSharp.__Symbol("DATACOLUMN");
	internal static readonly global::XSharp.__Symbol BBROWSERCOLUMN = new global::XSharp.__Symbol("BBROWSERCOLUMN");
	internal static readonly global::XSharp.__Symbol FONT = new global::XSharp.__Symbol("FONT");
	/// <summary>
	/// BGRID here and GRID further down are separate; only the leading B tells them apart.
	/// </summary>
	internal static readonly global::XSharp.__Symbol BGRID = new global::XSharp.__Symbol("BGRID");
	/// <summary>
	/// RELATIVE and ABSOLUTE further down are independent symbols; the table does not make them a
	/// pair.
	/// </summary>
	internal static readonly global::XSharp.__Symbol RELATIVE = new global::XSharp.__Symbol("RELATIVE");
	internal static readonly global::XSharp.__Symbol AUTO = new global::XSharp.__Symbol("AUTO");
	internal static readonly global::XSharp.__Symbol CELL = new global::XSharp.__Symbol("CELL");
	internal static readonly global::XSharp.__Symbol SIMPLE = new global::XSharp.__Symbol("SIMPLE");
	/// <summary>
	/// MOVETOCONTROL, MOVETOSELECTABLECELL and MOVETOEDITABLECELL share a prefix but match only
	/// their full text.
	/// </summary>
	internal static readonly global::XSharp.__Symbol MOVETOCONTROL = new global::XSharp.__Symbol("MOVETOCONTROL");
	/// <summary>
	/// The pointer entries from here on differ only in their text. Each is just the symbol for its
	/// name, and nothing in this class ties it to a cursor resource.
	/// </summary>
	internal static readonly global::XSharp.__Symbol SCROLLPOINTER = new global::XSharp.__Symbol("SCROLLPOINTER");
	internal static readonly global::XSharp.__Symbol COLUMNMOVENOPOINTER = new global::XSharp.__Symbol("COLUMNMOVENOPOINTER");
	internal static readonly global::XSharp.__Symbol COLUMNMOVELEFTPOINTER = new global::XSharp.__Symbol("COLUMNMOVELEFTPOINTER");
	internal static readonly global::XSharp.__Symbol COLUMNMOVERIGHTPOINTER = new global::XSharp.__Symbol("COLUMNMOVERIGHTPOINTER");
	internal static readonly global::XSharp.__Symbol COLUMNRESIZEPOINTER = new global::XSharp.__Symbol("COLUMNRESIZEPOINTER");
	internal static readonly global::XSharp.__Symbol ROWRESIZEPOINTER = new global::XSharp.__Symbol("ROWRESIZEPOINTER");
	/// <summary>
	/// VALUEVIEWLIST and VALUETRANSFORMLIST differ only in the middle word, so check it when
	/// copying either.
	/// </summary>
	internal static readonly global::XSharp.__Symbol VALUEVIEWLIST = new global::XSharp.__Symbol("VALUEVIEWLIST");
	/// <summary>
	/// TEXT equals none of TEXTCOLOR, TEXTFORMAT, TEXTLIMIT or TOOLTIPTEXT.
	/// </summary>
	internal static readonly global::XSharp.__Symbol TEXT = new global::XSharp.__Symbol("TEXT");
	internal static readonly global::XSharp.__Symbol DIBIMAGE = new global::XSharp.__Symbol("DIBIMAGE");
	/// <summary>
	/// INFOINENTIREAREA, INFO and BINFOINREADPROCESS are three separate symbols despite the shared
	/// INFO.
	/// </summary>
	internal static readonly global::XSharp.__Symbol INFOINENTIREAREA = new global::XSharp.__Symbol("INFOINENTIREAREA");
	internal static readonly global::XSharp.__Symbol SCROLLTHUMBDRAGREFRESH = new global::XSharp.__Symbol("SCROLLTHUMBDRAGREFRESH");
	/// <summary>
	/// DRAGSINGLEPOINTER and DRAGMULTIPLEPOINTER differ in one word, and DROPNOTALLOWEDPOINTER and
	/// CELLDRAGDROP are separate again.
	/// </summary>
	internal static readonly global::XSharp.__Symbol DRAGSINGLEPOINTER = new global::XSharp.__Symbol("DRAGSINGLEPOINTER");
	internal static readonly global::XSharp.__Symbol DRAGMULTIPLEPOINTER = new global::XSharp.__Symbol("DRAGMULTIPLEPOINTER");
	internal static readonly global::XSharp.__Symbol DROPNOTALLOWEDPOINTER = new global::XSharp.__Symbol("DROPNOTALLOWEDPOINTER");
	internal static readonly global::XSharp.__Symbol DEFAULTBUTTONMANAGE = new global::XSharp.__Symbol("DEFAULTBUTTONMANAGE");
	/// <summary>
	/// DRAGSTARTDELAY is one of several names ending in DELAY, including CELLGROUPMOVEDELAY and the
	/// two AUTOSCROLLDELAY entries; each is its own symbol.
	/// </summary>
	internal static readonly global::XSharp.__Symbol DRAGSTARTDELAY = new global::XSharp.__Symbol("DRAGSTARTDELAY");
	internal static readonly global::XSharp.__Symbol SKIPOPTIONS = new global::XSharp.__Symbol("SKIPOPTIONS");
	/// <summary>
	/// ENABLEICON and DISABLEICON differ only by the DIS, so an edit that drops it turns one symbol
	/// into the other.
	/// </summary>
	internal static readonly global::XSharp.__Symbol CELLGROUPMOVEENABLEICON = new global::XSharp.__Symbol("CELLGROUPMOVEENABLEICON");
	internal static readonly global::XSharp.__Symbol CELLGROUPMOVEDISABLEICON = new global::XSharp.__Symbol("CELLGROUPMOVEDISABLEICON");
	/// <summary>
	/// The H and V resize pointers differ by a single letter, which the compiler cannot check.
	/// </summary>
	internal static readonly global::XSharp.__Symbol CELLGROUPRESIZEHPOINTER = new global::XSharp.__Symbol("CELLGROUPRESIZEHPOINTER");
	internal static readonly global::XSharp.__Symbol CELLGROUPRESIZEVPOINTER = new global::XSharp.__Symbol("CELLGROUPRESIZEVPOINTER");
	internal static readonly global::XSharp.__Symbol SORTMARKERHEIGHT = new global::XSharp.__Symbol("SORTMARKERHEIGHT");
	/// <summary>
	/// EVENTHANDLER, OWNEREVENTHANDLER, EDITEVENTHANDLER and EDITBOXEVENTHANDLER are four distinct
	/// symbols.
	/// </summary>
	internal static readonly global::XSharp.__Symbol EVENTHANDLER = new global::XSharp.__Symbol("EVENTHANDLER");
	internal static readonly global::XSharp.__Symbol OWNEREVENTHANDLER = new global::XSharp.__Symbol("OWNEREVENTHANDLER");
	/// <summary>
	/// SINGLE is not SINGLEROW or SINGLELINEEDIT; only the full text matches.
	/// </summary>
	internal static readonly global::XSharp.__Symbol SINGLE = new global::XSharp.__Symbol("SINGLE");
	internal static readonly global::XSharp.__Symbol SQL = new global::XSharp.__Symbol("SQL");
	internal static readonly global::XSharp.__Symbol FROMCOLUMN = new global::XSharp.__Symbol("FROMCOLUMN");
	/// <summary>
	/// SQLREQUERYMETHOD and REQUERY a few lines down are unrelated symbols.
	/// </summary>
	internal static readonly global::XSharp.__Symbol SQLREQUERYMETHOD = new global::XSharp.__Symbol("SQLREQUERYMETHOD");
	internal static readonly global::XSharp.__Symbol EXECUTE = new global::XSharp.__Symbol("EXECUTE");
	/// <summary>
	/// ADOSERVER, ADORECORDSET and ADODATETIME share the ADO prefix and nothing more.
	/// </summary>
	internal static readonly global::XSharp.__Symbol ADOSERVER = new global::XSharp.__Symbol("ADOSERVER");
	internal static readonly global::XSharp.__Symbol ADORECORDSET = new global::XSharp.__Symbol("ADORECORDSET");
	internal static readonly global::XSharp.__Symbol REQUERY = new global::XSharp.__Symbol("REQUERY");
	internal static readonly global::XSharp.__Symbol STABLE = new global::XSharp.__Symbol("STABLE");
	/// <summary>
	/// ALL and ALLWITHOUT further down are separate symbols; a test against one never matches the
	/// other.
	/// </summary>
	internal static readonly global::XSharp.__Symbol ALL = new global::XSharp.__Symbol("ALL");
	/// <summary>
	/// REDRAW, DRAW and DRAWVALUE are three separate symbols.
	/// </summary>
	internal static readonly global::XSharp.__Symbol REDRAW = new global::XSharp.__Symbol("REDRAW");
	internal static readonly global::XSharp.__Symbol REFRESHBUFFER = new global::XSharp.__Symbol("REFRESHBUFFER");
	/// <summary>
	/// DBSERVER, BDBSERVER and DBASE are distinct, and the B-prefixed one sits near the end of the
	/// table.
	/// </summary>
	internal static readonly global::XSharp.__Symbol DBSERVER = new global::XSharp.__Symbol("DBSERVER");
	internal static readonly global::XSharp.__Symbol BINFOINREADPROCESS = new global::XSharp.__Symbol("BINFOINREADPROCESS");
	internal static readonly global::XSharp.__Symbol INFO = new global::XSharp.__Symbol("INFO");
	/// <summary>
	/// BRECORDGROUPITEM parallels BCELLGROUPITEM at the top, and BRECORDGROUP and BRECORDGROUPLEVEL
	/// close the table; all four are independent.
	/// </summary>
	internal static readonly global::XSharp.__Symbol BRECORDGROUPITEM = new global::XSharp.__Symbol("BRECORDGROUPITEM");
	/// <summary>
	/// CELLSELECT and CELLDRAGSELECT are separate symbols.
	/// </summary>
	internal static readonly global::XSharp.__Symbol CELLSELECT = new global::XSharp.__Symbol("CELLSELECT");
	/// <summary>
	/// The event names from here to CELLGROUPDOUBLECLICK are individual symbols. Adding an event
	/// means adding a field with the exact upper-case text, because a misspelled string produces a
	/// different symbol rather than a compile error.
	/// </summary>
	internal static readonly global::XSharp.__Symbol CELLCLICK = new global::XSharp.__Symbol("CELLCLICK");
	internal static readonly global::XSharp.__Symbol CELLDOUBLECLICK = new global::XSharp.__Symbol("CELLDOUBLECLICK");
	internal static readonly global::XSharp.__Symbol CELLEDIT = new global::XSharp.__Symbol("CELLEDIT");
	internal static readonly global::XSharp.__Symbol CELLTOOLTIP = new global::XSharp.__Symbol("CELLTOOLTIP");
	internal static readonly global::XSharp.__Symbol COLUMNMOVE = new global::XSharp.__Symbol("COLUMNMOVE");
	internal static readonly global::XSharp.__Symbol COLUMNRESIZE = new global::XSharp.__Symbol("COLUMNRESIZE");
	internal static readonly global::XSharp.__Symbol ROWRESIZE = new global::XSharp.__Symbol("ROWRESIZE");
	internal static readonly global::XSharp.__Symbol ROWSELECT = new global::XSharp.__Symbol("ROWSELECT");
	internal static readonly global::XSharp.__Symbol CAPTIONCLICK = new global::XSharp.__Symbol("CAPTIONCLICK");
	internal static readonly global::XSharp.__Symbol CAPTIONDOUBLECLICK = new global::XSharp.__Symbol("CAPTIONDOUBLECLICK");
	internal static readonly global::XSharp.__Symbol FOOTERCLICK = new global::XSharp.__Symbol("FOOTERCLICK");
	internal static readonly global::XSharp.__Symbol FOOTERDOUBLECLICK = new global::XSharp.__Symbol("FOOTERDOUBLECLICK");
	internal static readonly global::XSharp.__Symbol SELECTORCLICK = new global::XSharp.__Symbol("SELECTORCLICK");
	internal static readonly global::XSharp.__Symbol SELECTORDOUBLECLICK = new global::XSharp.__Symbol("SELECTORDOUBLECLICK");
	internal static readonly global::XSharp.__Symbol DRAWVALUE = new global::XSharp.__Symbol("DRAWVALUE");
	internal static readonly global::XSharp.__Symbol CONTROLFOCUSCHANGE = new global::XSharp.__Symbol("CONTROLFOCUSCHANGE");
	/// <summary>
	/// SPLITWINDOW is unrelated to the other window names such as WINDOW, DATAWINDOW and
	/// CHILDAPPWINDOW.
	/// </summary>
	internal static readonly global::XSharp.__Symbol SPLITWINDOW = new global::XSharp.__Symbol("SPLITWINDOW");
	internal static readonly global::XSharp.__Symbol RECORDAPPEND = new global::XSharp.__Symbol("RECORDAPPEND");
	internal static readonly global::XSharp.__Symbol CELLDRAGDROP = new global::XSharp.__Symbol("CELLDRAGDROP");
	internal static readonly global::XSharp.__Symbol RECORDGROUPCLICK = new global::XSharp.__Symbol("RECORDGROUPCLICK");
	internal static readonly global::XSharp.__Symbol RECORDGROUPDOUBLECLICK = new global::XSharp.__Symbol("RECORDGROUPDOUBLECLICK");
	/// <summary>
	/// ITEMCLOSE is listed before ITEMOPEN; the order means nothing, since each field stands alone.
	/// </summary>
	internal static readonly global::XSharp.__Symbol RECORDGROUPITEMCLOSE = new global::XSharp.__Symbol("RECORDGROUPITEMCLOSE");
	internal static readonly global::XSharp.__Symbol RECORDGROUPITEMOPEN = new global::XSharp.__Symbol("RECORDGROUPITEMOPEN");
	internal static readonly global::XSharp.__Symbol CELLDRAGSELECT = new global::XSharp.__Symbol("CELLDRAGSELECT");
	internal static readonly global::XSharp.__Symbol CELLGROUPMOVE = new global::XSharp.__Symbol("CELLGROUPMOVE");
	internal static readonly global::XSharp.__Symbol CELLGROUPRESIZE = new global::XSharp.__Symbol("CELLGROUPRESIZE");
	internal static readonly global::XSharp.__Symbol CELLGROUPCLICK = new global::XSharp.__Symbol("CELLGROUPCLICK");
	internal static readonly global::XSharp.__Symbol CELLGROUPDOUBLECLICK = new global::XSharp.__Symbol("CELLGROUPDOUBLECLICK");
	/// <summary>
	/// CONTROL equals neither CONTROLFOCUSCHANGE nor MOVETOCONTROL.
	/// </summary>
	internal static readonly global::XSharp.__Symbol CONTROL = new global::XSharp.__Symbol("CONTROL");
	internal static readonly global::XSharp.__Symbol TITLE = new global::XSharp.__Symbol("TITLE");
	/// <summary>
	/// RECORDGROUP and RECORDGROUPS further down differ only by the plural S, as CELLGROUP and
	/// CELLGROUPS do.
	/// </summary>
	internal static readonly global::XSharp.__Symbol RECORDGROUP = new global::XSharp.__Symbol("RECORDGROUP");
	/// <summary>
	/// SELECTOR is separate from SELECTORSTATE, SELECTORPOINTER and the selector click names.
	/// </summary>
	internal static readonly global::XSharp.__Symbol SELECTOR = new global::XSharp.__Symbol("SELECTOR");
	internal static readonly global::XSharp.__Symbol CONTEXTMENUMODE = new global::XSharp.__Symbol("CONTEXTMENUMODE");
	/// <summary>
	/// FIRSTCELL is not FIRST; the longer text never matches the shorter.
	/// </summary>
	internal static readonly global::XSharp.__Symbol FIRSTCELL = new global::XSharp.__Symbol("FIRSTCELL");
	/// <summary>
	/// FIRST, NONE and CURRENT are short common words that may also appear in unrelated settings.
	/// Any code comparing against them receives the same symbol regardless of which setting it
	/// reads.
	/// </summary>
	internal static readonly global::XSharp.__Symbol FIRST = new global::XSharp.__Symbol("FIRST");
	internal static readonly global::XSharp.__Symbol NONE = new global::XSharp.__Symbol("NONE");
	internal static readonly global::XSharp.__Symbol CURRENT = new global::XSharp.__Symbol("CURRENT");
	/// <summary>
	/// CUT here and PASTE far below are unrelated entries; nothing groups the clipboard names
	/// together.
	/// </summary>
	internal static readonly global::XSharp.__Symbol CUT = new global::XSharp.__Symbol("CUT");
	internal static readonly global::XSharp.__Symbol BARRAYSERVER = new global::XSharp.__Symbol("BARRAYSERVER");
	internal static readonly global::XSharp.__Symbol DELETEDSCOPE = new global::XSharp.__Symbol("DELETEDSCOPE");
	internal static readonly global::XSharp.__Symbol RDDNAME = new global::XSharp.__Symbol("RDDNAME");
	internal static readonly global::XSharp.__Symbol ONLYWHENLASTCLIENT = new global::XSharp.__Symbol("ONLYWHENLASTCLIENT");
	internal static readonly global::XSharp.__Symbol VALTYPE = new global::XSharp.__Symbol("VALTYPE");
	internal static readonly global::XSharp.__Symbol ABSTRACT = new global::XSharp.__Symbol("ABSTRACT");
	/// <summary>
	/// The four RECORDGROUP caption and footer entries and the four SELECTOR ones each differ from
	/// a neighbor by a single word. Check both the area word and GRID versus BACKGROUND.
	/// </summary>
	internal static readonly global::XSharp.__Symbol RECORDGROUPCAPTIONGRID = new global::XSharp.__Symbol("RECORDGROUPCAPTIONGRID");
	internal static readonly global::XSharp.__Symbol RECORDGROUPCAPTIONBACKGROUND = new global::XSharp.__Symbol("RECORDGROUPCAPTIONBACKGROUND");
	internal static readonly global::XSharp.__Symbol RECORDGROUPFOOTERBACKGROUND = new global::XSharp.__Symbol("RECORDGROUPFOOTERBACKGROUND");
	internal static readonly global::XSharp.__Symbol RECORDGROUPFOOTERGRID = new global::XSharp.__Symbol("RECORDGROUPFOOTERGRID");
	/// <summary>
	/// LINE is its own symbol, apart from LINEBACKWARDS, LINEFORWARDS and FROMLINE.
	/// </summary>
	internal static readonly global::XSharp.__Symbol LINE = new global::XSharp.__Symbol("LINE");
	internal static readonly global::XSharp.__Symbol SELECTORCAPTIONGRID = new global::XSharp.__Symbol("SELECTORCAPTIONGRID");
	internal static readonly global::XSharp.__Symbol SELECTORCAPTIONBACKGROUND = new global::XSharp.__Symbol("SELECTORCAPTIONBACKGROUND");
	internal static readonly global::XSharp.__Symbol SELECTORFOOTERBACKGROUND = new global::XSharp.__Symbol("SELECTORFOOTERBACKGROUND");
	internal static readonly global::XSharp.__Symbol SELECTORFOOTERGRID = new global::XSharp.__Symbol("SELECTORFOOTERGRID");
	internal static readonly global::XSharp.__Symbol COMPOUNDVALUE = new global::XSharp.__Symbol("COMPOUNDVALUE");
	/// <summary>
	/// LOGICVALUEIDENTIFIER, COMBOLOGIC and VIEWLOGICVALUES share the word LOGIC but are separate
	/// symbols.
	/// </summary>
	internal static readonly global::XSharp.__Symbol LOGICVALUEIDENTIFIER = new global::XSharp.__Symbol("LOGICVALUEIDENTIFIER");
	/// <summary>
	/// BITMAPSTRETCH and BITMAPTRANSPARENTCOLOR are separate from BITMAP near the top.
	/// </summary>
	internal static readonly global::XSharp.__Symbol BITMAPSTRETCH = new global::XSharp.__Symbol("BITMAPSTRETCH");
	internal static readonly global::XSharp.__Symbol BITMAPTRANSPARENTCOLOR = new global::XSharp.__Symbol("BITMAPTRANSPARENTCOLOR");
	internal static readonly global::XSharp.__Symbol EDITEVENTHANDLER = new global::XSharp.__Symbol("EDITEVENTHANDLER");
	internal static readonly global::XSharp.__Symbol BASELISTBOX = new global::XSharp.__Symbol("BASELISTBOX");
	internal static readonly global::XSharp.__Symbol EDITBOXEVENTHANDLER = new global::XSharp.__Symbol("EDITBOXEVENTHANDLER");
	internal static readonly global::XSharp.__Symbol RIGHTSLE = new global::XSharp.__Symbol("RIGHTSLE");
	/// <summary>
	/// PB and RIGHTSLE are kept exactly as written. Their text must stay identical to the names
	/// used where they are looked up.
	/// </summary>
	internal static readonly global::XSharp.__Symbol PB = new global::XSharp.__Symbol("PB");
	/// <summary>
	/// SINGLELINEEDIT and MULTILINEEDIT further down are independent symbols, as are EDIT and
	/// EDITCLASS.
	/// </summary>
	internal static readonly global::XSharp.__Symbol SINGLELINEEDIT = new global::XSharp.__Symbol("SINGLELINEEDIT");
	internal static readonly global::XSharp.__Symbol EDIT = new global::XSharp.__Symbol("EDIT");
	/// <summary>
	/// TEXTCOLOR and COLOR, like BACKGROUND and BBACKGROUNDSTYLE, are pairs of distinct symbols.
	/// </summary>
	internal static readonly global::XSharp.__Symbol TEXTCOLOR = new global::XSharp.__Symbol("TEXTCOLOR");
	internal static readonly global::XSharp.__Symbol BACKGROUND = new global::XSharp.__Symbol("BACKGROUND");
	/// <summary>
	/// WINDOW, DATAWINDOW, SHELLWINDOW, DIALOGWINDOW, APPWINDOW and CHILDAPPWINDOW each match only
	/// their own text.
	/// </summary>
	internal static readonly global::XSharp.__Symbol WINDOW = new global::XSharp.__Symbol("WINDOW");
	internal static readonly global::XSharp.__Symbol DATAWINDOW = new global::XSharp.__Symbol("DATAWINDOW");
	internal static readonly global::XSharp.__Symbol SHELLWINDOW = new global::XSharp.__Symbol("SHELLWINDOW");
	/// <summary>
	/// DATETIMEPICKER and ADODATETIME share DATETIME and nothing more.
	/// </summary>
	internal static readonly global::XSharp.__Symbol DATETIMEPICKER = new global::XSharp.__Symbol("DATETIMEPICKER");
	internal static readonly global::XSharp.__Symbol RICHEDIT = new global::XSharp.__Symbol("RICHEDIT");
	internal static readonly global::XSharp.__Symbol PICTURE = new global::XSharp.__Symbol("PICTURE");
	internal static readonly global::XSharp.__Symbol ADODATETIME = new global::XSharp.__Symbol("ADODATETIME");
	/// <summary>
	/// MULTIPLE, MULTIPLEINROW and MULTIPLEINCOLUMN are separate symbols. Matching is on the whole
	/// text, never on a shared start.
	/// </summary>
	internal static readonly global::XSharp.__Symbol MULTIPLE = new global::XSharp.__Symbol("MULTIPLE");
	internal static readonly global::XSharp.__Symbol MULTIPLEINROW = new global::XSharp.__Symbol("MULTIPLEINROW");
	internal static readonly global::XSharp.__Symbol MULTIPLEINCOLUMN = new global::XSharp.__Symbol("MULTIPLEINCOLUMN");
	internal static readonly global::XSharp.__Symbol ABSOLUTE = new global::XSharp.__Symbol("ABSOLUTE");
	/// <summary>
	/// RMASELECTIONMODE is kept exactly as written and is unrelated to SELECTION further down.
	/// </summary>
	internal static readonly global::XSharp.__Symbol RMASELECTIONMODE = new global::XSharp.__Symbol("RMASELECTIONMODE");
	/// <summary>
	/// BLOCK, NEWBLOCKTO, NEWBLOCKFROM and BCODEBLOCK are four separate symbols.
	/// </summary>
	internal static readonly global::XSharp.__Symbol BLOCK = new global::XSharp.__Symbol("BLOCK");
	/// <summary>
	/// EDITCLASS, COLUMNCLASS, IMAGECACHECLASS and RTFINTERFACECLASS all end in CLASS, but that
	/// ending links them in no way.
	/// </summary>
	internal static readonly global::XSharp.__Symbol EDITCLASS = new global::XSharp.__Symbol("EDITCLASS");
	internal static readonly global::XSharp.__Symbol BCHECKBOX = new global::XSharp.__Symbol("BCHECKBOX");
	internal static readonly global::XSharp.__Symbol COMBOLOGIC = new global::XSharp.__Symbol("COMBOLOGIC");
	internal static readonly global::XSharp.__Symbol BCOMBOEDIT = new global::XSharp.__Symbol("BCOMBOEDIT");
	internal static readonly global::XSharp.__Symbol MULTILINEEDIT = new global::XSharp.__Symbol("MULTILINEEDIT");
	internal static readonly global::XSharp.__Symbol COMBOLISTHEIGHTMAX = new global::XSharp.__Symbol("COMBOLISTHEIGHTMAX");
	internal static readonly global::XSharp.__Symbol BNAMEARRAY = new global::XSharp.__Symbol("BNAMEARRAY");
	internal static readonly global::XSharp.__Symbol COMBOTYPE = new global::XSharp.__Symbol("COMBOTYPE");
	/// <summary>
	/// VERTICALSPINNER is separate from both VERTICAL and SPINNER.
	/// </summary>
	internal static readonly global::XSharp.__Symbol VERTICALSPINNER = new global::XSharp.__Symbol("VERTICALSPINNER");
	internal static readonly global::XSharp.__Symbol HYPERLABEL = new global::XSharp.__Symbol("HYPERLABEL");
	internal static readonly global::XSharp.__Symbol TEXTLIMIT = new global::XSharp.__Symbol("TEXTLIMIT");
	/// <summary>
	/// The navigation names come in PREVIOUS and NEXT pairs for CELL, ROW and PAGE. Each of the six
	/// is its own symbol, and a new direction needs both halves added by hand.
	/// </summary>
	internal static readonly global::XSharp.__Symbol PREVIOUSCELL = new global::XSharp.__Symbol("PREVIOUSCELL");
	internal static readonly global::XSharp.__Symbol NEXTCELL = new global::XSharp.__Symbol("NEXTCELL");
	internal static readonly global::XSharp.__Symbol SELECTABLE = new global::XSharp.__Symbol("SELECTABLE");
	internal static readonly global::XSharp.__Symbol EDITABLE = new global::XSharp.__Symbol("EDITABLE");
	internal static readonly global::XSharp.__Symbol PREVIOUSROW = new global::XSharp.__Symbol("PREVIOUSROW");
	internal static readonly global::XSharp.__Symbol NEXTROW = new global::XSharp.__Symbol("NEXTROW");
	internal static readonly global::XSharp.__Symbol BUTTON = new global::XSharp.__Symbol("BUTTON");
	internal static readonly global::XSharp.__Symbol PREVIOUSPAGE = new global::XSharp.__Symbol("PREVIOUSPAGE");
	internal static readonly global::XSharp.__Symbol NEXTPAGE = new global::XSharp.__Symbol("NEXTPAGE");
	/// <summary>
	/// LASTCELL, LAST, LASTROW and LASTREC are four distinct symbols.
	/// </summary>
	internal static readonly global::XSharp.__Symbol LASTCELL = new global::XSharp.__Symbol("LASTCELL");
	internal static readonly global::XSharp.__Symbol PREVIOUS = new global::XSharp.__Symbol("PREVIOUS");
	internal static readonly global::XSharp.__Symbol NEXT = new global::XSharp.__Symbol("NEXT");
	internal static readonly global::XSharp.__Symbol LAST = new global::XSharp.__Symbol("LAST");
	/// <summary>
	/// LINEBACKWARDS and its three siblings end in S (BACKWARDS, FORWARDS); without the S they
	/// would be different symbols.
	/// </summary>
	internal static readonly global::XSharp.__Symbol LINEBACKWARDS = new global::XSharp.__Symbol("LINEBACKWARDS");
	internal static readonly global::XSharp.__Symbol LINEFORWARDS = new global::XSharp.__Symbol("LINEFORWARDS");
	internal static readonly global::XSharp.__Symbol PAGEBACKWARDS = new global::XSharp.__Symbol("PAGEBACKWARDS");
	internal static readonly global::XSharp.__Symbol PAGEFORWARDS = new global::XSharp.__Symbol("PAGEFORWARDS");
	internal static readonly global::XSharp.__Symbol MOVETOSELECTABLECELL = new global::XSharp.__Symbol("MOVETOSELECTABLECELL");
	/// <summary>
	/// WHENFOCUSCHANGE, CONTROLFOCUSCHANGE and FOCUS are three separate symbols.
	/// </summary>
	internal static readonly global::XSharp.__Symbol WHENFOCUSCHANGE = new global::XSharp.__Symbol("WHENFOCUSCHANGE");
	internal static readonly global::XSharp.__Symbol MOVETOEDITABLECELL = new global::XSharp.__Symbol("MOVETOEDITABLECELL");
	internal static readonly global::XSharp.__Symbol OWNER = new global::XSharp.__Symbol("OWNER");
	internal static readonly global::XSharp.__Symbol SELECTION = new global::XSharp.__Symbol("SELECTION");
	/// <summary>
	/// CAPTIONTOUCHPOINTER and CAPTIONPOINTER differ by the word TOUCH.
	/// </summary>
	internal static readonly global::XSharp.__Symbol CAPTIONTOUCHPOINTER = new global::XSharp.__Symbol("CAPTIONTOUCHPOINTER");
	/// <summary>
	/// COLUMN and ROW match only themselves, never COLUMNMOVE, ROWNO or the other longer names that
	/// begin with them.
	/// </summary>
	internal static readonly global::XSharp.__Symbol COLUMN = new global::XSharp.__Symbol("COLUMN");
	internal static readonly global::XSharp.__Symbol ROW = new global::XSharp.__Symbol("ROW");
	internal static readonly global::XSharp.__Symbol CELLREGION = new global::XSharp.__Symbol("CELLREGION");
	internal static readonly global::XSharp.__Symbol CAPTIONPOINTER = new global::XSharp.__Symbol("CAPTIONPOINTER");
	internal static readonly global::XSharp.__Symbol FOOTERPOINTER = new global::XSharp.__Symbol("FOOTERPOINTER");
	internal static readonly global::XSharp.__Symbol RECORDGROUPPOINTER = new global::XSharp.__Symbol("RECORDGROUPPOINTER");
	internal static readonly global::XSharp.__Symbol SELECTORPOINTER = new global::XSharp.__Symbol("SELECTORPOINTER");
	internal static readonly global::XSharp.__Symbol DATAPOINTER = new global::XSharp.__Symbol("DATAPOINTER");
	internal static readonly global::XSharp.__Symbol SELECTORSTATE = new global::XSharp.__Symbol("SELECTORSTATE");
	internal static readonly global::XSharp.__Symbol RECORDGROUPHEADER = new global::XSharp.__Symbol("RECORDGROUPHEADER");
	internal static readonly global::XSharp.__Symbol AUTOREFRESHWHENHIDDEN = new global::XSharp.__Symbol("AUTOREFRESHWHENHIDDEN");
	internal static readonly global::XSharp.__Symbol MOUSEWHEELMODE = new global::XSharp.__Symbol("MOUSEWHEELMODE");
	internal static readonly global::XSharp.__Symbol SCROLL = new global::XSharp.__Symbol("SCROLL");
	/// <summary>
	/// SCROLL and SKIP are distinct values sitting next to MOUSEWHEELMODE and MOUSEWHEELUNITSIZE.
	/// The table places no constraint on which of them go together.
	/// </summary>
	internal static readonly global::XSharp.__Symbol SKIP = new global::XSharp.__Symbol("SKIP");
	internal static readonly global::XSharp.__Symbol MOUSEWHEELUNITSIZE = new global::XSharp.__Symbol("MOUSEWHEELUNITSIZE");
	internal static readonly global::XSharp.__Symbol CAPTIONVIEW = new global::XSharp.__Symbol("CAPTIONVIEW");
	internal static readonly global::XSharp.__Symbol FOOTERVIEW = new global::XSharp.__Symbol("FOOTERVIEW");
	internal static readonly global::XSharp.__Symbol DATAVIEW = new global::XSharp.__Symbol("DATAVIEW");
	/// <summary>
	/// FOREGROUND and BACKGROUND are independent symbols.
	/// </summary>
	internal static readonly global::XSharp.__Symbol FOREGROUND = new global::XSharp.__Symbol("FOREGROUND");
	internal static readonly global::XSharp.__Symbol ALIGNMENT = new global::XSharp.__Symbol("ALIGNMENT");
	internal static readonly global::XSharp.__Symbol GRID = new global::XSharp.__Symbol("GRID");
	/// <summary>
	/// AUTOEDIT, EDITCLOSEFLAGS and EDITSTARTFLAGS are separate from EDIT and EDITABLE.
	/// </summary>
	internal static readonly global::XSharp.__Symbol AUTOEDIT = new global::XSharp.__Symbol("AUTOEDIT");
	internal static readonly global::XSharp.__Symbol EDITCLOSEFLAGS = new global::XSharp.__Symbol("EDITCLOSEFLAGS");
	internal static readonly global::XSharp.__Symbol EDITSTARTFLAGS = new global::XSharp.__Symbol("EDITSTARTFLAGS");
	/// <summary>
	/// MOVABLE and RESIZABLE have no E before ABLE, so a spelling that adds one makes a different
	/// symbol.
	/// </summary>
	internal static readonly global::XSharp.__Symbol MOVABLE = new global::XSharp.__Symbol("MOVABLE");
	internal static readonly global::XSharp.__Symbol RESIZABLE = new global::XSharp.__Symbol("RESIZABLE");
	/// <summary>
	/// SUSPENDEMPTYVALUES is plural and EMPTYVALUECONDITION singular; copy each letter for letter.
	/// </summary>
	internal static readonly global::XSharp.__Symbol SUSPENDEMPTYVALUES = new global::XSharp.__Symbol("SUSPENDEMPTYVALUES");
	internal static readonly global::XSharp.__Symbol TEXTFORMAT = new global::XSharp.__Symbol("TEXTFORMAT");
	internal static readonly global::XSharp.__Symbol VALUETRANSFORMLIST = new global::XSharp.__Symbol("VALUETRANSFORMLIST");
	internal static readonly global::XSharp.__Symbol VIEWEMPTYVALUESAS = new global::XSharp.__Symbol("VIEWEMPTYVALUESAS");
	internal static readonly global::XSharp.__Symbol VIEWVALUEAS = new global::XSharp.__Symbol("VIEWVALUEAS");
	internal static readonly global::XSharp.__Symbol CAPTIONVISIBLE = new global::XSharp.__Symbol("CAPTIONVISIBLE");
	internal static readonly global::XSharp.__Symbol FOOTERVISIBLE = new global::XSharp.__Symbol("FOOTERVISIBLE");
	internal static readonly global::XSharp.__Symbol HEIGHTVARIABLE = new global::XSharp.__Symbol("HEIGHTVARIABLE");
	internal static readonly global::XSharp.__Symbol TOOLTIPTEXT = new global::XSharp.__Symbol("TOOLTIPTEXT");
	internal static readonly global::XSharp.__Symbol WIDTHMIN = new global::XSharp.__Symbol("WIDTHMIN");
	internal static readonly global::XSharp.__Symbol WIDTHMAX = new global::XSharp.__Symbol("WIDTHMAX");
	internal static readonly global::XSharp.__Symbol WIDTH = new global::XSharp.__Symbol("WIDTH");
	internal static readonly global::XSharp.__Symbol NORMAL = new global::XSharp.__Symbol("NORMAL");
	/// <summary>
	/// LASTREC, RECCOUNT, COUNT and KEYCOUNT are four separate symbols, and the table does not say
	/// which one a caller should pick.
	/// </summary>
	internal static readonly global::XSharp.__Symbol LASTREC = new global::XSharp.__Symbol("LASTREC");
	internal static readonly global::XSharp.__Symbol RECCOUNT = new global::XSharp.__Symbol("RECCOUNT");
	internal static readonly global::XSharp.__Symbol COUNT = new global::XSharp.__Symbol("COUNT");
	internal static readonly global::XSharp.__Symbol KEYCOUNT = new global::XSharp.__Symbol("KEYCOUNT");
	internal static readonly global::XSharp.__Symbol LASTROW = new global::XSharp.__Symbol("LASTROW");
	/// <summary>
	/// SCROLLHUNITPIXEL is unrelated to SCROLL, SCROLLPOINTER and SCROLLTHUMBDRAGREFRESH.
	/// </summary>
	internal static readonly global::XSharp.__Symbol SCROLLHUNITPIXEL = new global::XSharp.__Symbol("SCROLLHUNITPIXEL");
	/// <summary>
	/// DYNAMICAREA, DYNAMIC and DATAAREA are distinct symbols.
	/// </summary>
	internal static readonly global::XSharp.__Symbol DYNAMICAREA = new global::XSharp.__Symbol("DYNAMICAREA");
	internal static readonly global::XSharp.__Symbol HORIZONTAL = new global::XSharp.__Symbol("HORIZONTAL");
	/// <summary>
	/// IMAGECACHECLASS and BIMAGECACHE share letters but not a symbol.
	/// </summary>
	internal static readonly global::XSharp.__Symbol IMAGECACHECLASS = new global::XSharp.__Symbol("IMAGECACHECLASS");
	internal static readonly global::XSharp.__Symbol BIMAGECACHE = new global::XSharp.__Symbol("BIMAGECACHE");
	internal static readonly global::XSharp.__Symbol EOFRECNO = new global::XSharp.__Symbol("EOFRECNO");
	internal static readonly global::XSharp.__Symbol CHILDAPPWINDOW = new global::XSharp.__Symbol("CHILDAPPWINDOW");
	internal static readonly global::XSharp.__Symbol REPORTQUEUE = new global::XSharp.__Symbol("REPORTQUEUE");
	/// <summary>
	/// CELLGROUPS and CELLGROUP differ only by the plural S.
	/// </summary>
	internal static readonly global::XSharp.__Symbol CELLGROUPS = new global::XSharp.__Symbol("CELLGROUPS");
	internal static readonly global::XSharp.__Symbol CELLGROUPMOVEDELAY = new global::XSharp.__Symbol("CELLGROUPMOVEDELAY");
	internal static readonly global::XSharp.__Symbol FOCUS = new global::XSharp.__Symbol("FOCUS");
	/// <summary>
	/// ROWAUTOSCROLLDELAY and COLUMNAUTOSCROLLDELAY differ only in their first word.
	/// </summary>
	internal static readonly global::XSharp.__Symbol ROWAUTOSCROLLDELAY = new global::XSharp.__Symbol("ROWAUTOSCROLLDELAY");
	internal static readonly global::XSharp.__Symbol COLUMNAUTOSCROLLDELAY = new global::XSharp.__Symbol("COLUMNAUTOSCROLLDELAY");
	/// <summary>
	/// The DELAY2 and DELAY1 pairs differ only in their final digit, so a typo swaps one for the
	/// other without any error. Check the trailing digit when copying these lines.
	/// </summary>
	internal static readonly global::XSharp.__Symbol CELLGROUPMOVESCROLLDELAY2 = new global::XSharp.__Symbol("CELLGROUPMOVESCROLLDELAY2");
	internal static readonly global::XSharp.__Symbol CELLGROUPMOVESCROLLDELAY1 = new global::XSharp.__Symbol("CELLGROUPMOVESCROLLDELAY1");
	internal static readonly global::XSharp.__Symbol COLUMNMOVESCROLLDELAY2 = new global::XSharp.__Symbol("COLUMNMOVESCROLLDELAY2");
	internal static readonly global::XSharp.__Symbol COLUMNMOVESCROLLDELAY1 = new global::XSharp.__Symbol("COLUMNMOVESCROLLDELAY1");
	internal static readonly global::XSharp.__Symbol COMMIT = new global::XSharp.__Symbol("COMMIT");
	internal static readonly global::XSharp.__Symbol RECORDGROUPS = new global::XSharp.__Symbol("RECORDGROUPS");
	/// <summary>
	/// FROMLINE equals neither FROM nor FROMCOLUMN.
	/// </summary>
	internal static readonly global::XSharp.__Symbol FROMLINE = new global::XSharp.__Symbol("FROMLINE");
	internal static readonly global::XSharp.__Symbol FREEZE = new global::XSharp.__Symbol("FREEZE");
	internal static readonly global::XSharp.__Symbol DYNAMIC = new global::XSharp.__Symbol("DYNAMIC");
	internal static readonly global::XSharp.__Symbol DBASE = new global::XSharp.__Symbol("DBASE");
	internal static readonly global::XSharp.__Symbol VERTICAL = new global::XSharp.__Symbol("VERTICAL");
	internal static readonly global::XSharp.__Symbol PASTE = new global::XSharp.__Symbol("PASTE");
	internal static readonly global::XSharp.__Symbol DATAAREA = new global::XSharp.__Symbol("DATAAREA");
	internal static readonly global::XSharp.__Symbol CELLGROUP = new global::XSharp.__Symbol("CELLGROUP");
	/// <summary>
	/// RETAINCURRENTROW never matches CURRENT.
	/// </summary>
	internal static readonly global::XSharp.__Symbol RETAINCURRENTROW = new global::XSharp.__Symbol("RETAINCURRENTROW");
	internal static readonly global::XSharp.__Symbol INDEXORD = new global::XSharp.__Symbol("INDEXORD");
	/// <summary>
	/// This third DELAY2 and DELAY1 pair sits apart from the other two; adding a fourth means
	/// finding all of them by search.
	/// </summary>
	internal static readonly global::XSharp.__Symbol CELLGROUPRESIZESCROLLDELAY2 = new global::XSharp.__Symbol("CELLGROUPRESIZESCROLLDELAY2");
	internal static readonly global::XSharp.__Symbol CELLGROUPRESIZESCROLLDELAY1 = new global::XSharp.__Symbol("CELLGROUPRESIZESCROLLDELAY1");
	/// <summary>
	/// REMOVEROW and SINGLEROW are unrelated to ROW.
	/// </summary>
	internal static readonly global::XSharp.__Symbol REMOVEROW = new global::XSharp.__Symbol("REMOVEROW");
	internal static readonly global::XSharp.__Symbol SINGLEROW = new global::XSharp.__Symbol("SINGLEROW");
	/// <summary>
	/// NEWBLOCKTO and NEWBLOCKFROM, like FROM and TO below, are independent symbols. Nothing here
	/// enforces that they are used in pairs.
	/// </summary>
	internal static readonly global::XSharp.__Symbol NEWBLOCKTO = new global::XSharp.__Symbol("NEWBLOCKTO");
	internal static readonly global::XSharp.__Symbol NEWBLOCKFROM = new global::XSharp.__Symbol("NEWBLOCKFROM");
	/// <summary>
	/// ALLWITHOUT is listed here, well away from ALL.
	/// </summary>
	internal static readonly global::XSharp.__Symbol ALLWITHOUT = new global::XSharp.__Symbol("ALLWITHOUT");
	internal static readonly global::XSharp.__Symbol CLEAR = new global::XSharp.__Symbol("CLEAR");
	internal static readonly global::XSharp.__Symbol FROM = new global::XSharp.__Symbol("FROM");
	internal static readonly global::XSharp.__Symbol TO = new global::XSharp.__Symbol("TO");
	/// <summary>
	/// SET, CLEAR and INVERT are plain symbols. This class gives them no meaning of their own.
	/// </summary>
	internal static readonly global::XSharp.__Symbol SET = new global::XSharp.__Symbol("SET");
	internal static readonly global::XSharp.__Symbol INVERT = new global::XSharp.__Symbol("INVERT");
	internal static readonly global::XSharp.__Symbol BDBSERVER = new global::XSharp.__Symbol("BDBSERVER");
	/// <summary>
	/// ALWAYS is not ALL; only the full text matches.
	/// </summary>
	internal static readonly global::XSharp.__Symbol ALWAYS = new global::XSharp.__Symbol("ALWAYS");
	internal static readonly global::XSharp.__Symbol BSQLCACHE = new global::XSharp.__Symbol("BSQLCACHE");
	internal static readonly global::XSharp.__Symbol CHILDREN = new global::XSharp.__Symbol("CHILDREN");
	/// <summary>
	/// RECORDSAVE, RECORDRESTORE and RECORDRELEASE share the RECORD and RE prefixes, so check the
	/// whole word when editing.
	/// </summary>
	internal static readonly global::XSharp.__Symbol RECORDSAVE = new global::XSharp.__Symbol("RECORDSAVE");
	internal static readonly global::XSharp.__Symbol RECORDRESTORE = new global::XSharp.__Symbol("RECORDRESTORE");
	internal static readonly global::XSharp.__Symbol RECORDRELEASE = new global::XSharp.__Symbol("RECORDRELEASE");
	/// <summary>
	/// FILTER is separate from RECORDFILTER, RECORDFILTERMODE and RECORDFILTERFLAGS.
	/// </summary>
	internal static readonly global::XSharp.__Symbol FILTER = new global::XSharp.__Symbol("FILTER");
	/// <summary>
	/// ROWNO is its own symbol, apart from ROW.
	/// </summary>
	internal static readonly global::XSharp.__Symbol ROWNO = new global::XSharp.__Symbol("ROWNO");
	internal static readonly global::XSharp.__Symbol RECORDFILTER = new global::XSharp.__Symbol("RECORDFILTER");
	internal static readonly global::XSharp.__Symbol RECORDFILTERMODE = new global::XSharp.__Symbol("RECORDFILTERMODE");
	internal static readonly global::XSharp.__Symbol RECORDFILTERFLAGS = new global::XSharp.__Symbol("RECORDFILTERFLAGS");
	internal static readonly global::XSharp.__Symbol BVIRTUALSERVER = new global::XSharp.__Symbol("BVIRTUALSERVER");
	internal static readonly global::XSharp.__Symbol COLUMNCLASS = new global::XSharp.__Symbol("COLUMNCLASS");
	/// <summary>
	/// BBROWSER and BBROWSERCOLUMN are separate symbols.
	/// </summary>
	internal static readonly global::XSharp.__Symbol BBROWSER = new global::XSharp.__Symbol("BBROWSER");
	internal static readonly global::XSharp.__Symbol DIALOGWINDOW = new global::XSharp.__Symbol("DIALOGWINDOW");
	internal static readonly global::XSharp.__Symbol CHOICE = new global::XSharp.__Symbol("CHOICE");
	internal static readonly global::XSharp.__Symbol HANDLE = new global::XSharp.__Symbol("HANDLE");
	/// <summary>
	/// SPINNERUP and SPINNERDOWN are separate from SPINNER and from each other.
	/// </summary>
	internal static readonly global::XSharp.__Symbol SPINNERUP = new global::XSharp.__Symbol("SPINNERUP");
	internal static readonly global::XSharp.__Symbol SPINNERDOWN = new global::XSharp.__Symbol("SPINNERDOWN");
	internal static readonly global::XSharp.__Symbol SPINNER = new global::XSharp.__Symbol("SPINNER");
	internal static readonly global::XSharp.__Symbol BCELL = new global::XSharp.__Symbol("BCELL");
	internal static readonly global::XSharp.__Symbol SERVER = new global::XSharp.__Symbol("SERVER");
	internal static readonly global::XSharp.__Symbol DRAW = new global::XSharp.__Symbol("DRAW");
	/// <summary>
	/// BCODEBLOCK and BRECTANGLE begin with B like the other B entries, and the letter is part of
	/// their text.
	/// </summary>
	internal static readonly global::XSharp.__Symbol BCODEBLOCK = new global::XSharp.__Symbol("BCODEBLOCK");
	internal static readonly global::XSharp.__Symbol BRECTANGLE = new global::XSharp.__Symbol("BRECTANGLE");
	/// <summary>
	/// COLOR is separate from TEXTCOLOR and BITMAPTRANSPARENTCOLOR.
	/// </summary>
	internal static readonly global::XSharp.__Symbol COLOR = new global::XSharp.__Symbol("COLOR");
	internal static readonly global::XSharp.__Symbol RESOURCEID = new global::XSharp.__Symbol("RESOURCEID");
	internal static readonly global::XSharp.__Symbol SENSITIVE = new global::XSharp.__Symbol("SENSITIVE");
	internal static readonly global::XSharp.__Symbol EXCEL = new global::XSharp.__Symbol("EXCEL");
	/// <summary>
	/// The two leading underscores are part of the symbol text. Dropping them yields a different
	/// symbol, so __FORMDIALOGWINDOW and __WINDAPP must keep them exactly.
	/// </summary>
	internal static readonly global::XSharp.__Symbol __FORMDIALOGWINDOW = new global::XSharp.__Symbol("__FORMDIALOGWINDOW");
	internal static readonly global::XSharp.__Symbol __WINDAPP = new global::XSharp.__Symbol("__WINDAPP");
	/// <summary>
	/// APPWINDOW equals neither CHILDAPPWINDOW nor __WINDAPP.
	/// </summary>
	internal static readonly global::XSharp.__Symbol APPWINDOW = new global::XSharp.__Symbol("APPWINDOW");
	internal static readonly global::XSharp.__Symbol BRECORDGROUPLEVEL = new global::XSharp.__Symbol("BRECORDGROUPLEVEL");
	/// <summary>
	/// BRECORDGROUP, BRECORDGROUPLEVEL and RECORDGROUP are three separate symbols.
	/// </summary>
	internal static readonly global::XSharp.__Symbol BRECORDGROUP = new global::XSharp.__Symbol("BRECORDGROUP");
	/// <summary>
	/// Entries are appended without sorting, and a duplicate string would only create a second
	/// field holding an equal symbol. Search for the text before adding a line, so the table keeps
	/// one field per name.
	/// </summary>
	internal static readonly global::XSharp.__Symbol BBACKGROUNDSTYLE = new global::XSharp.__Symbol("BBACKGROUNDSTYLE");
}
