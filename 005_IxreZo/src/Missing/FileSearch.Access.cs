// The ACCESS properties of FileSearch whose bodies stand in FileSearch.prg.cs as private Get… methods;
// the tab pages and print classes read them late-bound (IVarGet(oParentWD, "TabMain3") and the like).
using XSharp;

public partial class FileSearch
{
	public virtual __Usual AbsReturn => GetAbsReturn();
	public virtual __Usual AllCommittees => GetAllCommittees();
	public virtual __Usual AllContacts => GetAllContacts();
	public virtual __Usual AllDonors => GetAllDonors();
	public virtual __Usual AllItems => GetAllItems();
	public virtual __Usual AllLists => GetAllLists();
	public virtual __Usual AllWorkers => GetAllWorkers();
	public virtual __Usual ByCode => GetByCode();
	public virtual __Usual ByCounty => GetByCounty();
	public virtual __Usual ByDate => GetByDate();
	public virtual __Usual ComKshFile => GetComKshFile();
	public virtual __Usual CombSequence => GetCombSequence();
	public virtual __Usual CpgKshFile => GetCpgKshFile();
	public virtual __Usual EarlyVote => GetEarlyVote();
	public virtual __Usual EopnKshFile => GetEopnKshFile();
	public virtual __Usual First => GetFirst();
	public virtual __Usual GopnKshFile => GetGopnKshFile();
	public virtual __Usual GroupFile => GetGroupFile();
	public virtual __Usual HelpText => GetHelpText();
	public virtual __Usual IopnKshFile => GetIopnKshFile();
	public virtual __Usual KeyStr => GetKeyStr();
	public virtual __Usual LinkKshFile => GetLinkKshFile();
	public virtual __Usual LogHisFile => GetLogHisFile();
	public virtual __Usual MasSupFile => GetMasSupFile();
	public virtual __Usual MasterFile => GetMasterFile();
	public virtual __Usual Mastr2File => GetMastr2File();
	public virtual __Usual NoteKshFile => GetNoteKshFile();
	public virtual __Usual PState => GetPState();
	public virtual __Usual PctKshFile => GetPctKshFile();
	public virtual __Usual RopnKshFile => GetRopnKshFile();
	public virtual __Usual RptKshFile => GetRptKshFile();
	public virtual __Usual SIndex => GetSIndex();
	public virtual __Usual SeaFile => GetSeaFile();
	public virtual __Usual TabCont1 => GetTabCont1();
	public virtual __Usual TabCont2 => GetTabCont2();
	public virtual __Usual TabControl => GetTabControl();
	public virtual __Usual TabExp1 => GetTabExp1();
	public virtual __Usual TabExp2 => GetTabExp2();
	public virtual __Usual TabGroup => GetTabGroup();
	public virtual __Usual TabList => GetTabList();
	public virtual __Usual TabMain1 => GetTabMain1();
	public virtual __Usual TabMain2 => GetTabMain2();
	public virtual __Usual TabMain3 => GetTabMain3();
	public virtual __Usual TabMain4 => GetTabMain4();
	public virtual __Usual TabOutput => GetTabOutput();
	public virtual __Usual TabSearch => GetTabSearch();
	public virtual __Usual TabVoter => GetTabVoter();
	public virtual __Usual TabWork => GetTabWork();
	public virtual __Usual VopnKshFile => GetVopnKshFile();
	public virtual __Usual WopnKshFile => GetWopnKshFile();
	public virtual __Usual FxHelp => new __Usual((object)oDCFxHelp);
	public virtual __Usual IvRptKsh => new __Usual((object)oIvRptKsh);
}
