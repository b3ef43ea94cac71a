// The holders of the values that two code blocks of FECPrintBase compare against (CatSum:
// { |x| x[1] == cActivity }, and the TemCod lookup: { |x| x[1] == cTemCod }); no file of the
// program holds them.
using XSharp;

public partial class FECPrintBase
{
    private sealed class ActivityFilter
    {
        public string cActivity;

        internal __Usual MatchActivity(__Usual x) => ((__Array)x)[0] == (__Usual)cActivity;
    }

    private sealed class TemCodFilter
    {
        public string TemCod;

        internal __Usual MatchTemCod(__Usual x) => ((__Array)x)[0] == (__Usual)TemCod;
    }
}
