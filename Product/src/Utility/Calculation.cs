using System;

namespace Utility
{
    /// <summary>
    /// Small numeric helpers: clamping, percent change, angle ranges and rounding of graph scales.
    /// </summary>
    public static class Calculation
    {
        /// <summary>
        /// Clamps value to min..max: below min gives min, above max gives max.
        /// </summary>
        public static T GetValueInRange<T>(T value, T min, T max)
            where T : IComparable<T>
        {
            if (value.CompareTo(min) < 0)
            {
                return min;
            }
            if (value.CompareTo(max) > 0)
            {
                return max;
            }
            return value;
        }

        /// <summary>
        /// The change from oldValue to newValue in percent of oldValue: 100 to 110 gives 10, 100
        /// to 90 gives -10. From an old value of zero there is no percentage, and 0 is returned.
        /// </summary>
        public static double GetPercentChange(double oldValue, double newValue)
        {
            if (oldValue == 0)
            {
                return 0;
            }
            return (newValue - oldValue) * 100.0 / oldValue;
        }

        /// <summary>
        /// Brings an angle in degrees into the range 0 (included) to 360 (excluded): -90 gives
        /// 270, 450 gives 90.
        /// </summary>
        public static float AbsoluteAngle(float degrees)
        {
            float angle = degrees % 360f;
            if (angle < 0)
            {
                angle += 360f;
            }
            // A tiny negative remainder can round up to 360 itself.
            return (angle >= 360f) ? 0f : angle;
        }

        /// <summary>
        /// The same for an angle held as a double, as the load box setups compute them.
        /// </summary>
        public static double AbsoluteAngle(double degrees)
        {
            double angle = degrees % 360.0;
            if (angle < 0)
            {
                angle += 360.0;
            }
            return (angle >= 360.0) ? 0.0 : angle;
        }

        /// <summary>
        /// Brings an angle in degrees into the range -180 (excluded) to 180 (included): 270
        /// gives -90, -270 gives 90.
        /// </summary>
        public static float RelativeAngle(float degrees)
        {
            float angle = AbsoluteAngle(degrees);
            return (angle > 180f) ? angle - 360f : angle;
        }

        /// <summary>
        /// Rounds a graph scale away from zero to the next value of the series 1, 2, 2.5, 5, 10
        /// times a power of ten, so that an axis ending there gets even divisions: 0.37 gives 0.5,
        /// 7 gives 10, 120 gives 200, -3 gives -5. Zero stays zero.
        /// </summary>
        public static double SmartRound(double value)
        {
            if (value == 0 || double.IsNaN(value) || double.IsInfinity(value))
            {
                return value;
            }
            double magnitude = Math.Abs(value);
            double decade = Math.Pow(10, Math.Floor(Math.Log10(magnitude)));
            double[] steps = { 1, 2, 2.5, 5, 10 };
            double rounded = 10 * decade;
            foreach (double step in steps)
            {
                // The small allowance keeps a value that is already a step (within rounding of
                // the division above) on that step.
                if (magnitude <= step * decade * (1 + 1e-9))
                {
                    rounded = step * decade;
                    break;
                }
            }
            return Math.Sign(value) * rounded;
        }
    }
}
