// Stand-in for the X# runtime: the macro compiler (Evaluate, MCompile, &) for the program's
// expression strings and codeblock strings.
using System;

namespace XSharp.RT
{
    public static partial class Functions
    {
        public static _Codeblock MCompile(string source) => throw new NotImplementedException("macro compiler: " + source);
        public static __Usual Evaluate(string source) => MCompile(source).Eval();
        public static __Usual MExec(Codeblock cb) => cb.Eval();
    }
}
