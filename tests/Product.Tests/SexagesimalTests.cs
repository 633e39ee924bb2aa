using Product;
using Xunit;

namespace Product.Tests
{
    public class SexagesimalTests
    {
        [Fact]
        public void NegativeAngleKeepsItsSignApartAndTrimsZeroDegrees()
        {
            Sexagesimal angle = new Sexagesimal(-0.5);

            Assert.True(angle.IsNegative);
            Assert.Equal(0, angle.Degrees);
            Assert.Equal(30, angle.Minutes);
            Assert.Equal("-0° 30' 0”", angle.ToString());
            Assert.Equal("-30' 0”", angle.ToString(true));
        }
    }
}
