using XSharp;
using Xunit;
using static XSharp.RT.Functions;

namespace Tests.Runtime
{
    public class UsualTests
    {
        [Fact]
        public void InexactStringEqualityFollowsSetExact()
        {
            __Usual a = "SMITH JOHN", b = "SMITH";
            Assert.True(__Usual.__InexactEquals(a, b));
            Assert.False(__Usual.__InexactEquals(b, a));
            SetExact(true);
            try { Assert.False(__Usual.__InexactEquals(a, b)); }
            finally { SetExact(false); }
        }
    }
}
