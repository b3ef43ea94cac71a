using XSharp;
using Xunit;
using static XSharp.RT.Functions;

namespace Tests.Runtime
{
    public class MacroTests
    {
        [Fact]
        public void CodeblockStringTakesParametersAndCallsFunctions()
        {
            var cb = (Codeblock)Evaluate("{|a, b| Upper(a) + SubStr(b, 2, 3)}");
            Assert.Equal("XYbcd", (string)cb.Eval("xy", "abcde"));
        }

        [Fact]
        public void FilterOperatorsFollowXBasePrecedence()
        {
            Assert.True((bool)Evaluate("\"EA\" $ \"XX\" + \"EAT\" .AND. !Empty(\"A\")"));
            Assert.False((bool)Evaluate("1 + 2 * 3 = 9 .OR. .F."));
            Assert.Equal(7L, (long)Evaluate("1 + 2 * 3"));
        }

        [Fact]
        public void UnknownNameIsAnError()
        {
            Assert.Throws<Error>(() => Evaluate("NOSUCHFIELD + 1"));
        }
    }
}
