/*
 * Checks that a Sexagesimal splits a decimal angle into degrees, minutes and whole seconds,
 * keeping the sign in IsNegative apart from the parts.
 */
using Product;
using Xunit;

namespace Product.Tests
{
    public class SexagesimalTests
    {
        [Fact]
        public void AngleShowsItsWholeSecondsAndKeepsItsSignApart()
        {
            Assert.Equal("10° 30' 45”", new Sexagesimal(10.5125).ToString());
            // 30° 59' 59" in floating point must still come out as 59 seconds, not carry over into
            // the next minute.
            Assert.Equal(59, new Sexagesimal(30 + 59 / 60.0 + 59 / 3600.0).Seconds);

            Sexagesimal angle = new Sexagesimal(-0.5);

            Assert.True(angle.IsNegative);
            Assert.Equal(0, angle.Degrees);
            Assert.Equal(30, angle.Minutes);
            Assert.Equal("-0° 30' 0”", angle.ToString());
            // Passing true drops the zero degrees but keeps the sign.
            Assert.Equal("-30' 0”", angle.ToString(true));
        }
    }
}
