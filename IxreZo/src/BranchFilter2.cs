// BranchFilter2: the closure behind FileSearch.BranchQual's scan block { |x| x[1] = nBranch }
// (declared nowhere in the part; worked out from its caller).
using XSharp;

internal sealed class BranchFilter2
{
	public uint nBranch;

	/// <summary>True when the first element of a branch-selection row is this branch number.</summary>
	public __Usual MatchesBranch(__Usual x)
	{
		return __Usual.__InexactEquals(((__Array)x)[0], nBranch);
	}
}
