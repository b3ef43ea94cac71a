// AbsenteeImport: the fields its methods use and no file declared, worked out from their use:
// the codes of the returned and early ballots taken from the window at the start of a run, and
// the file number the next new voter gets (the highest one plus one, counted up per added voter).
public partial class AbsenteeImport
{
	private string cReturnCode = "";
	private string cEarlyCode = "";
	private int nNextAno;
}
