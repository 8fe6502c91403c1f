/*
 * Collects static numeric helpers: interpolation, angle wrapping, tolerance checks on floats and
 * doubles, ray-plane and line-line geometry on double3, and a family of elliptic integrals with
 * the Jacobi elliptic functions. The elliptic code is layered. The symmetric forms RF, RD, RJ, RC
 * and RG are computed directly, by duplication loops or arithmetic-geometric mean (AGM)
 * iterations. The Legendre-form integrals K, E, Pi, F, EInc and PiInc reduce their amplitude to a
 * quarter period and then call those forms. SnCnDn gets sn, cn and dn from an AGM descent followed
 * by recursive back-substitution. Nothing is shared between calls except constants and RootTwo;
 * the duplication loops in RF, RD and RJ throw after 200 passes without converging.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using Ellatix.Numerics;

namespace Valdetor.IO;

/// <summary>
/// Static, so the members with a this parameter, and Invert on double4x4, can be called as
/// extension methods on values.
/// </summary>
public static class MathEx
{
    /// <summary>
    /// FloatEpsilon and DoubleEpsilon are the IsNearlyZero defaults, and DoubleEpsilon also scales
    /// the stopping tolerances of the elliptic iterations; FloatEqTolerance and DoubleEqTolerance
    /// are the wider IsApprox defaults.
    /// </summary>
    public const float FloatEqTolerance = 1e-06f;
    public const double DoubleEqTolerance = 1e-10;
    public const float FloatEpsilon = 1.1920929e-07f;
    public const double DoubleEpsilon = 2.220446049250313e-16;
    public const double HalfPi = 1.5707963267948966;
    public const double TwoPi = 6.283185307179586;

    /// <summary>
    /// t is not clamped, so values outside 0..1 extrapolate: Lerp(10, 20, 0.25) gives 12.5 and
    /// Lerp(10, 20, 2) gives 30.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float Lerp(float a, float b, float t) => a + (b - a) * t;
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double Lerp(double a, double b, double t) => a + (b - a) * t;

    /// <summary>
    /// Evaluates 6t^5 - 15t^4 + 10t^3 in nested form, whose first and second derivatives are zero
    /// at both ends; t = 0.5 gives 0.125 * (0.5 * (3 - 15) + 10) = 0.5.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double Smootherstep(double t)
    {
        // Clamping keeps the output in 0..1; outside that range the polynomial keeps rising above
        // 1 or falls below 0.
        t = Math.Clamp(t, 0, 1);
        return t * t * t * (t * (6 * t - 15) + 10);
    }

    /// <summary>
    /// MathF.Round defaults to round-half-to-even, so 2.5f gives 2 and 3.5f gives 4; the cast then
    /// only converts an already integral value.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int RoundToInt(float f) => (int)MathF.Round(f);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double Radians(double inDegrees) => inDegrees * 0.017453292519943295;
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double Degrees(double inRadians) => inRadians * 57.29577951308232;

    /// <summary>
    /// Gives the same result as ToCompassAngle, in the range [0, 2π).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double ClampRadiansTau(double inRadians) => ToCompassAngle(inRadians);
    /// <summary>
    /// Wraps any angle into [0, 2π): -0.5 becomes 2π - 0.5 ≈ 5.7832, and 7 becomes 7 - 2π ≈ 0.7168.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double ToCompassAngle(double inRadians)
    {
        // The C# % operator keeps the sign of the dividend, so a negative input leaves a in (-2π,
        // 0], and the shift below is needed.
        double a = inRadians % (Math.PI * 2.0);
        return a < 0.0 ? a + (Math.PI * 2.0) : a;
    }

    /// <summary>
    /// Wraps into the signed range [-π, π] around zero: 4 gives 4 - 2π ≈ -2.2832, while -3 is
    /// already inside and comes back unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double ToDeviationAngle(double inRadians)
    {
        double a = inRadians % (Math.PI * 2.0);
        if (a < -Math.PI)
            return a + (Math.PI * 2.0);
        if (a > Math.PI)
            return a - (Math.PI * 2.0);
        return a;
    }

    /// <summary>
    /// Same signed wrap as ToDeviationAngle.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double ToOrbitAngle(double inRadians) => ToDeviationAngle(inRadians);

    /// <summary>
    /// Clamping first means a rounding overshoot such as 1.0000000001 yields Acos(1) = 0 instead of
    /// NaN; SafeAsin does the same for Math.Asin.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double SafeAcos(double value) => Math.Acos(double.Clamp(value, -1, 1));
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double SafeAsin(double value) => Math.Asin(double.Clamp(value, -1, 1));

    /// <summary>
    /// Carlson's symmetric elliptic integral of the first kind, RF(x, y, z).
    /// </summary>
    public static double EllipRf(double x, double y, double z)
    {
        // Negative arguments throw, and at most one of the three may be zero, since RF with two
        // zero arguments diverges.
        ArgumentOutOfRangeException.ThrowIfNegative(x);
        ArgumentOutOfRangeException.ThrowIfNegative(y);
        ArgumentOutOfRangeException.ThrowIfNegative(z);
        // Counts the zero arguments by converting each comparison to 0 or 1.
        if (Convert.ToInt32(x == 0) + Convert.ToInt32(y == 0) + Convert.ToInt32(z == 0) > 1)
            throw new ArgumentException($"More than one of x, y, z is zero (x={x}, y={y}, z={z})");
        // All three equal gives 1/√x, so RF(4,4,4) = 0.5. If only x and y match, a zero z gives
        // π/(2√x); otherwise RF reduces to RC with the unmatched value first. The x == z and y ==
        // z blocks repeat this pattern.
        if (x == y)
        {
            if (x == z)
                return 1 / Math.Sqrt(x);

            if (z == 0)
                return Math.PI / (2 * Math.Sqrt(x));

            return EllipRc(z, x);
        }

        if (x == z)
        {
            if (y == 0)
                return Math.PI / (2 * Math.Sqrt(x));

            return EllipRc(y, x);
        }

        if (y == z)
        {
            if (x == 0)
                return Math.PI / (2 * Math.Sqrt(y));

            return EllipRc(x, y);
        }

        // RF is symmetric, so a single zero is moved into z, letting one test choose the AGM path.
        if (x == 0)
            (x, z) = (z, x);
        else if (y == 0)
            (y, z) = (z, y);

        // With z = 0, RF(x, y, 0) is π / (2·AGM(√x, √y)); once a and b agree, a + b stands for
        // twice their common mean, so π/(a + b) is returned.
        if (z == 0)
        {
            double lambda;
            double a = Math.Sqrt(x);
            double b = Math.Sqrt(y);
            // The AGM stops when a and b agree to a relative tolerance of 2.7·√DoubleEpsilon.
            double epsilon = 2.7 * Math.Sqrt(DoubleEpsilon);
            while (Math.Abs(a - b) >= epsilon * Math.Abs(a))
            {
                lambda = Math.Sqrt(a * b);
                a = (a + b) / 2;
                b = lambda;
            }

            return Math.PI / (a + b);
        }
        else
        {
            double xk = x;
            double yk = y;
            double zk = z;
            // mu starts as the mean of the three arguments and stays equal to the mean of xk, yk,
            // zk, since each update adds lambda and divides by 4.
            double mu = (x + y + z) / 3.0;
            double axn = mu;
            // The threshold is the largest distance of an argument from the mean, times
            // (3·DoubleEpsilon)^(-1/8). It is divided by 4 each pass, and the loop ends once it
            // falls below |mu|.
            double epsilon = Math.Pow(3 * DoubleEpsilon, -0.125) * Math.Max(Math.Max(Math.Abs(mu - xk), Math.Abs(mu - yk)), Math.Abs(mu - zk));
            double g = 1.0;
            // At most 200 passes; the throw after the loop is reached only if the threshold test
            // never succeeds.
            for (int k = 200; k > 0; --k)
            {
                double sqrtx = Math.Sqrt(xk);
                double sqrty = Math.Sqrt(yk);
                double sqrtz = Math.Sqrt(zk);
                // Duplication step: each argument becomes (arg + lambda)/4 with lambda = √x√y +
                // √x√z + √y√z. This leaves RF unchanged while pulling the three values together.
                double lambda = sqrtx * sqrty + sqrtx * sqrtz + sqrty * sqrtz;
                mu = (mu + lambda) / 4.0;
                xk = (xk + lambda) / 4.0;
                yk = (yk + lambda) / 4.0;
                zk = (zk + lambda) / 4.0;
                epsilon /= 4;
                // g holds 4^n after n passes and rescales the original distances from the mean to
                // the current step.
                g *= 4;
                if (epsilon < Math.Abs(mu))
                {
                    // These are the normalised differences X = (A0 - x)/(4^n·mu) and Y; Z follows
                    // as -X - Y because the three sum to zero.
                    double axndiff = (axn - x) / (mu * g);
                    double aydiff = (axn - y) / (mu * g);
                    double azdiff = -axndiff - aydiff;
                    double deltadiffsum = axndiff * aydiff - azdiff * azdiff;
                    double esum = axndiff * aydiff * azdiff;
                    // Truncated series in XY - Z² and XYZ, divided by √mu to give RF.
                    double rfInside = 1.0 + esum * (1.0 / 14.0 + 3.0 * esum / 104.0) + deltadiffsum * (-0.1 + deltadiffsum / 24.0 - 3.0 * esum / 44.0 - 5.0 * deltadiffsum * deltadiffsum / 208.0 + deltadiffsum * esum / 16.0);
                    return rfInside / Math.Sqrt(mu);
                }
            }

            throw new Exception($"Exceeded max iteration count while computing EllipRf({x}, {y}, {z})");
        }
    }

    /// <summary>
    /// Carlson's elliptic integral RD(x, y, z).
    /// </summary>
    public static double EllipRd(double x, double y, double z)
    {
        ArgumentOutOfRangeException.ThrowIfNegative(x);
        ArgumentOutOfRangeException.ThrowIfNegative(y);
        // z must be strictly positive; x and y may be zero, but not both.
        ArgumentOutOfRangeException.ThrowIfNegativeOrZero(z);
        if (Convert.ToInt32(x == 0) + Convert.ToInt32(y == 0) + Convert.ToInt32(z == 0) > 1)
            throw new ArgumentException($"More than one of x, y, z is zero (x={x}, y={y}, z={z})");
        // RD is symmetric only in x and y, so when x equals z the swap makes y the value equal to
        // z, and the y == z block handles it.
        if (x == z)
            (y, x) = (x, y);
        // For y == z: all three equal gives x^(-3/2), and x = 0 gives 3π/(4y^(3/2)). Otherwise an
        // RC closed form dividing by y - x is used only when the larger of x, y exceeds the
        // smaller by a ratio above 1.3; closer values go on to the general loop.
        if (y == z)
        {
            if (x == y)
                return 1 / (x * Math.Sqrt(x));
            else if (x == 0)
                return 3 * Math.PI / (4 * y * Math.Sqrt(y));
            else if (Math.Max(x, y) / Math.Min(x, y) > 1.3)
                return 3 * (EllipRc(x, y) - Math.Sqrt(x) / y) / (2 * (y - x));
        }
        // Same idea for x == y with a different z: that RC formula divides by z - x and is taken
        // only past the 1.3 ratio.
        if (x == y && Math.Max(x, z) / Math.Min(x, z) > 1.3)
            return 3 * (EllipRc(z, x) - 1 / Math.Sqrt(z)) / (z - x);
        // A zero in y is moved into x, so the single x == 0 test covers both.
        if (y == 0)
            (x, y) = (y, x);

        // With x = 0 the value comes from an AGM of √y and √z. sum collects the squared
        // differences of the AGM pair, with weights that double each pass starting at 0.5, as the
        // correction beside π/(a + b).
        if (x == 0)
        {
            double lambda;
            double a = Math.Sqrt(y);
            double b = Math.Sqrt(z);
            double an = a;
            double bn = b;
            double sum = 0.0;
            double power4 = 0.25;
            double epsilon = 2.7 * Math.Sqrt(DoubleEpsilon);
            while (Math.Abs(a - b) >= epsilon * Math.Abs(a))
            {
                lambda = Math.Sqrt(a * b);
                a = (a + b) / 2;
                b = lambda;
                power4 *= 2.0;
                double diff = a - b;
                sum += power4 * diff * diff;
            }

            double piOverTwoAgm = Math.PI / (a + b);
            // Combines the starting pair an and bn, the accumulated sum and π/(a + b) into RD(0,
            // y, z).
            return ((an + 3 * bn) / (4 * z * (an + bn)) - sum / (z * (y - z))) * piOverTwoAgm * 3.0;
        }
        else
        {
            double xk = x;
            double yk = y;
            double zk = z;
            // Weighted mean with z counted three times; the updates keep it equal to (xk + yk +
            // 3zk)/5.
            double mu = (x + y + 3 * z) / 5.0;
            double axn = mu;
            // The threshold is 1.2·(DoubleEpsilon/4)^(-1/8) times the largest of mu - x, mu - y
            // and mu - z. It is divided by 4 each pass and compared with mu.
            double epsilon = Math.Pow(DoubleEpsilon / 4, -0.125) * Math.Max(Math.Max(mu - x, mu - y), mu - z) * 1.2;
            double g = 1.0;
            double epow4sum = 0.0;
            for (int k = 200; k > 0; --k)
            {
                double sqrtx = Math.Sqrt(xk);
                double sqrty = Math.Sqrt(yk);
                double sqrtz = Math.Sqrt(zk);
                double lambda = sqrtx * sqrty + sqrtx * sqrtz + sqrty * sqrtz;
                // Unlike RF, RD changes under a duplication step: each pass adds g/(√zk·(zk +
                // lambda)) to epow4sum, which enters the result as 3·epow4sum.
                epow4sum += g / (sqrtz * (zk + lambda));
                mu = (mu + lambda) / 4.0;
                xk = (xk + lambda) / 4.0;
                yk = (yk + lambda) / 4.0;
                zk = (zk + lambda) / 4.0;
                // Here g is 4^-n and shrinks; it scales both the differences and the series term.
                g /= 4.0;
                epsilon /= 4;
                if (epsilon < mu)
                {
                    double axndiff = g * (axn - x) / mu;
                    double aydiff = g * (axn - y) / mu;
                    double e2 = -(axndiff + aydiff) / 3.0;
                    double e3 = axndiff * aydiff - 6 * e2 * e2;
                    double e4 = (3 * axndiff * aydiff - 8 * e2 * e2) * e2;
                    double e5 = 3 * (axndiff * aydiff - e2 * e2) * e2 * e2;
                    double e6 = axndiff * aydiff * e2 * e2 * e2;
                    // Series in e3 through e6 of the normalised differences, scaled by
                    // g·mu^(-3/2), plus the accumulated sum.
                    return g * Math.Pow(mu, -1.5) * (1
                        - 3 * e3 / 14
                        + e4 / 6
                        + 9 * e3 * e3 / 88
                        - 3 * e5 / 22
                        - 9 * e3 * e4 / 52
                        + 3 * e6 / 26
                        - e3 * e3 * e3 / 16
                        + 3 * e4 * e4 / 40
                        + 3 * e3 * e5 / 20
                        + 45 * e3 * e3 * e4 / 272
                        - 9 * (e4 * e5 + e3 * e6) / 68)
                           + 3 * epow4sum;
                }
            }

            throw new Exception($"Exceeded max iteration count while computing EllipRd({x}, {y}, {z})");
        }
    }

    /// <summary>
    /// Carlson's symmetric elliptic integral of the third kind, RJ(x, y, z, p).
    /// </summary>
    public static double EllipRj(double x, double y, double z, double p)
    {
        ArgumentOutOfRangeException.ThrowIfNegative(x);
        ArgumentOutOfRangeException.ThrowIfNegative(y);
        ArgumentOutOfRangeException.ThrowIfNegative(z);
        // p must be positive; x, y and z follow the RF rules, with at most one zero.
        ArgumentOutOfRangeException.ThrowIfNegativeOrZero(p);
        if (Convert.ToInt32(x == 0) + Convert.ToInt32(y == 0) + Convert.ToInt32(z == 0) > 1)
            throw new ArgumentException($"More than one of x, y, z is zero (x={x}, y={y}, z={z})");

        // x = y = z = p gives x^(-3/2), and x = y = z alone reduces to RC. For x = y ≠ z, the swap
        // below puts the repeated value in y and z, so the y == z rules apply.
        if (x == y)
        {
            if (x == z)
            {
                if (x == p)
                    return 1 / (x * Math.Sqrt(x));
                return 3 * (EllipRc(x, p) - 1 / Math.Sqrt(x)) / (x - p);
            }
            (z, x) = (x, z);
            // With the repeated value in y and z, a p equal to it makes RJ an RD. Otherwise the
            // difference of two RC values over p - y is used only past a 1.2 ratio between y and
            // p.
            if (y == p)
                return EllipRd(x, y, y);
            else if (Math.Max(y, p) / Math.Min(y, p) > 1.2)
                return 3 * (EllipRc(x, y) - EllipRc(x, p)) / (p - y);
        }

        if (y == z)
        {
            if (y == p)
                return EllipRd(x, y, y);
            else if (Math.Max(y, p) / Math.Min(y, p) > 1.2)
                return 3 * (EllipRc(x, y) - EllipRc(x, p)) / (p - y);
        }
        // With z equal to p, RJ(x, y, z, z) is RD(x, y, z).
        if (z == p)
            return EllipRd(x, y, z);

        double xk = x;
        double yk = y;
        double zk = z;
        double pk = p;
        // Weighted mean with p counted twice; each update keeps it equal to (xk + yk + zk +
        // 2pk)/5.
        double mu = (x + y + z + 2 * p) / 5;
        double axn = mu;
        // beta = (p - x)(p - y)(p - z). Every duplication shrinks each factor by 4, so the product
        // is divided by 64 later instead of being recomputed.
        double beta = (p - x) * (p - y) * (p - z);
        // The threshold is the largest distance of any argument from mu, scaled by a fixed power
        // -1/8. It is not reduced here; the test compares epsilon·g with mu instead.
        double epsilon = Math.Pow(4.4408920985006264e-17, -0.125) * Math.Max(Math.Max(Math.Abs(mu - xk), Math.Abs(mu - yk)), Math.Max(Math.Abs(mu - zk), Math.Abs(mu - pk)));
        double g = 1;
        double rcsum = 0.0;

        for (int k = 200; k > 0; --k)
        {
            double sqrtx = Math.Sqrt(xk);
            double sqrty = Math.Sqrt(yk);
            double sqrtz = Math.Sqrt(zk);
            double sqrtp = Math.Sqrt(pk);
            // lambda is the product (√p + √x)(√p + √y)(√p + √z), and alpha = beta/lambda² is this
            // pass's RC argument.
            double lambda = (sqrtp + sqrtx) * (sqrtp + sqrty) * (sqrtp + sqrtz);
            double alpha = beta / lambda;
            alpha /= lambda;
            // For alpha in (-1.5, -0.5) the term comes from RC(1, w), with w built from the
            // current square roots. That range contains alpha = -1, where EllipRc1p throws. Each
            // term is weighted by g/lambda, and the total enters the result as 6·rcsum.
            if (alpha < -0.5 && alpha > -1.5)
            {
                double w = 2 * sqrtp * (pk + sqrtx * (sqrty + sqrtz) + sqrty * sqrtz) / lambda;
                rcsum += g / lambda * EllipRc(1, w);
            }
            else
                rcsum += g / lambda * EllipRc1p(alpha);

            g /= 4.0;
            // sum is the usual duplication lambda √x√y + √x√z + √y√z, and pk is pulled together
            // with the others by the same update.
            double sum = sqrtx * (sqrty + sqrtz) + sqrty * sqrtz;
            mu = (mu + sum) / 4.0;
            xk = (xk + sum) / 4.0;
            yk = (yk + sum) / 4.0;
            zk = (zk + sum) / 4.0;
            pk = (pk + sum) / 4.0;
            beta /= 64.0;
            // Stops once epsilon·4^-n falls below mu. pdiff then follows from xdiff + ydiff +
            // zdiff + 2·pdiff = 0, and the series in e2 through e5 is evaluated.
            if (epsilon * g < mu)
            {
                double xdiff = g * (axn - x) / mu;
                double ydiff = g * (axn - y) / mu;
                double zdiff = g * (axn - z) / mu;
                double pdiff = -(xdiff + ydiff + zdiff) / 2;
                double e2 = xdiff * ydiff + xdiff * zdiff + ydiff * zdiff - 3 * pdiff * pdiff;
                double e3 = xdiff * ydiff * zdiff + 2 * e2 * pdiff + 4 * pdiff * pdiff * pdiff;
                double e4 = (2 * xdiff * ydiff * zdiff + e2 * pdiff + 3 * pdiff * pdiff * pdiff) * pdiff;
                double e5 = xdiff * ydiff * zdiff * pdiff * pdiff;
                return g * Math.Pow(mu, -1.5) * (1 - (3 * e2 / 14) + (e3 / 6) + (9 * e2 * e2 / 88)
                        - (3 * e4 / 22) - (9 * e2 * e3 / 52) + (3 * e5 / 26) - (e2 * e2 * e2 / 16)
                        + (3 * e3 * e3 / 40) + (3 * e2 * e4 / 20) + (45 * e2 * e2 * e3 / 272)
                        - (9 * (e3 * e4 + e2 * e5) / 68))
                       + 6 * rcsum;
            }
        }
        throw new Exception($"Exceeded max iteration count while computing EllipRj({x}, {y}, {z}, {p})");
    }

    /// <summary>
    /// Carlson's degenerate elliptic integral RC(x, y).
    /// </summary>
    public static double EllipRc(double x, double y)
    {
        ArgumentOutOfRangeException.ThrowIfNegative(x);
        // x must be non-negative and y non-zero; a negative y gives the Cauchy principal value.
        ArgumentOutOfRangeException.ThrowIfZero(y);
        double scale;
        // For y < 0 the value is √(x/(x - y))·RC(x - y, -y). Example: RC(1, -1) sets scale = √0.5
        // and goes on as RC(2, 1) = ln(1 + √2) ≈ 0.8814, giving about 0.6232.
        if (y < 0)
        {
            scale = Math.Sqrt(x / (x - y));
            x -= y;
            y = -y;
        }
        else
            scale = 1;
        double result;
        // x = 0 and x = y are closed forms, and y > x uses an arctangent: RC(1, 2) = atan(1)/1 =
        // π/4. y < x uses a logarithm, written as log(1 + t) - log(1 - t) when y/x > 0.5, and as
        // log((√x + √(x - y))/√y) otherwise.
        if (x == 0)
            result = Math.PI / (2 * Math.Sqrt(y));
        else if (x == y)
            result = 1 / Math.Sqrt(x);
        else if (y > x)
            result = Math.Atan(Math.Sqrt((y - x) / x)) / Math.Sqrt(y - x);
        else if (y / x > 0.5)
        {
            double temp = Math.Sqrt((x - y) / x);
            result = (Math.Log(1 + temp) - Math.Log(1 - temp)) / (2 * Math.Sqrt(x - y));
        }
        else
            result = Math.Log((Math.Sqrt(x) + Math.Sqrt(x - y)) / Math.Sqrt(y)) / Math.Sqrt(x - y);

        // scale stays 1 unless y was negative.
        return scale * result;
    }

    /// <summary>
    /// Carlson's degenerate elliptic integral RC(1, 1 + y).
    /// </summary>
    public static double EllipRc1p(double y)
    {
        // y = -1 would make the second argument zero, so it throws here.
        ArgumentOutOfRangeException.ThrowIfEqual(y, -1);
        double result;
        // Same cases as EllipRc with x fixed at 1: y = 1 gives atan(1)/1 = π/4, matching RC(1, 2).
        // For y < -1, √(1/-y)·RC(-y, -1 - y) is the principal-value transform of RC(1, 1 + y).
        if (y < -1)
            result = Math.Sqrt(1 / -y) * EllipRc(-y, -1 - y);
        else if (y == 0)
            result = 1;
        else if (y > 0)
            result = Math.Atan(Math.Sqrt(y)) / Math.Sqrt(y);
        else if (y > -0.5)
        {
            // For -0.5 < y < 0 the two-logarithm form is used with t = √(-y).
            double temp = Math.Sqrt(-y);
            result = (Math.Log(1 + temp) - Math.Log(1 - temp)) / (2 * Math.Sqrt(-y));
        }
        else
            result = Math.Log((1 + Math.Sqrt(-y)) / Math.Sqrt(1 + y)) / Math.Sqrt(-y);

        return result;
    }

    /// <summary>
    /// Carlson's symmetric elliptic integral of the second kind, RG(x, y, z).
    /// </summary>
    public static double EllipRg(double x, double y, double z)
    {
        ArgumentOutOfRangeException.ThrowIfNegative(x);
        ArgumentOutOfRangeException.ThrowIfNegative(y);
        ArgumentOutOfRangeException.ThrowIfNegative(z);

        // Move the largest value into x.
        if (x < y)
            (y, x) = (x, y);
        // After the three conditional swaps, x holds the largest value and y ≤ z, so z is the
        // middle value.
        if (x < z)
            (z, x) = (x, z);
        if (y > z)
            (y, z) = (z, y);

        // Special cases.
        double half = 0.5;
        // x == z means the two largest match. If y also matches the result is √x, and if y = 0 it
        // is π√x/4. Otherwise the swap puts the smallest value in x for the RC formula.
        if (x == z) // also covers case x = y = z
        {
            if (y == z)
                return Math.Sqrt(x);
            else if (y == 0)
                return Math.PI * Math.Sqrt(x) / 4;
            else
            {
                (y, x) = (x, y);
                // (z·RC(x, z) + √x)/2 is RG for one small value x and two equal larger ones.
                if (x != 0)
                    return (z * EllipRc(x, z) + Math.Sqrt(x)) * half;
                return Math.Sqrt(z) * half;
            }
        }
        else
        {
            // With the two smallest values equal, the result is (y·RC(x, y) + √x)/2. Both zero
            // gives √x/2, so RG(4, 0, 0) = 1.
            if (y == z)
            {
                if (y != 0)
                    return (y * EllipRc(x, y) + Math.Sqrt(x)) * half;
                return Math.Sqrt(x) * half;
            }
            else if (y == 0)
            {
                (z, y) = (y, z);
                // The swap moves the single zero into z and the nonzero pair into x and y. The AGM
                // of √x and √y collects doubling-weighted squared differences in sum, and the
                // result is ((an + bn)²/4 - sum)·π/(a + b)/2.
                double lambda;
                double a = Math.Sqrt(x);
                double b = Math.Sqrt(y);
                double an = a;
                double bn = b;
                double sum = 0.0;
                double power4 = 0.25;
                double epsilon = 2.7 * Math.Sqrt(DoubleEpsilon);
                while (Math.Abs(a - b) >= epsilon * Math.Abs(a))
                {
                    lambda = Math.Sqrt(a * b);
                    a = half * (a + b);
                    b = lambda;
                    power4 *= 2.0;
                    double diff = a - b;
                    sum += power4 * diff * diff;
                }

                double piOverTwoAgm = Math.PI / (a + b);
                double avec = half * (an + bn);
                return (avec * avec - sum) * piOverTwoAgm * half;
            }
        }

        // Reached only when x > z > y > 0, so dividing by z is defined; RG = (z·RF - (x - z)(y -
        // z)·RD/3 + √(xy/z))/2.
        return (z * EllipRf(x, y, z) - (x - z) * (y - z) * EllipRd(x, y, z) / 3 + Math.Sqrt(x * y / z)) * half;
    }

    /// <summary>
    /// Incomplete elliptical integral of the first kind.
    /// </summary>
    public static double EllipF(double phi, double k)
    {
        // The sign of phi is removed here and restored at the end, since F is odd in phi.
        bool negativePhi = false;
        if (phi < 0)
        {
            phi = Math.Abs(phi);
            negativePhi = true;
        }
        // Rejects an infinite phi; the modulus must satisfy -1 < k < 1.
        ArgumentOutOfRangeException.ThrowIfGreaterThan(phi, double.MaxValue);
        ArgumentOutOfRangeException.ThrowIfGreaterThanOrEqual(k, 1);
        ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(k, -1);
        double FResult;
        double emk = 1 - k * k;
        // For amplitudes beyond 1/DoubleEpsilon no reduction is done, and F is taken as the linear
        // growth 2φK/π.
        if (phi > 1 / DoubleEpsilon)
            FResult = 2 * phi * EllipK(k) / Math.PI;
        else
        {
            // Splits phi into remm in [0, π/2) and nwhole whole quarter periods. An odd count is
            // raised to the next even one with the remainder reflected. Example: phi = 2.0 gives
            // remm ≈ 0.4292 and nwhole = 1, which become nwhole = 2, signMult = -1, remm ≈ 1.1416,
            // so F = 2K - F(1.1416).
            double remm = phi % (Math.PI / 2);
            double nwhole = Math.Round((phi - remm) / (Math.PI / 2));
            int signMult = 1;
            if (nwhole % 2 > 0.5)
            {
                nwhole += 1;
                signMult = -1;
                remm = Math.PI / 2 - remm;
            }
            // sin2m and cos2m are sin² and cos² of the reduced amplitude, and m = k²sin² must stay
            // below 1.
            double sin2m = Math.Sin(remm);
            sin2m *= sin2m;
            double m = sin2m * k * k;
            if (m >= 1)
                throw new ArgumentOutOfRangeException($"Got k^2 * sin^2(phi) = {m}, but the function requires this < 1");
            double cos2m = Math.Cos(remm) * Math.Cos(remm);
            // Uses F = RF(cot², csc² - k², csc²), which equals sin·RF(cos², 1 - k²sin², 1) after
            // scaling every argument by 1/sin². When sin² is not above double.Epsilon, F is taken
            // as sin(remm).
            if (sin2m > double.Epsilon)
            {
                double f = 1 / sin2m;
                double g = cos2m / sin2m;
                double h;
                if (k != 0)
                {
                    // When 1/sin² is within 10% of k², f - k² would subtract close values, so h is
                    // formed as cot² + (1 - k²), which is the same quantity.
                    double kratio = Math.Abs(f / (k * k));
                    if (kratio > 0.9 && kratio < 1.1)
                        h = g + emk;
                    else
                        h = f - k * k;
                }
                else
                    h = f;
                FResult = signMult * EllipRf(g, h, f);
            }
            else
                FResult = signMult * Math.Sin(remm);
            // Adds nwhole·K; nwhole is even at this point.
            if (nwhole != 0)
                FResult += nwhole * EllipK(k);
        }

        if (!negativePhi)
            return FResult;

        return -FResult;
    }

    /// <summary>
    /// Incomplete elliptical integral of the second kind.
    /// </summary>
    public static double EllipEInc(double phi, double k)
    {
        bool negativePhi = false;
        // E(0, k) is 0 for any k and is returned before any checks; an infinite phi is then
        // rejected.
        if (phi == 0)
            return 0;
        if (phi < 0)
        {
            phi = Math.Abs(phi);
            negativePhi = true;
        }
        ArgumentOutOfRangeException.ThrowIfGreaterThanOrEqual(phi, double.MaxValue);
        double EIResult;
        // Very large amplitudes use the linear growth 2φE(k)/π, and k = 0 makes E equal to φ.
        if (phi > 1 / DoubleEpsilon)
            EIResult = 2 * phi * EllipE(k) / Math.PI;
        else if (k == 0)
        {
            if (!negativePhi)
                return phi;
            return -phi;
        }
        else if (Math.Abs(k) == 1)
        {
            // For |k| = 1, E gains 2 per period π and follows sin inside it: iter is the nearest
            // multiple of π and adder the signed offset. Example: phi = 2 gives iter = 1 and adder
            // ≈ -1.1416, so val ≈ 2 - 0.909 = 1.091.
            double iter = Math.Round(phi / Math.PI);
            double adder = phi - iter * Math.PI;
            double val = 2 * iter + Math.Sin(adder);
            if (!negativePhi)
                return val;
            return -val;
        }
        else
        {
            // Same quarter-period reduction and reflection as EllipF, with nwhole·E(k) added at
            // the end.
            double remm = phi % (Math.PI / 2);
            double nwhole = Math.Round((phi - remm) / (Math.PI / 2));
            double signMult = 1;
            if (nwhole % 2 > 0.5)
            {
                nwhole += 1;
                signMult = -1;
                remm = Math.PI / 2 - remm;
            }
            double ksq = k * k;
            // When the cubic term of E ≈ φ - k²φ³/6 is below DoubleEpsilon relative to φ, the
            // reduced amplitude itself is the result.
            if (remm * remm * remm * ksq / 6 < DoubleEpsilon * Math.Abs(remm))
                EIResult = signMult * remm;
            else
            {
                // Here sin2m holds sin(remm) itself, not its square; m = k²sin² must stay below 1.
                double sin2m = Math.Sin(remm);
                double m = ksq * sin2m * sin2m;
                if (m >= 1)
                    throw new ArgumentOutOfRangeException($"The parameter k is out of range, got k = {k}");
                double cos2m = Math.Cos(remm);
                // a and b are csc² and cot² of the reduced amplitude. E is assembled from RF, RD
                // and a square-root term at these scaled arguments, with a - k² as the remaining
                // value.
                double a = 1 / (sin2m * sin2m);
                double b = cos2m * cos2m / (sin2m * sin2m);
                EIResult = signMult * ((1 - k * k) * EllipRf(b, a - k * k, a) + k * k * (1 - k * k) * EllipRd(b, a, a - k * k) / 3 + k * k * Math.Sqrt(b / (a * (a - k * k))));
            }
            if (nwhole != 0)
                EIResult += nwhole * EllipE(k);
        }

        if (!negativePhi)
            return EIResult;
        return -EIResult;
    }

    /// <summary>
    /// Incomplete elliptical integral of the third kind.
    /// </summary>
    /// <param name="n">The characteristic.</param>
    /// <param name="phi">The incomplete integral part.</param>
    /// <param name="k">The modulus.</param>
    public static double EllipPiInc(double n, double phi, double k)
    {
        // Forms 1 - n and forwards; a caller holding 1 - n more precisely can call the
        // four-argument overload.
        double oneMinusN = 1 - n;
        return EllipPiInc(n, phi, k, oneMinusN);
    }

    /// <summary>
    /// Incomplete elliptical integral of the third kind.
    /// </summary>
    /// <param name="n">The characteristic.</param>
    /// <param name="phi">The incomplete integral part.</param>
    /// <param name="k">The modulus.</param>
    /// <param name="oneMinusN">The characteristic, subtracted from one (1) (used for better precision).</param>
    public static double EllipPiInc(double n, double phi, double k, double oneMinusN)
    {
        // s = sin|φ|. k²s² above 1 throws, and n = 0 reduces to F, or to φ when k is also 0.
        double s = Math.Sin(Math.Abs(phi));
        double theResult = 0.0;

        // Near degenerate argument k = 1:
        if (k * k * s * s > 1)
            throw new ArgumentOutOfRangeException($"Got k = {k}, function requires |k| <= 1");

        // A&S 17.7.15:
        if (n == 0)
        {
            if (k != 0)
                return EllipF(phi, k);
            return phi;
        }

        // A positive n with n·sin²φ above 1 throws; n = 1 then uses a closed form built from tan
        // φ, E and F.
        if (n > 0 && 1 / n < s * s)
            throw new ArgumentOutOfRangeException($"Got n = {n}, but result is complex for n > 1 / sin^2(phi)");
        
        // A&S 17.7.18 & 19:
        if (n == 1)
        {
            if (k == 0)
                return Math.Tan(phi);
            double k2_ = k * k;
            theResult = Math.Sqrt(1 - k2_ * s * s) * Math.Tan(phi) - EllipEInc(phi, k);
            theResult /= (1 - k2_);
            theResult += EllipF(phi, k);
            return theResult;
        }

        // This is the final result from F & M, for k =/= 0:
        if (phi == Math.PI / 2)
            return EllipPi(n, k, oneMinusN);
        
        // phi > pi/2, or phi < 0, from A&S 17.4.11:
        if (phi > Math.PI / 2 || phi < 0)
        {
            // phi exceeding pi / 2, from A&S 17.4.12:
            if (Math.Abs(phi) > 1 / DoubleEpsilon)
                theResult = 2 * Math.Abs(phi) * EllipPi(n, k, oneMinusN) / Math.PI;
            else
            {
                // Amplitudes outside [0, π/2] are reduced like EllipF: |φ| splits into whole
                // quarter periods and remm, odd counts are raised with the remainder reflected,
                // and φ's sign is applied at the end.
                double remm = Math.Abs(phi) % (Math.PI / 2);
                double nwhole = Math.Round((Math.Abs(phi) - remm) / (Math.PI / 2));
                double signMult = 1;
                // k ≥ 1 combined with at least one whole quarter period throws.
                if (nwhole != 0 && k >= 1)
                    throw new ArgumentOutOfRangeException($"Got k=1 and phi={phi} but the result is complex in that domain");
                if (nwhole % 2 > 0.5)
                {
                    nwhole += 1;
                    signMult = -1;
                    remm = Math.PI / 2 - remm;
                }

                // Recursive call with remm in [0, π/2], so it reaches the later branches, not this
                // reduction again.
                theResult = signMult * EllipPiInc(n, remm, k, oneMinusN);
                // The nwhole·Pi term is added only when oneMinusN > 0, because EllipPi throws for
                // oneMinusN ≤ 0.
                if (nwhole > 0 && oneMinusN > 0)
                    theResult += nwhole * EllipPi(n, k, oneMinusN);
            }
            if (phi < 0)
                return -theResult;
            return theResult;
        }
        
        // Case k = 0, from A&S 17.7.17: 
        if (k == 0)
        {
            // With k = 0, n < 1 gives atan(√(1 - n)·tan φ)/√(1 - n); for n > 1 the hyperbolic
            // counterpart with √(n - 1) is written as a difference of logarithms.
            if (n < 1)
            {
                double nn = Math.Sqrt(oneMinusN);
                return Math.Atan(nn * Math.Tan(phi)) / nn;
            }
            double nu = Math.Sqrt(-oneMinusN);
            double nv = nu * Math.Tan(phi);
            return (Math.Log(1 + nv) - Math.Log(1 - nv)) / (2 * nu);
        }

        // case 4 ( + 2), A&S 17.7.16 as given by F & M:
        if (n < 0 && Math.Abs(k) <= 1)
        {
            double k2 = k * k;
            // A negative n is mapped to delta = (k² - n)/(1 - n), which lies between k² and 1. Its
            // complement delta1 = (1 - k²)/(1 - n) is passed as the precise 1 - delta. Example: k
            // = 0.5 and n = -1 give delta = 0.625 and delta1 = 0.375.
            double delta = (k2 - n) / (1 - n);
            double delta1 = (1 - k2) / (1 - n);
            double rdelta = -n * delta;
            if (rdelta > double.MinValue)
                rdelta = Math.Sqrt(rdelta);
            else
                rdelta = Math.Sqrt(-n) * Math.Sqrt(delta);
            double kdelta1s2 = Math.Sqrt(1 - k2 * s * s);
            if (delta > k2)
            {
                // delta + 2 case:
                theResult = EllipPiInc(delta, phi, k, delta1);
                // The recursive Pi(delta) term is scaled by n/(n - 1)·(k² - 1)/(n - k²); an F term
                // and an arctangent term are added after it.
                theResult *= n / (n - 1);
                theResult *= (k2 - 1) / (n - k2);
            }

            // ( + 1 ) term, Legendre's normal F-function:
            if (k != 0)
            {
                double firstF = EllipF(phi, k);
                firstF *= k2 / (k2 - n);
                theResult += firstF;
            }

            // final ( + 0 ) term, arctangent
            double secondPhi = n / ((k2 - n) * (n - 1));
            if (secondPhi > double.MinValue)
                theResult += Math.Atan(rdelta / 2 * Math.Sin(2 * phi) / kdelta1s2) * Math.Sqrt(secondPhi);
            else
                theResult += Math.Atan(rdelta / 2 * Math.Sin(2 * phi) / kdelta1s2) * Math.Sqrt(Math.Abs(1 / (k2 - n))) * Math.Sqrt(Math.Abs(n / (n - 1)));
            return theResult;
        }
        // Case k = 1:
        if (k == 1)
        {
            // Closed form for k = 1, divided by n - 1.
            theResult = Math.Sqrt(n) * Math.Atanh(Math.Sqrt(n) * Math.Sin(phi)) - Math.Log(1 / Math.Cos(phi) + Math.Tan(phi));
            theResult /= (n - 1);
            return theResult;
        }

        // For n > 1 or n < 0, k^2 <= 1
        double sd = Math.Cos(phi);
        // cf = cos²φ is the first RF and RJ argument, with y = 1 - k²sin²φ and z = 1.
        double cf = sd * sd;
        double s2 = s * s;
        double y = 1 - k * k * s2;
        double z = 1;
        double p;
        // p is 1 - n·sin²φ either way, since cos² + (1 - n)sin² = 1 - n·sin². At n·sin² ≥ 0.5 the
        // supplied oneMinusN is used instead of subtracting from 1, which loses precision as
        // n·sin² nears 1.
        if (n * s2 < 0.5)
            p = 1 - n * s2;
        else
            p = cf + oneMinusN * s2;
        // Pi(n, φ, k) = sin φ·(RF(cos², y, 1) + n·sin²φ·RJ(cos², y, 1, p)/3).
        theResult = s * (EllipRf(cf, y, z)
                         + n * s2 * EllipRj(cf, y, z, p) / 3);
        return theResult;
    }

    /// <summary>
    /// Complete elliptical integral of the first kind.
    /// </summary>
    public static double EllipK(double k)
    {
        ArgumentOutOfRangeException.ThrowIfGreaterThanOrEqual(k, 1);
        ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(k, -1);
        // K(k) = RF(0, 1 - k², 1); k = 0 takes RF's y == z shortcut, giving RF(0, 1, 1) = π/2.
        double kreal = 1 - k * k;
        return EllipRf(0, kreal, 1);
    }

    /// <summary>
    /// Complete elliptical integral of the second kind.
    /// </summary>
    public static double EllipE(double k)
    {
        ArgumentOutOfRangeException.ThrowIfGreaterThan(Math.Abs(k), 1);
        // |k| above 1 throws and |k| = 1 returns E = 1 directly. Otherwise E = 2·RG(0, 1 - k², 1);
        // for k = 0, RG(0, 1, 1) = π/4, so E = π/2.
        if (Math.Abs(k) == 1)
            return 1;
        double x = 0;
        double kSquared = k * k;
        double y = 1 - kSquared;
        double z = 1;
        return 2 * EllipRg(x, y, z);
    }

    /// <summary>
    /// Complete elliptical integral of the third kind.
    /// </summary>
    public static double EllipPi(double n, double k)
    {
        // Forms 1 - n and forwards to the overload.
        double oneMinusN = 1 - n;
        return EllipPi(n, k, oneMinusN);
    }

    /// <summary>
    /// Complete elliptical integral of the third kind.
    /// </summary>
    /// <param name="oneMinusN">The parameter n, subtracted from 1 (used for better precision).</param>
    public static double EllipPi(double n, double k, double oneMinusN)
    {
        ArgumentOutOfRangeException.ThrowIfGreaterThanOrEqual(Math.Abs(k), 1);
        // |k| must be below 1 and 1 - n positive, so n < 1; n = 0 gives K, or π/2 when k is also
        // 0.
        ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(oneMinusN, 0);
        if (n == 0)
        {
            if (k != 0)
                return EllipK(k);
            return Math.PI / 2;
        }
        // A negative n uses the same delta mapping as EllipPiInc: one recursion with delta between
        // k² and 1, plus a K term weighted by k²/(k² - n).
        if (n < 0)
        {
            double k2 = k * k;
            double delta = (k2 - n) / (1 - n);
            double delta1 = (1 - k2) / (1 - n);
            return EllipPi(delta, k, delta1) * (-n / (1 - n)) * ((1 - k2) / (k2 - n)) + EllipK(k) * k2 / (k2 - n);
        }
        double x = 0;
        double y = 1 - k * k;
        double z = 1;
        double p = oneMinusN;
        // Pi(n, k) = RF(0, 1 - k², 1) + n·RJ(0, 1 - k², 1, 1 - n)/3, with the supplied oneMinusN
        // as p.
        return EllipRf(x, y, z) + n * EllipRj(x, y, z, p) / 3;
    }

    /// <summary>
    /// Jacobi elliptic functions. Directly aliases Dn, Cn, and Sn functions.
    /// </summary>
    public static JacobiValues SnCnDn(double u, double k)
    {
        // A negative k throws; k above 1 recurses once with modulus 1/k.
        ArgumentOutOfRangeException.ThrowIfLessThan(k, 0);
        if (k > 1)
        {
            // For k > 1 the reciprocal-modulus transformation gives sn(u,k) = sn(ku, 1/k)/k. cn
            // and dn trade places in that identity.
            double scaledu = u * k;
            double kscaled = 1 / k;
            JacobiValues scaledjacobi = SnCnDn(scaledu, kscaled);
            return new JacobiValues(scaledjacobi.Sn * kscaled, scaledjacobi.Dn, scaledjacobi.Cn);
        }
        // At u = 0 the values are sn = 0, cn = 1, dn = 1 for any k.
        if (u == 0)
            return new JacobiValues(0, 1, 1);

        // k = 0 gives sin, cos and 1. k = 1 gives sn = tanh u, with 1/cosh u used for both cn and
        // dn.
        if (k == 0)
            return new JacobiValues(Math.Sin(u), Math.Cos(u), 1);
        if (k == 1)
        {
            double sn = Math.Tanh(u);
            double dn = 1 / Math.Cosh(u);
            return new JacobiValues(sn, dn, dn);
        }

        // Only below the fourth root of double.Epsilon, an extremely small modulus, do sn and cn
        // take first-order k² corrections to sin and cos, with dn ≈ 1 - k²sin²u/2.
        if (k < Math.Pow(double.Epsilon, 0.25))
        {
            // Fast-ish evaluation of accurate series approx 16.4,9
            double t = Math.Sin(u);
            double s = Math.Cos(u);
            double k2 = k * k;
            double dn = 1 - k2 * t * t / 2;
            double cn = s + k2 * (u - t * s) * t / 4;
            return new JacobiValues(t - k2 * (u - t * s) * s / 4, cn, dn);
        }
        double kp = 1 - k;
        // b is the complementary modulus √(1 - k²); for k ≥ 0.5 it is formed as √(2(1 - k) - (1 -
        // k)²), the same value without squaring k near 1.
        double b = k < 0.5 ? Math.Sqrt(1 - k * k) : Math.Sqrt(2 * kp - kp * kp);
        // Starts the descent with a = 1, b = k' at depth 0; u1 returns as φ0 and Tn as φ1, and sn
        // = sin φ0, cn = cos φ0.
        double u1 = SnCnDnRecurse(u, k, 1, b, 0, out double Tn);
        double theCn = Math.Cos(u1);
        // dn = cos φ0 / cos(φ1 - φ0).
        double theDn = Math.Cos(u1) / Math.Cos(Tn - u1);
        return new JacobiValues(Math.Sin(u1), theCn, theDn);
    }

    /// <summary>
    /// Each call is one AGM level, forming c = (a - b)/2 and the mean of a and b. It recurses with
    /// (mean, √(ab)) until c drops below DoubleEpsilon, then starts back from φN = 2^N·u·a_N. On
    /// the way back each level returns (φn + asin(c/a·sin φn))/2 and hands φn out through pTn.
    /// </summary>
    private static double SnCnDnRecurse(double u, double k, double anm1, double bnm1, int N, out double pTn)
    {
        N += 1; // add a level to the recursion.
        double TnNext;
        double cnm1 = (anm1 + -bnm1) / 2;
        double whiteAvg = (anm1 + bnm1) / 2;
        if (cnm1 < DoubleEpsilon)
        {
            double pow2 = Math.Pow(2, N);
            TnNext = pow2 * u * whiteAvg;
        }
        else
        {
            TnNext = SnCnDnRecurse(u, k, whiteAvg, Math.Sqrt(anm1 * bnm1), N, out double newpTn);
        }
        pTn = TnNext;
        return (TnNext + Math.Asin(cnm1 / whiteAvg * Math.Sin(TnNext))) / 2;
    }

    /// <summary>
    /// Sn, Cn and Dn each run the full SnCnDn evaluation and keep one field, so a caller needing
    /// several should call SnCnDn once.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double Sn(double u, double k) => SnCnDn(u, k).Sn;
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double Cn(double u, double k) => SnCnDn(u, k).Cn;
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double Dn(double u, double k) => SnCnDn(u, k).Dn;

    /// <summary>
    /// Check if the float is exactly equal to 0.0f, no tolerance.
    /// @see IsNearlyZero(float) to check if it is approximately equal to 0.0f.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool IsExactlyZero(this float val) => val == 0.0f;

    /// <summary>
    /// Check if the float is exactly equal to 0.0, no tolerance.
    /// @see IsNearlyZero(double) to check if it is approximately equal to 0.0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool IsExactlyZero(this double val) => val == 0.0;

    /// <summary>
    /// Check if the float is near to 0.0f within the specified tolerance.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool IsNearlyZero(this float val, float epsilon = FloatEpsilon) => Math.Abs(val) < epsilon;

    /// <summary>
    /// Check if the float is near to 0.0 within the specified tolerance.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool IsNearlyZero(this double val, double epsilon = DoubleEpsilon) => Math.Abs(val) < epsilon;

    /// <summary>
    /// Check if the two floats are approximately (nearly) equal within a specified tolerance.
    /// @see IsNearlyZero.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool IsApprox(this float inA, float inB, float inEpsilon = FloatEqTolerance) => MathEx.IsNearlyZero(inA - inB, inEpsilon);

    /// <summary>
    /// Check if the two floats are approximately (nearly) equal within a specified tolerance.
    /// @see IsNearlyZero.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool IsApprox(this double inA, double inB, double inEpsilon = DoubleEqTolerance) => MathEx.IsNearlyZero(inA - inB, inEpsilon);

    /// <summary>
    /// Check if the float is NaN or infinity.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool IsNaNOrInf(this float val) => float.IsNaN(val) || float.IsInfinity(val);

    /// <summary>
    /// Check if the double is NaN or infinity.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool IsNaNOrInf(this double val) => double.IsNaN(val) || double.IsInfinity(val);

    /// <summary>
    /// Extension wrapper so an inverse is available as matrix.Invert(); the library call returns it
    /// through an out parameter.
    /// </summary>
    public static double4x4 Invert(this double4x4 matrix)
    {
        // double4x4.Invert fills result as an out argument. A singular matrix is handled by that
        // library.
        double4x4.Invert(matrix, out double4x4 result);

        return result;
    }

    #region Math Extensions
    /// <summary>
    /// Finds the point of intersection between a ray and a plane.
    /// Special Cases, planeNormal should be normalised.
    /// </summary>
    public static bool RayPlaneIntersection(double3 rayOrigin, double3 rayDirection, double3 planePoint, double3 planeNormal, out double t, bool checkReverse = false)
    {
        // t is zeroed first so it has a value on the parallel exit; on the behind-origin exit it
        // keeps the negative distance.
        t = 0.0;
        double denom = double3.Dot(planeNormal, rayDirection);
        // Only an exactly zero dot product counts as parallel, so nearly parallel rays give very
        // large t.
        if (denom == 0)
        {
            // Ray and plane are parallel, no intersection
            return false;
        }

        double3 p0l0 = planePoint - rayOrigin;
        // t solves dot(n, origin + t·dir - planePoint) = 0, so it is in units of the direction's
        // length, and any scale on the normal cancels. Example: origin (0,0,0) with dir (0,0,1)
        // and a plane through (0,0,5) with normal (0,0,1) gives t = 5.
        t = double3.Dot(planeNormal, p0l0) / denom;
        // A negative t lies behind the origin and is accepted only when checkReverse is set.
        if (t < 0 && !checkReverse)
        {
            return false;
        }

        return true;
    }
	
    /// <summary>
    /// Calculates the closests point to two lines.
    /// </summary>
    public static void ClosestPointsBetweenTwoLines(double3 pointLineOne, double3 directionLineOne, double3 pointLineTwo, double3 directionLineTwo, out double3 closestPointLineOne, out double3 closestPointLineTwo)
    {
        closestPointLineOne = double3.Zero;
        closestPointLineTwo = double3.Zero;

        // p13 runs from line two's point to line one's point; the dot products below are the
        // coefficients of a 2×2 system for mua and mub.
        double3 p13 = pointLineOne - pointLineTwo;

        double d43 = double3.Dot(directionLineOne, directionLineOne);
        double d31 = double3.Dot(directionLineTwo, directionLineTwo);
        double d13 = double3.Dot(directionLineOne, directionLineTwo);
        double d15 = double3.Dot(directionLineOne, p13);
        double d35 = double3.Dot(directionLineTwo, p13);

        // d21 = |d1|²|d2|² - (d1·d2)², which is zero when the directions are parallel.
        double d21 = d43 * d31 - d13 * d13;
        double mua, mub;

        if (IsNearlyZero(Math.Abs(d21), DoubleEpsilon))
        {
            mua = 0;
            // For near-parallel lines mua is fixed at 0, and mub projects pointLineOne onto line
            // two.
            mub = d35 / d31;
        }
        else
        {
            // Example: line one along x through the origin and line two along y through (0,0,1)
            // give p13 = (0,0,-1), d43 = d31 = 1 and the other dots 0. So d21 = 1, mua = mub = 0,
            // and the points are (0,0,0) and (0,0,1).
            mua = (d13 * d35 - d31 * d15)
                  / (d21);
            mub = (d43 * d35 - d13 * d15)
                  / (d43 * d31 - d13 * d13);
        }

        // Each point is its line's origin plus its direction times the solved parameter;
        // unnormalised directions put mua and mub in units of their lengths.
        closestPointLineOne = pointLineOne + directionLineOne * mua;
        closestPointLineTwo = pointLineTwo + directionLineTwo * mub;
    }
    #endregion
    
    /// <summary>
    /// Computed once, when the type is initialised.
    /// </summary>
    public static readonly double RootTwo = Math.Sqrt(2.0);
}
