/*
 * Extension and static helpers over double and int: thin wrappers over System.Math, clamping and
 * wrap-around counters, a tolerance-based equality test, logarithms, powers and roots with a
 * NegativeMode choice for negative inputs, an easing curve, floor-style quotient and remainder,
 * and random numbers. The NegativeMode methods work on the absolute value; SignedOfAbsolute then
 * multiplies by Sign, which treats NaN as positive. The A- and S-suffixed methods only fix the
 * mode. Random and RandomInt draw from one shared Random instance.
 */
using System;
using System.ComponentModel;

namespace Got.Libraries
{
    public static class MathLib
    {
        /// <summary>
        /// A single instance is shared by every call to Random and RandomInt.
        /// </summary>
        static readonly Random Rng = new Random();

        /// <summary>
        /// Number of significant decimal digits IsEqualWithinEps compares for large values when the
        /// caller passes 0 or less.
        /// </summary>
        public const int EqualityPrecisionPowForLargeNumbers = 9;
        public const double EqualityPrecisionForSmallNumbers = 0.000000000001;
        public const double EqualityPrecisionForLargeNumbers = 0.000000001;

        public const double RoughlyEqualToPrecision = 0.0001;

        /// <summary>
        /// Log10 of double.Epsilon is about -323.3, so the ceiling gives -323.
        /// </summary>
        public static readonly int EpsilonPow = (int)Math.Ceiling(Math.Log10(double.Epsilon));

        public const double Pi1_2 = Pi / 2;      // ~1.57080 =
        public const double Pi1_4 = Pi / 4;      // ~0.78539 =

        public const double Pi = Math.PI;        // ~3.14159 =
        public const double Pi3_2 = Pi + Pi1_2;  // ~4.71238 =

        public const double Pi2 = Pi * 2;        // ~6.28318 =

        // Math
        public static double Abs(this double x)
        {
            return Math.Abs(x);
        }
        public static double Acos(this double x)
        {
            return Math.Acos(x);
        }
        public static double Asin(this double x)
        {
            return Math.Asin(x);
        }
        public static double Atan(this double x)
        {
            return Math.Atan(x);
        }
        public static double Atan2(this double x1, double x2)
        {
            return Math.Atan2(x1, x2);
        }
        /// <summary>
        /// Euclidean length of a vector: the square root of the sum of squares. An empty array
        /// gives 0, and a null array throws.
        /// </summary>
        public static double CartesianRadiusAbs(double[] cartesians)
        {
            if (cartesians == null)
            {
                throw new ArgumentException("Invalid number of cartesian factors.");
            }

            var count = cartesians.Length;
            double sums = 0;
            for (int c = 0; c < count; c++)
            {
                sums += MathLib.Sqr(cartesians[c]);
            }

            return Math.Sqrt(sums);
        }
        public static double Cos(this double x)
        {
            return Math.Cos(x);
        }
        public static double Cosh(this double x)
        {
            return Math.Cosh(x);
        }
        public static double CubicPow(this double x)
        {
            return x * x * x;
        }
        public static double CubicRoot(this double x)
        {
            // The sign is taken off first because Math.Pow of a negative base with a fractional
            // exponent gives NaN. For example, -8 gives -1 * 8^(1/3) = -2.
            return Math.Sign(x) * Math.Pow(Math.Abs(x), 1.0 / 3.0);
        }
        /// <summary>
        /// Maps progress x in [0,1] to an eased value in [0,1], with deceleration used as the
        /// exponent. In BeginningEnd with deceleration 2, x = 0.25 gives 0.0625 / 0.25 / 2 = 0.125,
        /// x = 0.75 gives 1 - 0.125 = 0.875, and both halves meet at 0.5. In End mode, x = 0.5
        /// gives 1 - 0.25 = 0.75.
        /// </summary>
        public static double Decelerate(this double x, BoundariesDecelerationMode decelerationMode, double deceleration)
        {
            if (x < 0 || x > 1)
            {
                throw new ArgumentOutOfRangeException("x", "x < 0 || x > 1");
            }

            if (decelerationMode == BoundariesDecelerationMode.None)
            {
                return x;
            }

            if (decelerationMode == BoundariesDecelerationMode.BeginningEnd)
            {
                if (x < 0.5)
                {
                    return Math.Pow(x, deceleration) / Math.Pow(0.5, deceleration) / 2;
                }
                else
                {
                    return 1.0 - Math.Pow(1.0 - x, deceleration) / Math.Pow(0.5, deceleration) / 2;
                }
            }

            if (decelerationMode == BoundariesDecelerationMode.Beginning)
            {
                return Math.Pow(x, deceleration);
            }

            if (decelerationMode == BoundariesDecelerationMode.End)
            {
                return 1.0 - Math.Pow(1.0 - x, deceleration);
            }

            throw new InvalidEnumArgumentException(string.Format("Unhandled boundaries deceleration mode \"{0}\"", decelerationMode));
        }
        /// <summary>
        /// Counts down and wraps: with min 0 and max 3, the value 0 becomes 3. Any x at or below
        /// min also returns max.
        /// </summary>
        public static int Decrement(int x, int min, int max)
        {
            if (x > min)
            {
                return x - 1;
            }
            else
            {
                return max;
            }
        }
        public static double DegreesToRadians(this double x)
        {
            return x / 180 * MathLib.Pi;
        }
        /// <summary>
        /// The result is truncated: width 3 and height 4 give 5, and 1 by 1 gives 1.
        /// </summary>
        public static int Diagonal(int width, int height)
        {
            return (int)Math.Sqrt(width * width + height * height);
        }
        public static double Exp(this double x)
        {
            return Math.Exp(x);
        }
        public static byte FindMin(byte x, byte y, byte z)
        {
            return Math.Min(Math.Min(x, y), z);
        }
        public static ushort FindMin(ushort x, ushort y, ushort z)
        {
            return Math.Min(Math.Min(x, y), z);
        }
        public static int FindMin(int x, int y, int z)
        {
            return Math.Min(Math.Min(x, y), z);
        }
        public static double FindMin(double x, double y, double z)
        {
            return Math.Min(Math.Min(x, y), z);
        }
        public static byte FindMax(byte x, byte y, byte z)
        {
            return Math.Max(Math.Max(x, y), z);
        }
        public static ushort FindMax(ushort x, ushort y, ushort z)
        {
            return Math.Max(Math.Max(x, y), z);
        }
        public static int FindMax(int x, int y, int z)
        {
            return Math.Max(Math.Max(x, y), z);
        }
        public static double FindMax(double x, double y, double z)
        {
            return Math.Max(Math.Max(x, y), z);
        }
        public static double FractionalPart(this double x)
        {
            // The cast truncates toward zero, so a negative input gives a negative fraction: -2.75
            // gives -0.75.
            return x - (long)x;
        }
        /// <summary>
        /// Widens the range to include x. The arguments are copies, so the caller must use the
        /// returned tuple.
        /// </summary>
        public static (double min, double max) GetMinMax(this double x, double min, double max)
        {
            if (x < min)
            {
                min = x;
            }
            if (x > max)
            {
                max = x;
            }
            return (min, max);
        }
        public static bool HasError(this double x)
        {
            return double.IsInfinity(x) || double.IsNaN(x);
        }
        /// <summary>
        /// Counts up and wraps: with min 0 and max 3, the value 3 becomes 0.
        /// </summary>
        public static int Increment(int x, int min, int max)
        {
            if (x < max)
            {
                return x + 1;
            }
            else
            {
                return min;
            }
        }
        /// <summary>
        /// NaN or infinity never compares equal. If either magnitude is below 10, the test is
        /// absolute with a tolerance of 1e-12. Otherwise a difference of at most 1e-9 passes, and
        /// failing that, the tolerance scales with the larger magnitude: eps =
        /// 10^(floor(log10(max)) - p + 1). For example, 12345 with p = 9 gives eps = 10^(4 - 9 + 1)
        /// = 1e-4, so 12345.00005 counts as equal.
        /// </summary>
        public static bool IsEqualWithinEps(this double x1, double x2, int equalityPrecisionPowForLargeNumbers = 0)
        {
            if (MathLib.HasError(x1) || MathLib.HasError(x2))
            {
                return false;
            }

            if (equalityPrecisionPowForLargeNumbers <= 0)
            {
                equalityPrecisionPowForLargeNumbers = MathLib.EqualityPrecisionPowForLargeNumbers;
            }

            var diff = MathLib.Abs(x1 - x2);
            if (MathLib.Abs(x1) < 10 || MathLib.Abs(x2) < 10)
            {
                return diff <= EqualityPrecisionForSmallNumbers;
            }

            if (diff <= EqualityPrecisionForLargeNumbers)
            {
                return true;
            }

            // The magnitudes are clamped to at least double.Epsilon so that Log10 stays finite.
            x1 = MathLib.Abs(x1);
            if (x1 < double.Epsilon)
            {
                x1 = double.Epsilon;
            }

            x2 = MathLib.Abs(x2);
            if (x2 < double.Epsilon)
            {
                x2 = double.Epsilon;
            }

            var x1log10 = Math.Log10(x1);
            var x2log10 = Math.Log10(x2);

            var log10MaxInt = (int)Math.Floor(Math.Max(x1log10, x2log10));
            var eps = Math.Pow(10, log10MaxInt - equalityPrecisionPowForLargeNumbers + 1);

            return diff <= eps;
        }
        /// <summary>
        /// Because 0 is below 10, this reduces to |x| &lt;= 1e-12.
        /// </summary>
        public static bool IsZeroWithinEps(this double x)
        {
            return x.IsEqualWithinEps(0);
        }

        public static bool IsInteger(this double value)
        {
            // The cast truncates, so 2.0 is true and 2.5 is false.
            return value == (int)value;
        }
        /// <summary>
        /// scalar is not clamped: 0 gives min, 1 gives max, 0.5 gives the midpoint, and values
        /// outside [0,1] extrapolate.
        /// </summary>
        public static double Lerp(double min, double max, double scalar)
        {
            return min * (1.0 - scalar) + (max * scalar);
        }
        public static int Limit(int x, int min, int max)
        {
            if (x < min)
            {
                return min;
            }
            else if (x > max)
            {
                return max;
            }
            else
            {
                return x;
            }
        }
        public static double Limit(double x, double min, double max)
        {
            if (x < min)
            {
                return min;
            }
            else if (x > max)
            {
                return max;
            }
            else
            {
                return x;
            }
        }
        /// <summary>
        /// Absolute takes log10 of |x|, so 0 gives -Infinity. SignedOfAbsolute multiplies by the
        /// sign of x, not of the log: -100 gives -2, and -0.01 gives 2. An infinite log is returned
        /// unsigned, which avoids 0 * -Infinity = NaN when x is 0.
        /// </summary>
        public static double Lg10(this double x, NegativeMode mode)
        {
            switch (mode)
            {
                case NegativeMode.Absolute:
                    return Math.Log10(MathLib.Abs(x));
                case NegativeMode.SignedOfAbsolute:
                    var value = Math.Log10(MathLib.Abs(x));
                    return double.IsInfinity(value) ? value : MathLib.Sign(x) * value;
                default:
                    throw new ArgumentOutOfRangeException(nameof(mode));
            }
        }
        public static double Lg10A(this double x)
        {
            return x.Lg10(NegativeMode.Absolute);
        }
        public static double Lg10S(this double x)
        {
            return x.Lg10(NegativeMode.SignedOfAbsolute);
        }
        public static double Ln(this double x, NegativeMode mode)
        {
            switch (mode)
            {
                case NegativeMode.Absolute:
                    return Math.Log(MathLib.Abs(x));
                case NegativeMode.SignedOfAbsolute:
                    var value = Math.Log(MathLib.Abs(x));
                    return double.IsInfinity(value) ? value : MathLib.Sign(x) * value;
                default:
                    throw new ArgumentOutOfRangeException(nameof(mode));
            }
        }
        public static double LnA(this double x)
        {
            return x.Ln(NegativeMode.Absolute);
        }
        public static double LnS(this double x)
        {
            return x.Ln(NegativeMode.SignedOfAbsolute);
        }
        /// <summary>
        /// Applies Ln count times, each time to the previous result. A count of 0 or less returns x
        /// unchanged. For example, LnLoopA(e^e, 2) goes from e^e to e and then to 1.
        /// </summary>
        public static double LnLoop(this double x, int count, NegativeMode mode)
        {
            if (count <= 0)
            {
                return x;
            }

            for (int i = 1; i <= count; i++)
            {
                x = x.Ln(mode);
            }

            return x;
        }
        public static double LnLoopA(this double x, int count)
        {
            return x.LnLoop(count, NegativeMode.Absolute);
        }
        public static double LnLoopS(this double x, int count)
        {
            return x.LnLoop(count, NegativeMode.SignedOfAbsolute);
        }
        public static int Min(int x1, int x2)
        {
            return Math.Min(x1, x2);
        }
        public static double Min(double x1, double x2)
        {
            return Math.Min(x1, x2);
        }
        public static int Max(int x1, int x2)
        {
            return Math.Max(x1, x2);
        }
        public static double Max(double x1, double x2)
        {
            return Math.Max(x1, x2);
        }
        /// <summary>
        /// A power of 1 returns b as it is. For b == 0 with any other power, including 0 or a
        /// negative one, the result is 0. Powers 2 to 6 are computed by multiplication, and any
        /// other power goes to Math.Pow.
        /// </summary>
        public static double OptimizedPower(double b, double power)
        {
            if (power == 1)
            {
                return b;
            }

            if (b == 0)
            {
                return 0;
            }

            if (power == 2)
            {
                return b * b;
            }
            if (power == 3)
            {
                return b * b * b;
            }
            if (power == 4)
            {
                return b * b * (b * b);
            }
            if (power == 5)
            {
                return b * b * (b * b) * b;
            }
            if (power == 6)
            {
                var square = b * b;
                return square * square * square;
            }

            return Math.Pow(b, power);
        }
        /// <summary>
        /// Reflects a magnitude above |limit| to l²/x, keeping the sign of x. For example, limit 2
        /// and x = 8 give 4 / 8 = 0.5. Values within the limit pass through unchanged.
        /// </summary>
        public static double PhiAbove(this double x, double limit)
        {
            var l = limit.Abs();
            if (x.Abs() > l)
            {
                return (l * l) / x;
            }
            return x;
        }
        /// <summary>
        /// Every x maps to a value whose magnitude is at most l, with the sign of x: x = 0 gives l,
        /// x = l gives l/2, and x = -l gives -l/2.
        /// </summary>
        public static double PhiAlways(this double x, double limit)
        {
            var l = limit.Abs();
            if (x >= 0)
            {
                return (l * l) / (x + l);
            }
            return (l * l) / (x - l);
        }
        public static double Pow(this double x, double power, NegativeMode mode)
        {
            switch (mode)
            {
                case NegativeMode.Absolute:
                    return Math.Pow(MathLib.Abs(x), power);
                case NegativeMode.SignedOfAbsolute:
                    return MathLib.Sign(x) * Math.Pow(MathLib.Abs(x), power);
                default:
                    throw new ArgumentOutOfRangeException(nameof(mode));
            }
        }
        public static double PowA(this double x, double power)
        {
            return x.Pow(power, NegativeMode.Absolute);
        }
        public static double PowS(this double x, double power)
        {
            return x.Pow(power, NegativeMode.SignedOfAbsolute);
        }

        /// <summary>
        /// Floor-style quotient. x = 7 with period 3 gives 2, and x = -1 gives -(0) - 1 = -1,
        /// matching Rest so that Quot * period + Rest returns x.
        /// </summary>
        public static int Quot(this double x, double period)
        {
            if (period <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(period));
            }
            if (x >= 0)
            {
                return (int)Math.Floor(x / period);
            }
            else
            {
                return -(int)Math.Floor(-x / period) - 1;
            }
        }
        public static double RadiansToDegrees(this double x)
        {
            return x / MathLib.Pi * 180;
        }
        /// <summary>
        /// A negative angle is shifted up by 360 degrees, so -π/2 gives 270.
        /// </summary>
        public static double RadiansToDegreesTryPositive(this double x)
        {
            if (x < 0)
            {
                return (360 + ((x / MathLib.Pi) * 180));
            }
            return (x / MathLib.Pi) * 180;
        }
        public static double Random(double min, double max)
        {
            if (max < min)
            {
                throw new ArgumentException("The maximum is smaller than the minimum.");
            }
            if (max == min)
            {
                return min;
            }

            return min + (MathLib.Rng.NextDouble() * (max - min));
        }
        /// <summary>
        /// The result is truncated toward zero. For a non-negative min it lies between min and max
        /// - 1; for example, min 1 and max 3 give 1 or 2.
        /// </summary>
        public static int RandomInt(int min, int max)
        {
            if (max < min)
            {
                throw new ArgumentException("The maximum is smaller than the minimum.");
            }
            if (max == min)
            {
                return min;
            }

            return (int)(min + (MathLib.Rng.NextDouble() * (max - min))); // .NextDouble() is exclusive for 1
        }
        /// <summary>
        /// A negative x gets period added to the C# remainder. For example, -1 with period 3 gives
        /// -1 + 3 = 2.
        /// </summary>
        public static double Rest(this double x, double period)
        {
            if (period <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(period));
            }
            if (x >= 0)
            {
                return x % period;
            }
            else
            {
                return (x % period) + period;
            }
        }
        public static bool RoughlyEqualTo(this double x, double y)
        {
            return x.RoughlyEqualTo(y, MathLib.RoughlyEqualToPrecision);
        }
        public static bool RoughlyEqualTo(this double x, double y, double precision)
        {
            return Math.Abs(x - y) <= precision;
        }
        /// <summary>
        /// NaN maps to 1 because Math.Sign throws ArithmeticException on NaN. The signed modes
        /// therefore pass NaN through instead of throwing.
        /// </summary>
        public static int Sign(this double x)
        {
            return double.IsNaN(x) ? 1 : Math.Sign(x);
        }
        public static double Sin(this double x)
        {
            return Math.Sin(x);
        }
        public static double Sinh(this double x)
        {
            return Math.Sinh(x);
        }
        public static double Sqr(this double x)
        {
            return x * x;
        }
        /// <summary>
        /// SqrtS(-9) gives -3, and SqrtA(-9) gives 3.
        /// </summary>
        public static double Sqrt(this double x, NegativeMode mode)
        {
            switch (mode)
            {
                case NegativeMode.Absolute:
                    return Math.Sqrt(MathLib.Abs(x));
                case NegativeMode.SignedOfAbsolute:
                    return MathLib.Sign(x) * Math.Sqrt(MathLib.Abs(x));
                default:
                    throw new ArgumentOutOfRangeException(nameof(mode));
            }
        }
        public static double SqrtA(this double x)
        {
            return x.Sqrt(NegativeMode.Absolute);
        }
        public static double SqrtS(this double x)
        {
            return x.Sqrt(NegativeMode.SignedOfAbsolute);
        }
    }
}
