// Part 003: the calendar a date field opens on F3 or a double-click (GetCalendar's TakvimDiag).
using XSharp;
using Xunit;
using WF = System.Windows.Forms;

namespace Tests.Part003
{
    public class CalendarTests
    {
        /// <summary>
        /// The calendar opened on 1 October 2026: a click on the 15th (third week, fifth day) and
        /// Apply give that day.
        /// </summary>
        [Fact]
        public void AClickOnADayAndApplyGiveThatDay()
        {
            var oDiag = new TakvimDiag(__Usual._NIL, new __Date(2026, 10, 1));
            var oCal = (TakvimControl)__Usual.ToObject(XSharp.RT.Functions.IVarGet(oDiag, "oDCCalendar"));
            WF.Control k = oCal.WinFormsControl;
            // the middle of the fifth of seven columns, and of the fourth of seven rows under the head band
            var e = new WF.MouseEventArgs(WF.MouseButtons.Left, 1, k.ClientSize.Width * 9 / 14, 25 + (k.ClientSize.Height - 28) / 2, 0);
            oCal.MouseButtonDown(new VO.MouseEvent(oCal, k, e));
            oDiag.PBAPPLY();
            Assert.Equal(new __Date(2026, 10, 15), oDiag.RetDate);
        }
    }
}
