/*
 * Holds a 3x2 float matrix as three float2 rows, X, Y and Z: the named elements, the indexer and
 * the span views all read and write those rows. The upper 2x2 block (X and Y) is the linear part
 * and Z is the translation, which matches how operator * composes two matrices and how Invert and
 * GetDeterminant ignore Z for the determinant. Static factories build rotation, scale, skew and
 * translation matrices; the operators combine them, and the Pack overloads convert from double3x2
 * through MatrixPack.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System;

namespace Ellatix.Numerics;

/// <summary>
/// Represents a three by two (3x2) matrix.
/// </summary>
public partial struct float3x2 : IMatrix<float3x2, float>, IFormattable
{
    /// <summary>
    /// Each Mrc property reads or writes one component of row r, so M11 and M12 live in X, M21 and
    /// M22 in Y, and M31 and M32 in Z; as XML attributes they carry the whole matrix.
    /// </summary>
    [XmlAttribute]
    public float M11
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => X.X;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => X.X = value;
    }

    [XmlAttribute]
    public float M12
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => X.Y;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => X.Y = value;
    }

    [XmlAttribute]
    public float M21
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => Y.X;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => Y.X = value;
    }

    [XmlAttribute]
    public float M22
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => Y.Y;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => Y.Y = value;
    }

    [XmlAttribute]
    public float M31
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => Z.X;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => Z.X = value;
    }

    [XmlAttribute]
    public float M32
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => Z.Y;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => Z.Y = value;
    }

    /// <summary>
    /// Only row is range-checked here; column is passed unchanged to the float2 indexer, so a bad
    /// column is left to that indexer to handle.
    /// </summary>
    public float this[int row, int column]
    {
        // Steps row float2 values forward from X, so the getter relies on X, Y and Z sitting back
        // to back in memory; AsRef gives the ref the readonly getter cannot take from its own
        // fields directly.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => row is >= 0 and < 3
            ? Unsafe.Add(ref Unsafe.AsRef(in X), row)[column]
            : throw new ArgumentOutOfRangeException(nameof(row));
        // Writes through the same pointer-style step from X, so changing [2, 1] changes M32 and
        // Translation.Y.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set
        {
            if (row is < 0 or >= 3)
                throw new ArgumentOutOfRangeException(nameof(row));
            Unsafe.Add(ref X, row)[column] = value;
        }
    }

    /// <summary>
    /// The primary constructor takes the matrix by value, so the view shows a copy taken when it
    /// was built and does not follow later changes.
    /// </summary>
    internal class DebugView(float3x2 m)
    {
        public float2 X => m.X;
        public float2 Y => m.Y;
        public float2 Z => m.Z;
    }

    /// <summary>
    /// Hands back the three rows in order, so a matrix can be split into its two linear rows and
    /// its translation row.
    /// </summary>
    public readonly void Deconstruct(out float2 x, out float2 y, out float2 z)
    {
        x = X;
        y = Y; 
        z = Z;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float3x2(float m11, float m12, float m21, float m22, float m31, float m32)
    {
        X = new(m11, m12);
        Y = new(m21, m22);
        Z = new(m31, m32);
    }

    /// <summary>
    /// The span is read as raw float data in the same order AsSpan exposes it: M11, M12, M21, M22,
    /// M31, M32. Any floats past the first six are ignored.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float3x2(ReadOnlySpan<float> span)
    {
        // This check keeps the unaligned read below from running past the end of a span that is
        // too short.
        if (span.Length < 6)
            throw new ArgumentOutOfRangeException(nameof(span), "Length must be at least 6.");
        this = Unsafe.ReadUnaligned<float3x2>(ref Unsafe.As<float, byte>(ref MemoryMarshal.GetReference(span)));
    }

    /// <summary>
    /// Explicit interface factory that forwards to the span constructor, so generic code over
    /// IMatrix can build this type.
    /// </summary>
    static float3x2 IMatrix<float3x2, float>.Create(ReadOnlySpan<float> span) => new(span);

    /// <summary>
    /// The span points at this value's own storage, so writing through it changes the matrix. It
    /// stays valid only as long as the variable it came from.
    /// </summary>
    public Span<float> AsSpan() => MemoryMarshal.CreateSpan(ref Unsafe.As<float3x2, float>(ref this), 3 * 2);

    /// <summary>
    /// Same six-float view as AsSpan but read-only; AsRef is needed because this is readonly inside
    /// a readonly member.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly ReadOnlySpan<float> AsReadOnlySpan() => MemoryMarshal.CreateReadOnlySpan(in Unsafe.As<float3x2, float>(ref Unsafe.AsRef(in this)), 3 * 2);

    /// <summary>
    /// Returns the multiplicative identity matrix.
    /// </summary>
    public static float3x2 Identity
    {
        // Rows (1,0), (0,1), (0,0): no scaling or rotation and a zero translation.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get
        {
            float3x2 result;
            result.X = float2.UnitX;
            result.Y = float2.UnitY;
            result.Z = float2.Zero;
            return result;
        }
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override readonly bool Equals([NotNullWhen(true)] object? obj) => obj is float3x2 m && Equals(m);

    /// <summary>
    /// Compares row by row through float2.Equals, stopping at the first row that differs.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool Equals(float3x2 other) => X.Equals(other.X) && Y.Equals(other.Y) && Z.Equals(other.Z);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override readonly int GetHashCode() => HashCode.Combine(X, Y, Z);

    #region Static

    public static int ComponentSize => 4;

    public static int RowCount => 3;

    public static int ColumnCount => 2;

    /// <summary>
    /// Translation aliases row Z, the same values as M31 and M32, so XmlIgnore keeps it from being
    /// written a second time.
    /// </summary>
    [XmlIgnore]
    public float2 Translation
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => Z;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => Z = value;
    }

    /// <summary>
    /// <see uhtml="true" href="https://learn.microsoft.com/dotnet/api/system.numerics.matrix3x2.createrotation#system-numerics-matrix3x2-createrotation(system-single)"/>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float3x2 CreateRotation(float radians)
    {
        // The IEEE remainder folds the angle into about [-π, π]; for example 3π/2 becomes 3π/2 -
        // 2π = -π/2. The snapping checks below depend on this range.
        radians = float.Ieee754Remainder(radians, float.Pi * 2f);

        float sinVal;
        float cosVal;

        // Angles within RotationEpsilon of 0, π/2, ±π or -π/2 get exact sine and cosine values.
        // This keeps zeros exact for right-angle turns, where SinCos would leave tiny nonzero
        // errors. With -π/2 from the example above, the fourth branch gives sin -1 and cos 0.
        if (radians is > -RotationEpsilon and < RotationEpsilon)
        {
            sinVal = 0.0f;
            cosVal = 1.0f;
        }
        else if (radians is > (float.Pi / 2f - RotationEpsilon) and < (float.Pi / 2f + RotationEpsilon))
        {
            sinVal = 1.0f;
            cosVal = 0.0f;
        }
        else if (radians is < -(float.Pi - RotationEpsilon) or > (float.Pi - RotationEpsilon))
        {
            sinVal = 0.0f;
            cosVal = -1.0f;
        }
        else if (radians is > (-float.Pi / 2f - RotationEpsilon) and < (-float.Pi / 2f + RotationEpsilon))
        {
            sinVal = -1.0f;
            cosVal = 0.0f;
        }
        else
        {
            (sinVal, cosVal) = float.SinCos(radians);
        }

        // Rows are (cos, sin) and (-sin, cos) with no translation; for π/2 that gives rows (0,1)
        // and (-1,0).
        float3x2 result;
        result.X = new(cosVal, sinVal);
        result.Y = new(-sinVal, cosVal);
        result.Z = float2.Zero;

        return result;
    }

    /// <summary>
    /// <see uhtml="true" href="https://learn.microsoft.com/dotnet/api/system.numerics.matrix3x2.createrotation#system-numerics-matrix3x2-createrotation(system-single-system-numerics-vector2)"/>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float3x2 CreateRotation(float radians, float2 centerPoint)
    {
        // Uses the same range reduction and snapping as the single-argument overload; only the
        // translation row differs.
        radians = float.Ieee754Remainder(radians, float.Pi * 2.0f);

        float sinVal;
        float cosVal;

        if (radians is > -RotationEpsilon and < RotationEpsilon)
        {
            sinVal = 0.0f;
            cosVal = 1.0f;
        }
        else if (radians is > (float.Pi / 2.0f - RotationEpsilon) and < (float.Pi / 2.0f + RotationEpsilon))
        {
            sinVal = 1.0f;
            cosVal = 0.0f;
        }
        else if (radians is < -(float.Pi - RotationEpsilon) or > (float.Pi - RotationEpsilon))
        {
            sinVal = 0.0f;
            cosVal = -1.0f;
        }
        else if (radians is > (-float.Pi / 2.0f - RotationEpsilon) and < (-float.Pi / 2.0f + RotationEpsilon))
        {
            sinVal = -1.0f;
            cosVal = 0.0f;
        }
        else
        {
            (sinVal, cosVal) = float.SinCos(radians);
        }

        // The translation keeps centerPoint fixed when a point is treated as the row (x, y, 1).
        // For π/2 about (1,0): tx = 1·1 + 0 = 1 and ty = 0 - 1·1 = -1. Then (1,0) times the
        // rotation rows gives (0,1), and adding (1,-1) returns (1,0).
        var tx = centerPoint.X * (1 - cosVal) + centerPoint.Y * sinVal;
        var ty = centerPoint.Y * (1 - cosVal) - centerPoint.X * sinVal;

        float3x2 result;
        result.X = new(cosVal, sinVal);
        result.Y = new(-sinVal, cosVal);
        result.Z = new(tx, ty);

        return result;
    }

    /// <summary>
    /// <see uhtml="true" href="https://learn.microsoft.com/dotnet/api/system.numerics.matrix3x2.createscale#system-numerics-matrix3x2-createscale(system-numerics-vector2)"/>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float3x2 CreateScale(float2 scales)
    {
        // Puts the scale factors on the diagonal of the linear part and leaves the translation
        // zero.
        float3x2 result;
        result.X = new(scales.X, 0);
        result.Y = new(0, scales.Y);
        result.Z = float2.Zero;
        return result;
    }

    /// <summary>
    /// <see uhtml="true" href="https://learn.microsoft.com/dotnet/api/system.numerics.matrix3x2.createscale#system-numerics-matrix3x2-createscale(system-single-system-single)"/>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float3x2 CreateScale(float scaleX, float scaleY)
    {
        float3x2 result;
        result.X = new(scaleX, 0);
        result.Y = new(0, scaleY);
        result.Z = float2.Zero;
        return result;
    }

    /// <summary>
    /// <see uhtml="true" href="https://learn.microsoft.com/dotnet/api/system.numerics.matrix3x2.createscale#system-numerics-matrix3x2-createscale(system-single)"/>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float3x2 CreateScale(float scale)
    {
        float3x2 result;
        result.X = new(scale, 0);
        result.Y = new(0, scale);
        result.Z = float2.Zero;
        return result;
    }

    /// <summary>
    /// <see uhtml="true" href="https://learn.microsoft.com/dotnet/api/system.numerics.matrix3x2.createskew#System_Numerics_Matrix3x2_CreateSkew_System_Single_System_Single_"/>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float3x2 CreateSkew(float radiansX, float radiansY)
    {
        // Each off-diagonal entry is the tangent of one angle, so an angle near ±π/2 gives a very
        // large or infinite factor.
        float3x2 result;
        result.X = new(1, MathF.Tan(radiansY));
        result.Y = new(MathF.Tan(radiansX), 1);
        result.Z = float2.Zero;
        return result;
    }

    /// <summary>
    /// <see uhtml="true" href="https://learn.microsoft.com/dotnet/api/system.numerics.matrix3x2.createskew#System_Numerics_Matrix3x2_CreateSkew_System_Single_System_Single_System_Numerics_Vector2_"/>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float3x2 CreateSkew(float radiansX, float radiansY, float2 centerPoint)
    {
        var xTan = MathF.Tan(radiansX);
        var yTan = MathF.Tan(radiansY);

        // The offsets cancel the skew at centerPoint. For center (2,3) with tan x = 1 and tan y =
        // 0: tx = -3, so (2,3) skews to (2 + 3, 3) and returns to (2,3) after the offset.
        var tx = -centerPoint.Y * xTan;
        var ty = -centerPoint.X * yTan;

        float3x2 result;
        result.X = new(1, yTan);
        result.Y = new(xTan, 1);
        result.Z = new(tx, ty);
        return result;
    }

    /// <summary>
    /// <see uhtml="true" href="https://learn.microsoft.com/dotnet/api/system.numerics.matrix3x2.createtranslation#system-numerics-matrix3x2-createtranslation(system-numerics-vector2)"/>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float3x2 CreateTranslation(float2 position)
    {
        // Identity linear part, with position placed directly in the translation row.
        float3x2 result;
        result.X = float2.UnitX;
        result.Y = float2.UnitY;
        result.Z = position;
        return result;
    }

    /// <summary>
    /// <see uhtml="true" href="https://learn.microsoft.com/dotnet/api/system.numerics.matrix3x2.createtranslation#system-numerics-matrix3x2-createtranslation(system-single-system-single)"/>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float3x2 CreateTranslation(float positionX, float positionY)
    {
        float3x2 result;
        result.X = float2.UnitX;
        result.Y = float2.UnitY;
        result.Z = new(positionX, positionY);
        return result;
    }

    /// <summary>
    /// <see uhtml="true" href="https://learn.microsoft.com/dotnet/api/system.numerics.matrix3x2.invert#system-numerics-matrix3x2-invert(system-numerics-matrix3x2-system-numerics-matrix3x2@)"/>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool Invert(float3x2 matrix, out float3x2 result)
    {
        // Only the 2x2 linear part decides whether an inverse exists; the translation row never
        // affects it.
        var det = (matrix.X.X * matrix.Y.Y) - (matrix.Y.X * matrix.X.Y);

        // float.Epsilon is the smallest positive float, so this branch is taken only for a zero
        // determinant. A NaN determinant fails the comparison and goes on to produce NaN values
        // below.
        if (MathF.Abs(det) < float.Epsilon)
        {
            // On failure result is still assigned, as out requires: every component is NaN and the
            // method returns false.
            float3x2 nan;
            nan.X = nan.Y = nan.Z = new(float.NaN);
            result = nan;
            return false;
        }

        var invDet = 1f / det;

        // The linear part is the classic 2x2 inverse, adjugate times 1/det. The translation row
        // works out to minus Z times that inverse. For a pure translation (3,4), det is 1 and Z
        // becomes (-3,-4).
        result.X = new(matrix.Y.Y * invDet, -matrix.X.Y * invDet);
        result.Y = new(-matrix.Y.X * invDet, matrix.X.X * invDet);
        result.Z = new(((matrix.Y.X * matrix.Z.Y) - (matrix.Z.X * matrix.Y.Y)) * invDet, ((matrix.Z.X * matrix.X.Y) - (matrix.X.X * matrix.Z.Y)) * invDet);

        return true;
    }

    /// <summary>
    /// <see uhtml="true" href="https://learn.microsoft.com/dotnet/api/system.numerics.matrix3x2.lerp#system-numerics-matrix3x2-lerp(system-numerics-matrix3x2-system-numerics-matrix3x2-system-single)"/>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float3x2 Lerp(float3x2 a, float3x2 b, float amount)
    {
        // Interpolates each row on its own with float2.Lerp, so amount is not clamped here, and
        // values outside 0 to 1 extrapolate.
        float3x2 result;
        result.X = float2.Lerp(a.X, b.X, amount);
        result.Y = float2.Lerp(a.Y, b.Y, amount);
        result.Z = float2.Lerp(a.Z, b.Z, amount);
        return result;
    }

    #endregion

    #region Instance

    /// <summary>
    /// <see uhtml="true" href="https://learn.microsoft.com/dotnet/api/system.numerics.matrix3x2.determinant#system-numerics-matrix3x2-determinant"/>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly float GetDeterminant() => X.X * Y.Y - Y.X * X.Y;

    #endregion

    #region Operators

    #region static methods (sync with float3x3!)

    /// <summary>
    /// <see uhtml="true" href="https://learn.microsoft.com/dotnet/api/system.numerics.matrix3x2.op_multiply#system-numerics-matrix3x2-op-multiply(system-numerics-vector2-system-numerics-matrix3x2)"/>
    /// </summary>
    public static float3 Multiply(float3x2 matrix, float2 vector)
    {
        // Each result component is the dot product of one row with vector, including the
        // translation row Z. Identity times (5,7) gives (5,7,0); this is not an affine transform
        // of the point.
        float3 result;
        result.X = float2.Dot(matrix.X, vector);
        result.Y = float2.Dot(matrix.Y, vector);
        result.Z = float2.Dot(matrix.Z, vector);
        return result;
    }

    #endregion

    /// <summary>
    /// <see uhtml="true" href="https://learn.microsoft.com/dotnet/api/system.numerics.matrix3x2.op_addition#system-numerics-matrix3x2-op-addition(system-numerics-matrix3x2-system-numerics-matrix3x2)"/>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float3x2 Add(float3x2 a, float3x2 b) => a + b;

    /// <summary>
    /// <see uhtml="true" href="https://learn.microsoft.com/dotnet/api/system.numerics.matrix3x2.op_multiply#system-numerics-matrix3x2-op-multiply(system-numerics-matrix3x2-system-numerics-matrix3x2)"/>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float3x2 Multiply(float3x2 a, float3x2 b) => a * b;

    /// <summary>
    /// <see uhtml="true" href="https://learn.microsoft.com/dotnet/api/system.numerics.matrix3x2.op_multiply#system-numerics-matrix3x2-op-multiply(system-numerics-matrix3x2-system-single)"/>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float3x2 Multiply(float3x2 a, float b) => a * b;

    /// <summary>
    /// <see uhtml="true" href="https://learn.microsoft.com/dotnet/api/system.numerics.matrix3x2.op_unarynegation#system-numerics-matrix3x2-op-unarynegation(system-numerics-matrix3x2)"/>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float3x2 Negate(float3x2 value) => -value;

    /// <summary>
    /// <see uhtml="true" href="https://learn.microsoft.com/dotnet/api/system.numerics.matrix3x2.op_subtraction#system-numerics-matrix3x2-op-subtraction(system-numerics-matrix3x2-system-numerics-matrix3x2)"/>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float3x2 Subtract(float3x2 a, float3x2 b) => a - b;

    /// <summary>
    /// <see uhtml="true" href="https://learn.microsoft.com/dotnet/api/system.numerics.matrix3x2.op_multiply#system-numerics-matrix3x2-op-multiply(system-numerics-matrix3x2-system-numerics-matrix3x2)"/>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float3x2 operator *(float3x2 left, float3x2 right)
    {
        // Composes affine transforms: the linear blocks multiply, and the new translation is
        // left.Z run through right's linear part plus right.Z. So left applies first under the
        // row-vector convention. For example, CreateTranslation(1,0) * CreateScale(2) gives Z =
        // (2,0), while the reverse order gives (1,0).
        float3x2 result;
        result.X = new((left.X.X * right.X.X) + (left.X.Y * right.Y.X), (left.X.X * right.X.Y) + (left.X.Y * right.Y.Y));
        result.Y = new((left.Y.X * right.X.X) + (left.Y.Y * right.Y.X), (left.Y.X * right.X.Y) + (left.Y.Y * right.Y.Y));
        result.Z = new((left.Z.X * right.X.X) + (left.Z.Y * right.Y.X) + right.Z.X, (left.Z.X * right.X.Y) + (left.Z.Y * right.Y.Y) + right.Z.Y);
        return result;
    }

    /// <summary>
    /// <see uhtml="true" href="https://learn.microsoft.com/dotnet/api/system.numerics.matrix3x2.op_multiply#system-numerics-matrix3x2-op-multiply(system-numerics-vector2-system-numerics-matrix3x2)"/>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float3 operator *(float3x2 matrix, float2 vector) => Multiply(matrix, vector);

    /// <summary>
    /// <see uhtml="true" href="https://learn.microsoft.com/dotnet/api/system.numerics.matrix3x2.op_unarynegation#system-numerics-matrix3x2-op-unarynegation(system-numerics-matrix3x2)"/>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float3x2 operator -(float3x2 value)
    {
        // Negates every row, translation included, so the result is not the inverse transform.
        float3x2 result;
        result.X = -value.X;
        result.Y = -value.Y;
        result.Z = -value.Z;
        return result;
    }

    #endregion

    /// <summary>
    /// Passes format and provider on to each row's own ToString. The doubled braces print as
    /// literal braces around the row list.
    /// </summary>
    public readonly string ToString(string? format, IFormatProvider? formatProvider) =>
        $"{{ {nameof(X)}:{X.ToString(format, formatProvider)}, {nameof(Y)}:{Y.ToString(format, formatProvider)}, {nameof(Z)}:{Z.ToString(format, formatProvider)} }}";

    public override readonly string ToString() => $"{{ {nameof(X)}:{X}, {nameof(Y)}:{Y}, {nameof(Z)}:{Z} }}";

    /// <inheritdoc cref="PackingHelpers.Pack{TSourceElement, TSourceVector, TDestinationElement, TDestinationVector}"/>
    public static float3x2 Pack(in double3x2 vector, Func<double, float> elementConverter)
    {
        // MatrixPack does the element-by-element conversion into result; elementConverter decides
        // how each double becomes a float.
        MatrixPack.Pack(in vector, out float3x2 result, elementConverter);
        return result;
    }

    /// <inheritdoc cref="PackingHelpers.Pack{TSourceElement, TSourceVector, TDestinationElement, TDestinationVector}"/>
    public static void Pack(in ReadOnlySpan<double3x2> source, Span<float3x2> destination, Func<double, float> elementConverter)
        => MatrixPack.Pack(in source, destination, elementConverter);

    /// <inheritdoc cref="PackingHelpers.Pack{TSourceElement, TSourceVector, TDestinationElement, TDestinationVector}"/>
    public static float3x2 Pack(in double3x2 vector) => Pack(in vector, static f => (float)f);

    /// <inheritdoc cref="PackingHelpers.Pack{TSourceElement, TSourceVector, TDestinationElement, TDestinationVector}"/>
    public static void Pack(in ReadOnlySpan<double3x2> source, Span<float3x2> destination) => Pack(in source, destination, static f => (float)f);
}
