/*
 * Tests of the Ellatix.Numerics vector, quaternion and matrix types. Each test builds values with
 * the library's factory methods, then checks the result against hand-worked numbers or against a
 * second route to the same answer, such as quaternion rotation against matrix rotation, or a
 * product against its inverse. Float results go through the two Near helpers, which accept each
 * component within a tolerance window. Exact Assert.Equal is kept for results that come out
 * exactly. The tests share no state.
 */
using System.Globalization;
using System.Runtime.CompilerServices;
using Ellatix.Numerics;
using Xunit;

namespace Spheres.Tests;

public class NumericsTests
{
    /// <summary>
    /// Default absolute tolerance per component; tests with longer chains of float operations pass
    /// 1e-4f instead.
    /// </summary>
    private const float Tol = 1e-5f;

    private static void Near(float3 expected, float3 actual, float tol = Tol)
    {
        Assert.InRange(actual.X, expected.X - tol, expected.X + tol);
        Assert.InRange(actual.Y, expected.Y - tol, expected.Y + tol);
        Assert.InRange(actual.Z, expected.Z - tol, expected.Z + tol);
    }

    /// <summary>
    /// Walks all sixteen entries through the row, column indexer, so a failure names the first
    /// entry out of range.
    /// </summary>
    private static void Near(float4x4 expected, float4x4 actual, float tol = Tol)
    {
        for (int r = 0; r < 4; r++)
            for (int c = 0; c < 4; c++)
                Assert.InRange(actual[r, c], expected[r, c] - tol, expected[r, c] + tol);
    }

    [Fact]
    public void QuaternionQuarterTurnAboutZRotatesXIntoY()
    {
        // A quarter turn about Z sends X (1,0,0) to Y and Y to -X; both Transform and the operator
        // form are checked.
        var q = floatQuat.CreateFromAxisAngle(float3.UnitZ, float.Pi / 2);

        Near(float3.UnitY, float3.Transform(float3.UnitX, q));
        Near(float3.UnitY, q * float3.UnitX);
        Near(-float3.UnitX, float3.Transform(float3.UnitY, q));
    }

    [Fact]
    public void QuaternionRotationKeepsLengthAndComposes()
    {
        var a = floatQuat.CreateFromAxisAngle(float3.Normalize(new float3(1, 2, 3)), 0.7f);
        var b = floatQuat.CreateFromAxisAngle(float3.UnitY, -1.1f);
        var v = new float3(3, -4, 5);

        // Rotation keeps length: |(3,-4,5)| = sqrt(50), about 7.07, allowed 1e-4 because the axis
        // is arbitrary.
        Assert.InRange(float3.Transform(v, a).Length(), v.Length() - 1e-4f, v.Length() + 1e-4f);
        // Concatenate(a, b) = b * a applies a first, then b.
        Near(float3.Transform(float3.Transform(v, a), b), float3.Transform(v, floatQuat.Concatenate(a, b)), 1e-4f);
        Near(float3.Transform(float3.Transform(v, a), b), float3.Transform(v, b * a), 1e-4f);
        // The inverse undoes the rotation.
        Near(v, float3.Transform(float3.Transform(v, a), floatQuat.Inverse(a)), 1e-4f);
    }

    [Fact]
    public void SlerpOfEqualOrOppositeRotationsStaysFinite()
    {
        var q = floatQuat.CreateFromAxisAngle(float3.UnitX, 0.5f);

        // Slerp of a quaternion with itself must give that same quaternion exactly, so an angle of
        // zero between them yields no NaN.
        Assert.Equal(q, floatQuat.Slerp(q, q, 0.5f));
        var half = floatQuat.Slerp(floatQuat.Identity, floatQuat.CreateFromAxisAngle(float3.UnitY, 1f), 0.5f);
        // Halfway from identity to 1 rad about Y should equal 0.5 rad about Y; a dot near 1 means
        // the same rotation.
        Assert.InRange(floatQuat.Dot(half, floatQuat.CreateFromAxisAngle(float3.UnitY, 0.5f)), 1 - Tol, 1 + Tol);
    }

    [Theory]
    [InlineData(0.3f, 0f, 0f, 0f, 1f, 0f)]
    [InlineData(0f, 0.4f, 0f, 1f, 0f, 0f)]
    [InlineData(0f, 0f, -0.5f, 0f, 0f, 1f)]
    public void YawPitchRollTurnAboutYXAndZ(float yaw, float pitch, float roll, float ax, float ay, float az)
    {
        // Each case has only one non-zero angle, so the sum is that angle, and the axis columns
        // say it turns about Y for yaw, X for pitch and Z for roll.
        var angle = yaw + pitch + roll;
        var expected = floatQuat.CreateFromAxisAngle(new float3(ax, ay, az), angle);
        var actual = floatQuat.CreateFromYawPitchRoll(yaw, pitch, roll);

        // The dot is taken as an absolute value because q and -q give the same rotation, so either
        // sign passes.
        Assert.InRange(float.Abs(floatQuat.Dot(expected, actual)), 1 - Tol, 1 + Tol);
    }

    [Fact]
    public void QuaternionFromRotationMatrixMatchesMatrixRotation()
    {
        var q = floatQuat.CreateFromAxisAngle(float3.Normalize(new float3(-1, 0.5f, 2)), 2.2f);
        var m = float4x4.CreateFromQuaternion(q);
        var v = new float3(1, 2, 3);

        // The point goes in as a row vector with w = 1, and XYZ drops w; the matrix built from q
        // must move it where q does.
        Near(float3.Transform(v, q), float4.Transform(new float4(v, 1), m).XYZ, 1e-4f);
        var back = floatQuat.CreateFromRotationMatrix(m);
        Assert.InRange(float.Abs(floatQuat.Dot(q, back)), 1 - Tol, 1 + Tol);
    }

    [Fact]
    public void NormalizeGivesUnitLengthAndZeroStaysZeroOnlyWithOrZero()
    {
        Near(new float3(0.6f, 0.8f, 0), float3.Normalize(new float3(3, 4, 0)));
        // (3,-4) has length 5, so the unit vector is (0.6,-0.8).
        Assert.Equal(new float2(0.6f, -0.8f), float2.NormalizeOrZero(new float2(3, -4)));

        Assert.Equal(float3.Zero, float3.NormalizeOrZero(float3.Zero));
        Assert.Equal(float2.Zero, float2.NormalizeOrZero(float2.Zero));
        Assert.Equal(float4.Zero, float4.NormalizeOrZero(float4.Zero));
        Assert.Equal(floatQuat.Zero, floatQuat.NormalizeOrZero(floatQuat.Zero));
        // Plain Normalize divides by a zero length and gives NaN; only the OrZero forms return
        // zero for a zero input.
        Assert.True(float.IsNaN(float3.Normalize(float3.Zero).X));
    }

    [Fact]
    public void CrossAndDotFollowTheRightHandRule()
    {
        Assert.Equal(float3.UnitZ, float3.Cross(float3.UnitX, float3.UnitY));
        Assert.Equal(-float3.UnitZ, float3.Cross(float3.UnitY, float3.UnitX));
        Assert.Equal(32f, float3.Dot(new float3(1, 2, 3), new float3(4, 5, 6)));
        Assert.Equal(25f, float2.DistanceSquared(new float2(1, 1), new float2(4, 5)));
        Assert.Equal(5f, float2.Distance(new float2(1, 1), new float2(4, 5)));
    }

    [Fact]
    public void Short2DistanceSquaredOfFarApartPointsDoesNotWrap()
    {
        // The difference 60000 does not fit in a short, and 60000 squared is 3.6e9, past
        // int.MaxValue of about 2.1e9; the result is checked as a long.
        Assert.Equal(60000L * 60000L, short2.DistanceSquared(new short2(30000, 0), new short2(-30000, 0)));
    }

    [Fact]
    public void Float4x4ProductAppliesLeftMatrixFirst()
    {
        var translate = float4x4.CreateTranslation(1, 2, 3);
        var scale = float4x4.CreateScale(2);
        var p = new float4(1, 1, 1, 1);

        // Row vectors: p * (T * S) = (p + t) * 2.
        Assert.Equal(new float4(4, 6, 8, 1), p * (translate * scale));
        // Row vectors, worked: p * (T * S) is (1,1,1) + (1,2,3) = (2,3,4), then times 2 gives
        // (4,6,8); p * (S * T) is (2,2,2) + (1,2,3) = (3,4,5).
        Assert.Equal(new float4(3, 4, 5, 1), p * (scale * translate));
        Assert.True((translate * float4x4.Identity).Equals(translate));
        Assert.True((float4x4.Identity * float4x4.Identity).IsIdentity);
    }

    [Fact]
    public void Float4x4InvertTimesMatrixIsIdentity()
    {
        // Rotation, non-uniform scale and translation together, so the inverse has to undo all
        // three, in either order of product.
        var m = float4x4.CreateFromYawPitchRoll(0.3f, -0.2f, 1.1f) * float4x4.CreateScale(2, 3, 4) * float4x4.CreateTranslation(5, -6, 7);

        Assert.True(float4x4.Invert(m, out var inverse));
        Near(float4x4.Identity, m * inverse);
        Near(float4x4.Identity, inverse * m);

        // A zero Y scale makes the matrix singular: Invert returns false and fills the out matrix
        // with NaN.
        Assert.False(float4x4.Invert(float4x4.CreateScale(1, 0, 1), out var singular));
        Assert.True(float.IsNaN(singular.X.X));
    }

    [Fact]
    public void Double4x4MultiplyAndInvert()
    {
        var m = double4x4.CreateRotationX(0.5) * double4x4.CreateScale(2) * double4x4.CreateTranslation(1, 2, 3);

        // The origin maps to the bare translation because rotation and scale keep it fixed.
        Assert.Equal(new double4(1, 2, 3, 1), new double4(0, 0, 0, 1) * m);
        Assert.True(double4x4.Invert(m, out var inverse));
        var product = m * inverse;
        for (int r = 0; r < 4; r++)
            for (int c = 0; c < 4; c++)
                Assert.InRange(product[r, c], (r == c ? 1 : 0) - 1e-12, (r == c ? 1 : 0) + 1e-12);
    }

    [Fact]
    public void Float4x4TransformOfPointAppliesTranslation()
    {
        var m = float4x4.CreateScale(2) * float4x4.CreateTranslation(1, 2, 3);
        var p = new float4(1, 1, 1, 1);

        // Transform(m, p) equals p * m: (1,1,1) times 2 plus (1,2,3) gives (3,4,5).
        Assert.Equal(new float4(3, 4, 5, 1), float4x4.Transform(m, p));
        Assert.Equal(p * m, float4x4.Transform(m, p));
    }

    [Fact]
    public void Double4x4TransformOfPointAppliesTranslation()
    {
        var m = double4x4.CreateScale(2) * double4x4.CreateTranslation(1, 2, 3);
        var p = new double4(1, 1, 1, 1);

        Assert.Equal(new double4(3, 4, 5, 1), double4x4.Transform(m, p));
        Assert.Equal(p * m, double4x4.Transform(m, p));
    }

    [Fact]
    public void DecomposeRecoversScaleRotationAndTranslation()
    {
        var rotation = floatQuat.CreateFromAxisAngle(float3.Normalize(new float3(1, 1, 0)), 0.8f);
        // Built as scale, then rotation, then translation, the order Decompose splits back into
        // its three outputs.
        var m = float4x4.CreateScale(2, 3, 4) * float4x4.CreateFromQuaternion(rotation) * float4x4.CreateTranslation(5, 6, 7);

        Assert.True(float4x4.Decompose(m, out var scale, out var rot, out var translation));
        Near(new float3(2, 3, 4), scale, 1e-4f);
        Near(new float3(5, 6, 7), translation);
        // Rotation is compared by the absolute value of the dot, since the recovered quaternion
        // may have the opposite sign.
        Assert.InRange(float.Abs(floatQuat.Dot(rotation, rot)), 1 - 1e-4f, 1 + 1e-4f);
    }

    [Fact]
    public void PackAndUnpackRoundTrip()
    {
        var bytes = new byte4(0, 51, 128, 255);
        // Normalize divides each byte by 255: 51 gives 0.2 and 255 gives 1; packing back gives the
        // same bytes.
        var unpacked = float4.Unpack(in bytes, Unpack.Float.Normalize);
        Assert.Equal(new float4(0, 0.2f, 128 / 255f, 1), unpacked);
        Assert.Equal(bytes, byte4.Pack(in unpacked, Pack.Float.Normalize));

        var d = new double4(1.5, -2.25, 3, 1e-3);
        // Packing a double4 into a float4 narrows each component; these values are all exact in
        // float.
        Assert.Equal(new float4(1.5f, -2.25f, 3, 1e-3f), float4.Pack(in d));
        Assert.Equal(new double2(3, -7), double2.Unpack(new int2(3, -7)));
    }

    [Theory]
    [InlineData("en-US")]
    [InlineData("de-DE")]
    public void FormatThenParseGivesTheSameVector(string culture)
    {
        var provider = CultureInfo.GetCultureInfo(culture);
        var v = new float3(1.5f, -2.25f, 1e6f);
        // de-DE writes 1.5 as 1,5, so this round trip checks that formatting and parsing agree on
        // separators under each culture.
        var text = v.ToString(null, provider);

        Assert.Equal(v, float3.Parse(text, provider));
        Assert.True(int3.TryParse(new int3(4, -5, 6).ToString(null, provider), provider, out var i));
        Assert.Equal(new int3(4, -5, 6), i);
        // TryParse returns false, not an exception, on text it cannot read as a float3, such as
        // this one with two values.
        Assert.False(float3.TryParse("<1, 2>", CultureInfo.InvariantCulture, out _));
    }

    [Fact]
    public void StructsHaveTheNativeLayoutSizes()
    {
        // Sizes as tightly packed 4-byte components: float3 is 3 × 4 = 12, float3x3 is 9 × 4 = 36,
        // float4x4 is 16 × 4 = 64.
        Assert.Equal(8, Unsafe.SizeOf<float2>());
        Assert.Equal(12, Unsafe.SizeOf<float3>());
        Assert.Equal(16, Unsafe.SizeOf<float4>());
        Assert.Equal(16, Unsafe.SizeOf<floatQuat>());
        Assert.Equal(36, Unsafe.SizeOf<float3x3>());
        Assert.Equal(64, Unsafe.SizeOf<float4x4>());
        Assert.Equal(12, Unsafe.SizeOf<int3>());
        Assert.Equal(12, Unsafe.SizeOf<uint3>());
        Assert.Equal(16, Unsafe.SizeOf<floatRect>());
    }
}
