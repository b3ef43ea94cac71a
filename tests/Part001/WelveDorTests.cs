using XSharp;
using Xunit;
using Lib = welveDor.Functions;

namespace Tests.Part001
{
    /// <summary>Rules of the bBrowser library's functions (welveDor) that the browsers rest on.</summary>
    public class WelveDorTests
    {
        /// <summary>
        /// A logic column over a character field shows its value through a rule list {value, logic}:
        /// padded field contents still match, and a value the rules do not name is not converted.
        /// </summary>
        [Fact]
        public void UsualToLogicFollowsTheRuleList()
        {
            var rules = new __Array(new __Usual[] { new __Array(new __Usual[] { "Y", true }), new __Array(new __Usual[] { "N", false }) });
            bool l = false;
            Assert.True(Lib.bConvertUsualToLogic("Y  ", rules, ref l));
            Assert.True(l);
            Assert.True(Lib.bConvertUsualToLogic("N", rules, ref l));
            Assert.False(l);
            Assert.False(Lib.bConvertUsualToLogic("X", rules, ref l));
            Assert.False(l);

            __Usual u = "N";
            Assert.True(Lib.bConvertLogicToUsual(true, rules, ref u));
            Assert.Equal("Y", (string)u);
        }

        /// <summary>A spin edit steps a number by its last shown decimal, a date by a day.</summary>
        [Fact]
        public void ValuesStepByTheirShownPrecision()
        {
            Assert.Equal(1.26, (double)Lib._bValueIncrease(new __Float(1.25, 10, 2)), 6);
            Assert.Equal(1.24, (double)Lib._bValueDecrease(new __Float(1.25, 10, 2)), 6);
            Assert.Equal(8, (int)Lib._bValueIncrease(7));
            var d = new __Date(2024, 2, 28);
            Assert.Equal(new __Date(2024, 2, 29), (__Date)Lib._bValueIncrease(d));
        }

        /// <summary>Text is measured in its font: longer text is wider, no text takes no room.</summary>
        [Fact]
        public void TextIsMeasuredInItsFont()
        {
            VO.Dimension empty = Lib.bfntSizeText("", __Usual._NIL, false, false, 0u, 0);
            VO.Dimension one = Lib.bfntSizeText("W", __Usual._NIL, false, false, 0u, 0);
            VO.Dimension four = Lib.bfntSizeText("WWWW", __Usual._NIL, false, false, 0u, 0);
            Assert.Equal(0, empty.Width);
            Assert.True(one.Width > 0 && one.Height > 0);
            Assert.True(four.Width > 3 * one.Width);
            Assert.Equal(one.Height, four.Height);
        }
    }
}
