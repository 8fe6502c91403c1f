using System;
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Xml.Serialization;

namespace Ellatix.Numerics;

/// <summary>
/// Represents a 4x4 <see cref="float"/> matrix.
/// </summary>
public partial struct float4x4
{
    /// <summary>
    /// Gives the debugger the four rows as separate members instead of raw fields or sixteen M
    /// properties.
    /// </summary>
    internal class DebugView(float4x4 m)
    {
        public float4 X => m.X;
        public float4 Y => m.Y;
        public float4 Z => m.Z;
        public float4 W => m.W;
    }
}

public partial struct float4x4 : IFormattable
{
    /// <inheritdoc cref="IMatrix{float4x4, T}.Identity" />
    public static float4x4 Identity
    {
        // Each call builds a new identity value, so a caller that modifies the result never
        // affects later reads of Identity.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => new()
        {
            X = float4.UnitX,
            Y = float4.UnitY,
            Z = float4.UnitZ,
            W = float4.UnitW,
        };
    }

    /// <inheritdoc cref="IMatrix{TSelf,T}.ComponentSize" />
    public static int ComponentSize => 4;

    /// <inheritdoc cref="IMatrix{TSelf,T}.RowCount" />
    public static int RowCount => 4;

    /// <inheritdoc cref="IMatrix{TSelf,T}.ColumnCount" />
    public static int ColumnCount => 4;

    /// <inheritdoc cref="IMatrix{TSelf,T}.this[int,int]" />
    public float this[int row, int column]
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get
        {
            // The cast to uint folds the negative check and the upper-bound check into one
            // comparison, because -1 becomes a huge unsigned value.
            if ((uint)row >= RowCount) throw new ArgumentOutOfRangeException(nameof(row));
            // Unsafe.Add steps from X to the requested row, which only works while X, Y, Z and W
            // are declared consecutively with nothing in between. The column goes through the
            // float4 indexer.
            return Unsafe.Add(ref Unsafe.AsRef(in X), row)[column];
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set
        {
            if ((uint)row >= RowCount) throw new ArgumentOutOfRangeException(nameof(row));
            // The setter steps through the same X-relative offset, so it writes into this
            // instance's own row.
            Unsafe.Add(ref X, row)[column] = value;
        }
    }

    /// <inheritdoc cref="IMatrix{TSelf,T}.Deconstruct(out Ellatix.Numerics.vector{T}, out Ellatix.Numerics.vector{T}, out Ellatix.Numerics.vector{T}, out Ellatix.Numerics.vector{T})" />
    public readonly void Deconstruct(out float4 x, out float4 y, out float4 z, out float4 w)
    {
        x = X;
        y = Y;
        z = Z;
        w = W;
    }

    /// <inheritdoc cref="IMatrix{TSelf,T}.AsSpan()" />
    public Span<float> AsSpan() => MemoryMarshal.CreateSpan(ref Unsafe.As<float4x4, float>(ref this), 16);

    /// <inheritdoc cref="IMatrix{TSelf,T}.AsReadOnlySpan()" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly ReadOnlySpan<float> AsReadOnlySpan()
        => MemoryMarshal.CreateReadOnlySpan(ref Unsafe.As<float4x4, float>(ref Unsafe.AsRef(in this)), 16);

    /// <inheritdoc cref="IMatrix{TSelf,T}.Equals(object)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override readonly bool Equals([NotNullWhen(true)] object? obj)
        => obj is float4x4 other && Equals(other);

    /// <inheritdoc cref="IMatrix{TSelf,T}.Equals(TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool Equals(float4x4 other)
        => X.Equals(other.X) && Y.Equals(other.Y) && Z.Equals(other.Z) && W.Equals(other.W);

    /// <inheritdoc cref="IMatrix{TSelf,T}.GetHashCode()" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override readonly int GetHashCode() => HashCode.Combine(X, Y, Z, W);

    /// <inheritdoc cref="IMatrix{TSelf,T}.ToString(string, IFormatProvider)" />
    public readonly string ToString(string? format, IFormatProvider? formatProvider)
        => $"{{ X:{X.ToString(format, formatProvider)}, Y:{Y.ToString(format, formatProvider)}, Z:{Z.ToString(format, formatProvider)}, W:{W.ToString(format, formatProvider)} }}";

    /// <inheritdoc cref="IMatrix{TSelf,T}.ToString()" />
    public override readonly string ToString() => $"{{ X:{X}, Y:{Y}, Z:{Z}, W:{W} }}";

    /// <summary>
    /// Initializes a new instance of the <see cref="float4x4"/> struct.
    /// </summary>
    /// <param name="m11">The value to assign at row 1 column 1.</param>
    /// <param name="m12">The value to assign at row 1 column 2.</param>
    /// <param name="m13">The value to assign at row 1 column 3.</param>
    /// <param name="m14">The value to assign at row 1 column 4.</param>
    /// <param name="m21">The value to assign at row 2 column 1.</param>
    /// <param name="m22">The value to assign at row 2 column 2.</param>
    /// <param name="m23">The value to assign at row 2 column 3.</param>
    /// <param name="m24">The value to assign at row 2 column 4.</param>
    /// <param name="m31">The value to assign at row 3 column 1.</param>
    /// <param name="m32">The value to assign at row 3 column 2.</param>
    /// <param name="m33">The value to assign at row 3 column 3.</param>
    /// <param name="m34">The value to assign at row 3 column 4.</param>
    /// <param name="m41">The value to assign at row 4 column 1.</param>
    /// <param name="m42">The value to assign at row 4 column 2.</param>
    /// <param name="m43">The value to assign at row 4 column 3.</param>
    /// <param name="m44">The value to assign at row 4 column 4.</param>
    /// <remarks>
    /// The constructor assigns the components of the constructed matrix to the row-major equivalent of the specified values.
    /// </remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float4x4(float m11, float m12, float m13, float m14,
        float m21, float m22, float m23, float m24,
        float m31, float m32, float m33, float m34,
        float m41, float m42, float m43, float m44)
    {
        X = new float4(m11, m12, m13, m14);
        Y = new float4(m21, m22, m23, m24);
        Z = new float4(m31, m32, m33, m34);
        W = new float4(m41, m42, m43, m44);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="float4x4"/> struct.
    /// </summary>
    /// <param name="span">A span of the values to assign to the matrix components.</param>
    /// <remarks>
    /// The constructor assigns the components of the constructed matrix to the row-major equivalent of the specified span.
    /// </remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float4x4(ReadOnlySpan<float> span)
    {
        // Only a short span is rejected; a longer one is accepted and truncated to 16 elements.
        if (span.Length < 16) throw new ArgumentOutOfRangeException(nameof(span), "Length must be at least 16.");

        // Reads the first 16 floats as rows X, Y, Z, W in that order. Any extra elements are
        // ignored, and the unaligned read places no alignment demand on the span.
        this = Unsafe.ReadUnaligned<float4x4>(
            ref Unsafe.As<float, byte>(
                ref MemoryMarshal.GetReference(span)));
    }

    /// <summary>
    /// Topologically extends a 3x2 matrix to a 4x4 analog under the constraint "(x, y, 0, 1) = (0, 0, 1, 0) . M3x3".
    /// </summary>
    /// <param name="value">The matrix to extend.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float4x4(float3x2 value)
    {
        // The 3x2 rows X and Y become the 2D axes, and its Z row becomes the translation in W. Z
        // is the identity row, so depth passes through unchanged and a 2D transform acts in the z
        // = 0 plane.
        X = new float4(value.X, 0.0f, 0.0f);
        Y = new float4(value.Y, 0.0f, 0.0f);
        Z = float4.UnitZ;
        W = new float4(value.Z, 0.0f, 1.0f);
    }

    /// <inheritdoc cref="IMatrix{TSelf,T}.Create(ReadOnlySpan{T})" />
    static float4x4 IMatrix<float4x4, float>.Create(ReadOnlySpan<float> span) => new(span);

    /// <summary>
    /// Transposes the specified matrix.
    /// </summary>
    /// <param name="matrix">The matrix to transpose.</param>
    /// <returns>The transposed matrix.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static float4x4 TransposeKernel(in float4x4 matrix)
    {
        // With 512-bit vectors the whole matrix fits in one register, so the transpose is a single
        // permute. Index k names the source element that lands in slot k: slot 1 takes element 4
        // (Y.X), which makes row X become (X.X, Y.X, Z.X, W.X).
        if (Vector512.IsHardwareAccelerated)
        {
            // The reinterpretation requires the four rows to sit back to back as 16 floats with no
            // padding; AsSpan and the span constructor rely on the same layout.
            var source = Unsafe.As<float4x4, Vector512<float>>(ref Unsafe.AsRef(in matrix));
            var result = Vector512.ShuffleNative(source, Vector512.Create(0, 4, 8, 12, 1, 5, 9, 13, 2, 6, 10, 14, 3, 7, 11, 15));
            return Unsafe.BitCast<Vector512<float>, float4x4>(result);
        }
        else if (Vector256.IsHardwareAccelerated)
        {
            // Lo holds rows X and Y and Hi holds rows Z and W, each as one 256-bit value.
            ref readonly var source = ref GetHalves(in matrix);
            // Applied to Lo, "lower" gives X.X, Y.X, X.X, Y.X, X.Y, Y.Y, X.Y, Y.Y. Applied to Hi
            // it gives the Z and W counterparts in the same slots. "upper" does the same for the Z
            // and W columns.
            var lower = Vector256.Create(0, 4, 0, 4, 1, 5, 1, 5);
            var upper = Vector256.Create(2, 6, 2, 6, 3, 7, 3, 7);
            // The mask keeps slots 0, 1, 4 and 5 from Lo and takes slots 2, 3, 6 and 7 from Hi.
            // Each half then reads (X, Y, Z, W) for one source column; for example, the low half
            // becomes X.X, Y.X, Z.X, W.X, X.Y, Y.Y, Z.Y, W.Y.
            var mask = Vector256.AsSingle(Vector256.Create(0, 0, ~0, ~0, 0, 0, ~0, ~0));
            var result = new Halves(
                Vector256.ConditionalSelect(mask,
                    Vector256.ShuffleNative(source.Hi, lower),
                    Vector256.ShuffleNative(source.Lo, lower)),
                Vector256.ConditionalSelect(mask,
                    Vector256.ShuffleNative(source.Hi, upper),
                    Vector256.ShuffleNative(source.Lo, upper)));
            return Unsafe.BitCast<Halves, float4x4>(result);
        }
        else
        {
            // The scalar path is the reference the vector paths must reproduce exactly; a
            // transpose only moves values and never rounds.
            return new()
            {
                X = new float4(matrix.X.X, matrix.Y.X, matrix.Z.X, matrix.W.X),
                Y = new float4(matrix.X.Y, matrix.Y.Y, matrix.Z.Y, matrix.W.Y),
                Z = new float4(matrix.X.Z, matrix.Y.Z, matrix.Z.Z, matrix.W.Z),
                W = new float4(matrix.X.W, matrix.Y.W, matrix.Z.W, matrix.W.W),
            };
        }
    }

    /// <summary>
    /// Returns a matrix with its rows and columns transposed.
    /// </summary>
    /// <param name="matrix">The matrix to transpose.</param>
    /// <returns>The transposed matrix.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4x4 Transpose(float4x4 matrix)
    {
        return TransposeKernel(in matrix);
    }

    /// <summary>
    /// Gets or sets the translation component of this matrix.
    /// </summary>
    /// <value>
    /// The translation component of the current instance.
    /// </value>
    [XmlIgnore]
    public float3 Translation
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W.X, W.Y, W.Z);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => W = new float4(value, W.W);
    }

    /// <summary>
    /// Creates a rotation matrix equivalent to the provided rotation around an arbitrary axis.
    /// </summary>
    /// <param name="axis">The unit axis about which the rotation is to occur.</param>
    /// <param name="angle">The rotation angle, in radians, about the specified <paramref name="axis"/>.</param>
    /// <returns>The rotation matrix.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4x4 CreateFromAxisAngle(float3 axis, float angle)
    {
        // A quaternion encodes half the rotation angle. The axis must already have unit length: a
        // length-2 axis gives a non-unit quaternion, and the resulting matrix also scales.
        var (sin, cos) = float.SinCos(angle * 0.5f);
        var q = new floatQuat(axis.X * sin, axis.Y * sin, axis.Z * sin, cos);
        return CreateFromQuaternion(q);
    }

    /// <summary>
    /// Calculates a rotation equivalent to the provided quaternion.
    /// </summary>
    /// <param name="quaternion">The floatQuat to rotate the matrix with.</param>
    /// <returns>The rotation equivalent to provided quaternion.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4x4 CreateFromQuaternion(floatQuat quaternion)
    {
        // Only squares of x, y and z are used, since the formula assumes a unit quaternion, where
        // w² = 1 - x² - y² - z². A non-unit quaternion therefore gives a matrix that is not a pure
        // rotation.
        var x2 = quaternion.X * quaternion.X;
        var y2 = quaternion.Y * quaternion.Y;
        var z2 = quaternion.Z * quaternion.Z;

        var xy = quaternion.X * quaternion.Y;
        var zw = quaternion.Z * quaternion.W;
        var zx = quaternion.Z * quaternion.X;
        var yw = quaternion.Y * quaternion.W;
        var yz = quaternion.Y * quaternion.Z;
        var xw = quaternion.X * quaternion.W;

        float4x4 result;

        // Rows follow the row-vector convention: row X is where the unit X axis lands. Example: q
        // = (0, 0, sin45°, cos45°), a 90° turn about Z, gives row X = (0, 1, 0), which maps X onto
        // Y.
        result.X.X = 1.0f - (2.0f * (y2 + z2));
        result.X.Y = 2.0f * (xy + zw);
        result.X.Z = 2.0f * (zx - yw);
        result.X.W = 0.0f;

        result.Y.X = 2.0f * (xy - zw);
        result.Y.Y = 1.0f - (2.0f * (z2 + x2));
        result.Y.Z = 2.0f * (yz + xw);
        result.Y.W = 0.0f;

        result.Z.X = 2.0f * (zx + yw);
        result.Z.Y = 2.0f * (yz - xw);
        result.Z.Z = 1.0f - (2.0f * (y2 + x2));
        result.Z.W = 0.0f;

        result.W = float4.UnitW;

        return result;
    }

    /// <summary>
    /// Creates a new rotation matrix from a specified yaw, pitch, and roll.
    /// </summary>
    /// <param name="yaw">Angle of rotation, in radians, around the Y axis. Yaw specifies movement from left to right relative to the front of an object.</param>
    /// <param name="pitch">Angle of rotation, in radians, around the X axis. Pitch specifies movement from top to bottom relative to the front of an object.</param>
    /// <param name="roll">Angle of rotation, in radians, around the Z axis. Roll specifies movement in the same plane as an object.</param>
    /// <returns>The rotation matrix.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4x4 CreateFromYawPitchRoll(float yaw, float pitch, float roll)
    {
        floatQuat q = floatQuat.CreateFromYawPitchRoll(yaw, pitch, roll);
        return CreateFromQuaternion(q);
    }

    /// <summary>
    /// Creates a right-handed view matrix.
    /// </summary>
    /// <param name="cameraPosition">The position of the camera.</param>
    /// <param name="cameraDirection">The direction the camera faces.</param>
    /// <param name="cameraUpVector">The direction that corresponds to upward from the viewer's perspective.</param>
    /// <returns>The view matrix.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4x4 CreateLookTo(float3 cameraPosition, float3 cameraDirection, float3 cameraUpVector)
    {
        // The camera looks down its local -Z, so z points opposite the viewing direction. The
        // direction must be non-zero, and up must not be parallel to it, or the cross product is
        // zero and normalization yields NaN.
        var z = float3.Normalize(-cameraDirection);
        var x = float3.Normalize(float3.Cross(cameraUpVector, z));
        // z and x are already unit length and perpendicular, so their cross product is unit length
        // without another Normalize.
        var y = float3.Cross(z, x);
        var negatedPosition = -cameraPosition;
        float4x4 result;

        // The basis vectors go in as columns, not rows, because a view matrix is the inverse of
        // the camera's world matrix and the inverse of a rotation is its transpose.
        result.X.X = x.X;
        result.X.Y = y.X;
        result.X.Z = z.X;
        result.X.W = 0.0f;

        result.Y.X = x.Y;
        result.Y.Y = y.Y;
        result.Y.Z = z.Y;
        result.Y.W = 0.0f;

        result.Z.X = x.Z;
        result.Z.Y = y.Z;
        result.Z.Z = z.Z;
        result.Z.W = 0.0f;

        // The translation row is the camera position expressed in the new basis and negated, so
        // the camera's own position maps to the origin.
        result.W.X = float3.Dot(x, negatedPosition);
        result.W.Y = float3.Dot(y, negatedPosition);
        result.W.Z = float3.Dot(z, negatedPosition);
        result.W.W = 1.0f;

        return result;
    }

    /// <summary>
    /// Creates a left-handed, look-to matrix.
    /// </summary>
    /// <param name="cameraPosition">The position of the camera.</param>
    /// <param name="cameraDirection">The direction the camera faces.</param>
    /// <param name="cameraUpVector">The direction that corresponds to upward from the viewer's perspective.</param>
    /// <returns>The left-handed, look-to matrix.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4x4 CreateLookToLeftHanded(float3 cameraPosition, float3 cameraDirection, float3 cameraUpVector)
    {
        // Left-handed: the camera looks down +Z, so z is the direction itself rather than its
        // negation. Everything else matches the right-handed version.
        var z = float3.Normalize(cameraDirection);
        var x = float3.Normalize(float3.Cross(cameraUpVector, z));
        var y = float3.Cross(z, x);
        var negatedPosition = -cameraPosition;
        float4x4 result;

        result.X.X = x.X;
        result.X.Y = y.X;
        result.X.Z = z.X;
        result.X.W = 0.0f;

        result.Y.X = x.Y;
        result.Y.Y = y.Y;
        result.Y.Z = z.Y;
        result.Y.W = 0.0f;

        result.Z.X = x.Z;
        result.Z.Y = y.Z;
        result.Z.Z = z.Z;
        result.Z.W = 0.0f;

        result.W.X = float3.Dot(x, negatedPosition);
        result.W.Y = float3.Dot(y, negatedPosition);
        result.W.Z = float3.Dot(z, negatedPosition);
        result.W.W = 1.0f;

        return result;
    }

    /// <summary>
    /// Creates a right-handed, orthographic projection matrix.
    /// </summary>
    /// <param name="width">The width of the viewing volume.</param>
    /// <param name="height">The height of the viewing volume.</param>
    /// <param name="zNearPlane">The distance to the near view plane.</param>
    /// <param name="zFarPlane">The distance to the far view plane.</param>
    /// <returns>The right-handed, orthographic projection matrix.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4x4 CreateOrthographic(float width, float height, float zNearPlane, float zFarPlane)
    {
        // Right-handed clip depth runs 0 to 1 from near to far with z negative in front of the
        // camera. Example: near 1, far 11 gives range -0.1; z = -1 maps to 0.1 - 0.1 = 0 and z =
        // -11 maps to 1.1 - 0.1 = 1.
        var range = 1.0f / (zNearPlane - zFarPlane);
        float4x4 result;

        // Equal near and far planes, or a zero width or height, make these divisions produce
        // infinities; nothing here checks for that.
        result.X.X = 2.0f / width;
        result.X.Y = 0.0f;
        result.X.Z = 0.0f;
        result.X.W = 0.0f;

        result.Y.X = 0.0f;
        result.Y.Y = 2.0f / height;
        result.Y.Z = 0.0f;
        result.Y.W = 0.0f;

        result.Z.X = 0.0f;
        result.Z.Y = 0.0f;
        result.Z.Z = range;
        result.Z.W = 0.0f;

        result.W.X = 0.0f;
        result.W.Y = 0.0f;
        result.W.Z = range * zNearPlane;
        result.W.W = 1.0f;

        return result;
    }

    /// <summary>
    /// Creates a left-handed, orthographic projection matrix.
    /// </summary>
    /// <param name="width">The width of the viewing volume.</param>
    /// <param name="height">The height of the viewing volume.</param>
    /// <param name="zNearPlane">The distance to the near view plane.</param>
    /// <param name="zFarPlane">The distance to the far view plane.</param>
    /// <returns>The left-handed, orthographic projection matrix.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4x4 CreateOrthographicLeftHanded(float width, float height, float zNearPlane, float zFarPlane)
    {
        // Left-handed: depth increases along +Z. With near 1 and far 11, range is 0.1, so z = 1
        // maps to 0 and z = 11 maps to 1.
        var range = 1.0f / (zFarPlane - zNearPlane);

        float4x4 result;

        result.X.X = 2.0f / width;
        result.X.Y = 0.0f;
        result.X.Z = 0.0f;
        result.X.W = 0.0f;

        result.Y.X = 0.0f;
        result.Y.Y = 2.0f / height;
        result.Y.Z = 0.0f;
        result.Y.W = 0.0f;

        result.Z.X = 0.0f;
        result.Z.Y = 0.0f;
        result.Z.Z = range;
        result.Z.W = 0.0f;

        result.W.X = 0.0f;
        result.W.Y = 0.0f;
        result.W.Z = -range * zNearPlane;
        result.W.W = 1.0f;

        return result;
    }

    /// <summary>
    /// Creates a customized, right-handed, orthographic projection matrix.
    /// </summary>
    /// <param name="left">The minimum x-value of the view volume.</param>
    /// <param name="right">The maximum x-value of the view volume.</param>
    /// <param name="bottom">The minimum y-value of the view volume.</param>
    /// <param name="top">The maximum y-value of the viewing volume.</param>
    /// <param name="zNearPlane">The distance to the near view plane.</param>
    /// <param name="zFarPlane">The distance to the far view plane.</param>
    /// <returns>The right-handed, orthographic projection matrix.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4x4 CreateOrthographicOffCenter(float left, float right, float bottom, float top, float zNearPlane, float zFarPlane)
    {
        // The reciprocals are taken once and doubled, since the scale is 2/(right-left). The
        // offset -(left+right)/(right-left) centers the box; example: left 0, right 10 maps x = 0
        // to -1 and x = 10 to 1.
        var width = 1.0f / (right - left);
        var height = 1.0f / (top - bottom);
        var range = 1.0f / (zNearPlane - zFarPlane);

        float4x4 result;

        result.X.X = width + width;
        result.X.Y = 0.0f;
        result.X.Z = 0.0f;
        result.X.W = 0.0f;

        result.Y.X = 0.0f;
        result.Y.Y = height + height;
        result.Y.Z = 0.0f;
        result.Y.W = 0.0f;

        result.Z.X = 0.0f;
        result.Z.Y = 0.0f;
        result.Z.Z = range;
        result.Z.W = 0.0f;

        result.W.X = -(left + right) * width;
        result.W.Y = -(top + bottom) * height;
        result.W.Z = range * zNearPlane;
        result.W.W = 1.0f;

        return result;
    }

    /// <summary>
    /// Creates a left-handed, customized orthographic projection matrix.
    /// </summary>
    /// <param name="left">The minimum x-value of the view volume.</param>
    /// <param name="right">The maximum x-value of the view volume.</param>
    /// <param name="bottom">The minimum y-value of the view volume.</param>
    /// <param name="top">The maximum y-value of the viewing volume.</param>
    /// <param name="zNearPlane">The distance to the near view plane.</param>
    /// <param name="zFarPlane">The distance to the far view plane.</param>
    /// <returns>The left-handed, orthographic projection matrix.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4x4 CreateOrthographicOffCenterLeftHanded(float left, float right, float bottom, float top, float zNearPlane, float zFarPlane)
    {
        var width = 1.0f / (right - left);
        var height = 1.0f / (top - bottom);
        var range = 1.0f / (zFarPlane - zNearPlane);

        float4x4 result;

        result.X.X = width + width;
        result.X.Y = 0.0f;
        result.X.Z = 0.0f;
        result.X.W = 0.0f;

        result.Y.X = 0.0f;
        result.Y.Y = height + height;
        result.Y.Z = 0.0f;
        result.Y.W = 0.0f;

        result.Z.X = 0.0f;
        result.Z.Y = 0.0f;
        result.Z.Z = range;
        result.Z.W = 0.0f;

        result.W.X = -(left + right) * width;
        result.W.Y = -(top + bottom) * height;
        result.W.Z = -range * zNearPlane;
        result.W.W = 1.0f;

        return result;
    }

    /// <summary>
    /// Creates a right-handed, perspective projection matrix.
    /// </summary>
    /// <param name="width">The width of the viewing volume at the near view plane.</param>
    /// <param name="height">The height of the viewing volume at the near view plane.</param>
    /// <param name="nearPlaneDistance">The distance to the near view plane.</param>
    /// <param name="farPlaneDistance">The distance to the far view plane.</param>
    /// <returns>The right-handed, perspective projection matrix.</returns>
    /// <seealso href="http://msdn.microsoft.com/library/windows/desktop/bb205353.aspx"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4x4 CreatePerspective(float width, float height, float nearPlaneDistance, float farPlaneDistance)
    {
        // These checks run before any division. Near must be positive, far must be positive, and
        // near must be strictly less than far. Far may be positive infinity.
        ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(nearPlaneDistance, 0.0f);
        ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(farPlaneDistance, 0.0f);
        ArgumentOutOfRangeException.ThrowIfGreaterThanOrEqual(nearPlaneDistance, farPlaneDistance);

        var zScaleNear = nearPlaneDistance + nearPlaneDistance;
        // With an infinite far plane the ratio far/(near-far) tends to -1, and computing it
        // directly would give infinity/-infinity = NaN, so the limit is used instead.
        var zScale = float.IsPositiveInfinity(farPlaneDistance) ? -1.0f : (farPlaneDistance / (nearPlaneDistance - farPlaneDistance));

        float4x4 result;

        // 2*near/width maps the view volume's near-plane width to the range -1..1.
        result.X.X = zScaleNear / width;
        result.X.Y = 0.0f;
        result.X.Z = 0.0f;
        result.X.W = 0.0f;

        result.Y.X = 0.0f;
        result.Y.Y = zScaleNear / height;
        result.Y.Z = 0.0f;
        result.Y.W = 0.0f;

        result.Z.X = 0.0f;
        result.Z.Y = 0.0f;
        result.Z.Z = zScale;
        // This -1 copies -z into clip w, which produces the perspective divide. Example: near 1,
        // far 11 gives zScale -1.1; z = -1 gives depth 0 with w = 1, and z = -11 gives 11/11 = 1.
        result.Z.W = -1.0f;

        result.W.X = 0.0f;
        result.W.Y = 0.0f;
        result.W.Z = zScale * nearPlaneDistance;
        result.W.W = 0.0f;

        return result;
    }

    /// <summary>
    /// Creates a left-handed, perspective projection matrix.
    /// </summary>
    /// <param name="width">The width of the viewing volume at the near view plane.</param>
    /// <param name="height">The height of the viewing volume at the near view plane.</param>
    /// <param name="nearPlaneDistance">The distance to the near view plane.</param>
    /// <param name="farPlaneDistance">The distance to the far view plane.</param>
    /// <returns>The left-handed, perspective projection matrix.</returns>
    /// <exception cref="ArgumentOutOfRangeException"><paramref name="nearPlaneDistance"/> ≤ 0, <paramref name="farPlaneDistance"/> ≤ 0, or <paramref name="farPlaneDistance"/> ≤ <paramref name="nearPlaneDistance"/>.</exception>
    /// <remarks>
    /// <para>To create a right-handed perspective projection matrix, use <see cref="CreatePerspective(float,float,float,float)" />.</para>
    /// </remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4x4 CreatePerspectiveLeftHanded(float width, float height, float nearPlaneDistance, float farPlaneDistance)
    {
        ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(nearPlaneDistance, 0.0f);
        ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(farPlaneDistance, 0.0f);
        ArgumentOutOfRangeException.ThrowIfGreaterThanOrEqual(nearPlaneDistance, farPlaneDistance);

        var zScaleNear = nearPlaneDistance + nearPlaneDistance;
        // Left-handed: the infinite-far limit of far/(far-near) is +1, and clip w takes +z.
        var zScale = float.IsPositiveInfinity(farPlaneDistance) ? 1.0f : (farPlaneDistance / (farPlaneDistance - nearPlaneDistance));

        float4x4 result;

        result.X.X = zScaleNear / width;
        result.X.Y = 0.0f;
        result.X.Z = 0.0f;
        result.X.W = 0.0f;

        result.Y.X = 0.0f;
        result.Y.Y = zScaleNear / height;
        result.Y.Z = 0.0f;
        result.Y.W = 0.0f;

        result.Z.X = 0.0f;
        result.Z.Y = 0.0f;
        result.Z.Z = zScale;
        result.Z.W = 1.0f;

        result.W.X = 0.0f;
        result.W.Y = 0.0f;
        result.W.Z = -zScale * nearPlaneDistance;
        result.W.W = 0.0f;

        return result;
    }

    /// <summary>
    /// Creates a right-handed, perspective projection matrix based on a field of view.
    /// </summary>
    /// <param name="fieldOfView">The field of view in the y direction, in radians.</param>
    /// <param name="aspectRatio">The aspect ratio, defined as view space width divided by height.</param>
    /// <param name="nearPlaneDistance">The distance to the near view plane.</param>
    /// <param name="farPlaneDistance">The distance to the far view plane.</param>
    /// <returns>The right-handed, perspective projection matrix.</returns>
    /// <exception cref="ArgumentOutOfRangeException">
    ///     <para><paramref name="fieldOfView"/> ≤ 0 or <paramref name="fieldOfView"/> ≥ π.</para>
    ///     <para>-or-</para>
    ///     <para><paramref name="nearPlaneDistance"/> ≤ 0, <paramref name="farPlaneDistance"/> ≤ 0, or <paramref name="farPlaneDistance"/> ≤ <paramref name="nearPlaneDistance"/>.</para>
    /// </exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4x4 CreatePerspectiveFieldOfView(float fieldOfView, float aspectRatio, float nearPlaneDistance, float farPlaneDistance)
    {
        // The field of view must lie strictly between 0 and π, since tan(fov/2) is zero at 0 and
        // infinite at π. Aspect ratio is not checked; a zero aspect ratio gives an infinite x
        // scale.
        ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(fieldOfView, 0.0f);
        ArgumentOutOfRangeException.ThrowIfGreaterThanOrEqual(fieldOfView, float.Pi);
        ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(nearPlaneDistance, 0.0f);
        ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(farPlaneDistance, 0.0f);
        ArgumentOutOfRangeException.ThrowIfGreaterThanOrEqual(nearPlaneDistance, farPlaneDistance);

        // Example: fov π/2 gives tan(π/4) = 1, so yScale = 1; an aspect ratio of 2 then gives
        // xScale = 0.5.
        var yScale = 1.0f / float.Tan(fieldOfView * 0.5f);
        var xScale = yScale / aspectRatio;
        // Like zScale in CreatePerspective, the infinite-far limit stands in for the NaN the ratio
        // would produce.
        var negFarRange = float.IsPositiveInfinity(farPlaneDistance) ? -1.0f : (farPlaneDistance / (nearPlaneDistance - farPlaneDistance));

        float4x4 result;

        result.X.X = xScale;
        result.X.Y = 0.0f;
        result.X.Z = 0.0f;
        result.X.W = 0.0f;

        result.Y.X = 0.0f;
        result.Y.Y = yScale;
        result.Y.Z = 0.0f;
        result.Y.W = 0.0f;

        result.Z.X = 0.0f;
        result.Z.Y = 0.0f;
        result.Z.Z = negFarRange;
        result.Z.W = -1.0f;

        result.W.X = 0.0f;
        result.W.Y = 0.0f;
        result.W.Z = negFarRange * nearPlaneDistance;
        result.W.W = 0.0f;

        return result;
    }

    /// <summary>
    /// Creates a left-handed, perspective projection matrix based on a field of view.
    /// </summary>
    /// <param name="fieldOfView">The field of view in the y direction, in radians.</param>
    /// <param name="aspectRatio">The aspect ratio, defined as view space width divided by height.</param>
    /// <param name="nearPlaneDistance">The distance to the near view plane.</param>
    /// <param name="farPlaneDistance">The distance to the far view plane.</param>
    /// <returns>The left-handed, perspective projection matrix.</returns>
    /// <exception cref="ArgumentOutOfRangeException">
    ///     <para><paramref name="fieldOfView"/> ≤ 0 or <paramref name="fieldOfView"/> ≥ π.</para>
    ///     <para>-or-</para>
    ///     <para><paramref name="nearPlaneDistance"/> ≤ 0, <paramref name="farPlaneDistance"/> ≤ 0, or <paramref name="farPlaneDistance"/> ≤ <paramref name="nearPlaneDistance"/>.</para>
    /// </exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4x4 CreatePerspectiveFieldOfViewLeftHanded(float fieldOfView, float aspectRatio, float nearPlaneDistance, float farPlaneDistance)
    {
        ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(fieldOfView, 0.0f);
        ArgumentOutOfRangeException.ThrowIfGreaterThanOrEqual(fieldOfView, float.Pi);
        ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(nearPlaneDistance, 0.0f);
        ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(farPlaneDistance, 0.0f);
        ArgumentOutOfRangeException.ThrowIfGreaterThanOrEqual(nearPlaneDistance, farPlaneDistance);

        var yScale = 1.0f / float.Tan(fieldOfView * 0.5f);
        var xScale = yScale / aspectRatio;
        var farRange = float.IsPositiveInfinity(farPlaneDistance) ? 1.0f : (farPlaneDistance / (farPlaneDistance - nearPlaneDistance));

        float4x4 result;

        result.X.X = xScale;
        result.X.Y = 0.0f;
        result.X.Z = 0.0f;
        result.X.W = 0.0f;

        result.Y.X = 0.0f;
        result.Y.Y = yScale;
        result.Y.Z = 0.0f;
        result.Y.W = 0.0f;

        result.Z.X = 0.0f;
        result.Z.Y = 0.0f;
        result.Z.Z = farRange;
        result.Z.W = 1.0f;

        result.W.X = 0.0f;
        result.W.Y = 0.0f;
        result.W.Z = -farRange * nearPlaneDistance;
        result.W.W = 0.0f;

        return result;
    }

    /// <summary>
    /// Creates a customized, right-handed, perspective projection matrix.
    /// </summary>
    /// <param name="left">The minimum x-value of the view volume at the near view plane.</param>
    /// <param name="right">The maximum x-value of the view volume at the near view plane.</param>
    /// <param name="bottom">The minimum y-value of the view volume at the near view plane.</param>
    /// <param name="top">The maximum y-value of the view volume at the near view plane.</param>
    /// <param name="nearPlaneDistance">The distance to the near view plane.</param>
    /// <param name="farPlaneDistance">The distance to the far view plane.</param>
    /// <returns>The right-handed, perspective projection matrix.</returns>
    /// <exception cref="ArgumentOutOfRangeException"><paramref name="nearPlaneDistance"/> ≤ 0, <paramref name="farPlaneDistance"/> ≤ 0, or <paramref name="farPlaneDistance"/> ≤ <paramref name="nearPlaneDistance"/>.</exception>
    /// <remarks>
    /// <para>To create a left-handed perspective projection matrix, use <see cref="CreatePerspectiveOffCenterLeftHanded(float,float,float,float,float,float)" />.</para>
    /// </remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4x4 CreatePerspectiveOffCenter(float left, float right, float bottom, float top, float nearPlaneDistance, float farPlaneDistance)
    {
        ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(nearPlaneDistance, 0.0f);
        ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(farPlaneDistance, 0.0f);
        ArgumentOutOfRangeException.ThrowIfGreaterThanOrEqual(nearPlaneDistance, farPlaneDistance);

        var zScaleNear = nearPlaneDistance + nearPlaneDistance;
        var xInverseRange = 1.0f / (right - left);
        var yInverseRange = 1.0f / (top - bottom);
        var zScale = float.IsPositiveInfinity(farPlaneDistance) ? -1.0f : (farPlaneDistance / (nearPlaneDistance - farPlaneDistance));

        float4x4 result;

        result.X.X = zScaleNear * xInverseRange;
        result.X.Y = 0.0f;
        result.X.Z = 0.0f;
        result.X.W = 0.0f;

        result.Y.X = 0.0f;
        result.Y.Y = zScaleNear * yInverseRange;
        result.Y.Z = 0.0f;
        result.Y.W = 0.0f;

        // An off-center volume shifts x and y in proportion to depth, so the offset lives in the Z
        // row. Once divided by w = -z, it becomes a constant shift. If left == -right, the offset
        // is 0.
        result.Z.X = (left + right) * xInverseRange;
        result.Z.Y = (top + bottom) * yInverseRange;
        result.Z.Z = zScale;
        result.Z.W = -1.0f;

        result.W.X = 0.0f;
        result.W.Y = 0.0f;
        result.W.Z = zScale * nearPlaneDistance;
        result.W.W = 0.0f;

        return result;
    }

    /// <summary>
    /// Creates a customized, left-handed, perspective projection matrix.
    /// </summary>
    /// <param name="left">The minimum x-value of the view volume at the near view plane.</param>
    /// <param name="right">The maximum x-value of the view volume at the near view plane.</param>
    /// <param name="bottom">The minimum y-value of the view volume at the near view plane.</param>
    /// <param name="top">The maximum y-value of the view volume at the near view plane.</param>
    /// <param name="nearPlaneDistance">The distance to the near view plane.</param>
    /// <param name="farPlaneDistance">The distance to the far view plane.</param>
    /// <returns>The left-handed, perspective projection matrix.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4x4 CreatePerspectiveOffCenterLeftHanded(float left, float right, float bottom, float top, float nearPlaneDistance, float farPlaneDistance)
    {
        ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(nearPlaneDistance, 0.0f);
        ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(farPlaneDistance, 0.0f);
        ArgumentOutOfRangeException.ThrowIfGreaterThanOrEqual(nearPlaneDistance, farPlaneDistance);

        var zScaleNear = nearPlaneDistance + nearPlaneDistance;
        var xInverseRange = 1.0f / (right - left);
        var yInverseRange = 1.0f / (top - bottom);
        var zScale = float.IsPositiveInfinity(farPlaneDistance) ? 1.0f : (farPlaneDistance / (farPlaneDistance - nearPlaneDistance));

        float4x4 result;

        result.X.X = zScaleNear * xInverseRange;
        result.X.Y = 0.0f;
        result.X.Z = 0.0f;
        result.X.W = 0.0f;

        result.Y.X = 0.0f;
        result.Y.Y = zScaleNear * yInverseRange;
        result.Y.Z = 0.0f;
        result.Y.W = 0.0f;

        // Left-handed: w = +z, so the Z-row offsets change sign to give the same post-divide
        // shift.
        result.Z.X = -(left + right) * xInverseRange;
        result.Z.Y = -(top + bottom) * yInverseRange;
        result.Z.Z = zScale;
        result.Z.W = 1.0f;

        result.W.X = 0.0f;
        result.W.Y = 0.0f;
        result.W.Z = -zScale * nearPlaneDistance;
        result.W.W = 0.0f;

        return result;
    }

    /// <summary>
    /// Creates a matrix for rotating points around the X axis.
    /// </summary>
    /// <param name="radians">The amount, in radians, by which to rotate around the X axis.</param>
    /// <returns>The rotation matrix.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4x4 CreateRotationX(float radians)
    {
        var (s, c) = float.SinCos(radians);

        float4x4 result;
        result.X = float4.UnitX;
        result.Y = new float4(0.0f, +c, +s, 0.0f);
        result.Z = new float4(0.0f, -s, +c, 0.0f);
        result.W = float4.UnitW;

        return result;
    }

    /// <summary>
    /// Creates a matrix for rotating points around the X axis from a center point.
    /// </summary>
    /// <param name="radians">The amount, in radians, by which to rotate around the X axis.</param>
    /// <param name="centerPoint">The center point.</param>
    /// <returns>The rotation matrix.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4x4 CreateRotationX(float radians, float3 centerPoint)
    {
        var (s, c) = float.SinCos(radians);

        // Rotating about a center c is translate(-c), rotate, translate(c). The W row is c minus c
        // rotated. Example: c = (0, 1, 0) at 90° gives y = 1 and z = -1, so the center point (0,
        // 1, 0) maps to itself.
        var y = (centerPoint.Y * (1.0f - c)) + (centerPoint.Z * s);
        var z = (centerPoint.Z * (1.0f - c)) - (centerPoint.Y * s);

        float4x4 result;
        result.X = float4.UnitX;
        result.Y = new float4(0.0f, +c, +s, 0.0f);
        result.Z = new float4(0.0f, -s, +c, 0.0f);
        result.W = new float4(0.0f, y, z, 1.0f);

        return result;
    }

    /// <summary>
    /// Creates a matrix for rotating points around the Y axis.
    /// </summary>
    /// <param name="radians">The amount, in radians, by which to rotate around the Y axis.</param>
    /// <returns>The rotation matrix.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4x4 CreateRotationY(float radians)
    {
        var (s, c) = float.SinCos(radians);

        float4x4 result;
        // Row X holds -s in its Z column, so rotating +X by a positive angle about Y moves it
        // toward -Z.
        result.X = new float4(+c, 0.0f, -s, 0.0f);
        result.Y = float4.UnitY;
        result.Z = new float4(+s, 0.0f, +c, 0.0f);
        result.W = float4.UnitW;

        return result;
    }

    /// <summary>
    /// Creates a matrix for rotating points around the Y axis from a center point.
    /// </summary>
    /// <param name="radians">The amount, in radians, by which to rotate around the Y-axis.</param>
    /// <param name="centerPoint">The center point.</param>
    /// <returns>The rotation matrix.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4x4 CreateRotationY(float radians, float3 centerPoint)
    {
        var (s, c) = float.SinCos(radians);

        // Same construction as the X-axis case, using the Y-rotation rows: row X is (c, 0, -s) and
        // row Z is (s, 0, c).
        var x = (centerPoint.X * (1.0f - c)) - (centerPoint.Z * s);
        var z = (centerPoint.Z * (1.0f - c)) + (centerPoint.X * s);

        float4x4 result;
        result.X = new float4(+c, 0.0f, -s, 0.0f);
        result.Y = float4.UnitY;
        result.Z = new float4(+s, 0.0f, +c, 0.0f);
        result.W = new float4(x, 0.0f, z, 1.0f);

        return result;
    }

    /// <summary>
    /// Creates a matrix for rotating points around the Z axis.
    /// </summary>
    /// <param name="radians">The amount, in radians, by which to rotate around the Z-axis.</param>
    /// <returns>The rotation matrix.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4x4 CreateRotationZ(float radians)
    {
        var (s, c) = float.SinCos(radians);

        float4x4 result;
        // Example: 90° gives row X = (0, 1, 0), so +X turns toward +Y under p * M.
        result.X = new float4(+c, s, 0.0f, 0.0f);
        result.Y = new float4(-s, c, 0.0f, 0.0f);
        result.Z = float4.UnitZ;
        result.W = float4.UnitW;

        return result;
    }

    /// <summary>
    /// Creates a matrix for rotating points around the Z axis from a center point.
    /// </summary>
    /// <param name="radians">The amount, in radians, by which to rotate around the Z-axis.</param>
    /// <param name="centerPoint">The center point.</param>
    /// <returns>The rotation matrix.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4x4 CreateRotationZ(float radians, float3 centerPoint)
    {
        var (s, c) = float.SinCos(radians);

        // Same construction in the XY plane. Example: c = (1, 0, 0) at 90° gives x = 1 and y = -1,
        // so (1, 0, 0) stays fixed.
        var x = (centerPoint.X * (1.0f - c)) + (centerPoint.Y * s);
        var y = (centerPoint.Y * (1.0f - c)) - (centerPoint.X * s);

        float4x4 result;
        result.X = new float4(+c, s, 0.0f, 0.0f);
        result.Y = new float4(-s, c, 0.0f, 0.0f);
        result.Z = float4.UnitZ;
        result.W = new float4(x, y, 0.0f, 1.0f);

        return result;
    }

    /// <summary>
    /// Creates a matrix for scaling all dimensions by the specified amount.
    /// </summary>
    /// <param name="scaleX">The amount by which to scale on the x axis.</param>
    /// <param name="scaleY">The amount by which to scale on the y axis.</param>
    /// <param name="scaleZ">The amount by which to scale on the z axis.</param>
    /// <returns>The scaling matrix.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4x4 CreateScale(float scaleX, float scaleY, float scaleZ)
    {
        float4x4 result;

        result.X = new float4(scaleX, 0.0f, 0.0f, 0.0f);
        result.Y = new float4(0.0f, scaleY, 0.0f, 0.0f);
        result.Z = new float4(0.0f, 0.0f, scaleZ, 0.0f);
        result.W = float4.UnitW;

        return result;
    }

    /// <summary>
    /// Creates a matrix for scaling all dimensions by the specified amount.
    /// </summary>
    /// <param name="scales">The amount by which to scale on each axis.</param>
    /// <returns>The scaling matrix.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4x4 CreateScale(float3 scales)
    {
        float4x4 result;

        result.X = new float4(scales.X, 0.0f, 0.0f, 0.0f);
        result.Y = new float4(0.0f, scales.Y, 0.0f, 0.0f);
        result.Z = new float4(0.0f, 0.0f, scales.Z, 0.0f);
        result.W = float4.UnitW;

        return result;
    }

    /// <summary>
    /// Creates a matrix for scaling all dimensions by the specified amount.
    /// </summary>
    /// <param name="scale">The scale to use. It is presumed that all axes will be scaled equally.</param>
    /// <returns>The scaling matrix.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4x4 CreateScale(float scale)
    {
        float4x4 result;

        result.X = new float4(scale, 0.0f, 0.0f, 0.0f);
        result.Y = new float4(0.0f, scale, 0.0f, 0.0f);
        result.Z = new float4(0.0f, 0.0f, scale, 0.0f);
        result.W = float4.UnitW;

        return result;
    }

    /// <summary>
    /// Creates a translation matrix from the specified 3-dimensional vector.
    /// </summary>
    /// <param name="position">The amount to translate in each axis.</param>
    /// <returns>The translation matrix.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4x4 CreateTranslation(float3 position)
    {
        float4x4 result;
        result.X = float4.UnitX;
        result.Y = float4.UnitY;
        result.Z = float4.UnitZ;
        result.W = new float4(position, 1);
        return result;
    }

    /// <summary>
    /// Creates a translation matrix from the specified 3-dimensional vector.
    /// </summary>
    /// <param name="positionX">Amount to translate on the X axis.</param>
    /// <param name="positionY">Amount to translate on the Y axis.</param>
    /// <param name="positionZ">Amount to translate on the Z axis.</param>
    /// <returns>The translation matrix.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4x4 CreateTranslation(float positionX, float positionY, float positionZ)
    {
        float4x4 result;
        result.X = float4.UnitX;
        result.Y = float4.UnitY;
        result.Z = float4.UnitZ;
        result.W = new float4(positionX, positionY, positionZ, 1);
        return result;
    }

    /// <summary>
    /// Creates a world matrix with the specified parameters.
    /// </summary>
    /// <param name="position">The position of the object; used in translation operations.</param>
    /// <param name="forward">Forward direction of the object.</param>
    /// <param name="up">Upward direction of the object; usually <see cref="float3.UnitY"/>.</param>
    /// <returns>The world matrix.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4x4 CreateWorld(float3 position, float3 forward, float3 up)
    {
        // Same axis construction as CreateLookTo, but the axes go in as rows, and position is used
        // directly as the W row. The result places an object in the world rather than transforming
        // into camera space. The same degenerate inputs give NaN.
        var z = float3.Normalize(-forward);
        var x = float3.Normalize(float3.Cross(up, z));
        var y = float3.Cross(z, x);

        float4x4 result;
        result.X = new float4(x, 0);
        result.Y = new float4(y, 0);
        result.Z = new float4(z, 0);
        result.W = new float4(position, 1);

        return result;
    }

    /// <summary>
    /// Performs a linear interpolation from one matrix to a second matrix based on a third value.
    /// </summary>
    /// <param name="a">The first matrix.</param>
    /// <param name="b">The second matrix.</param>
    /// <param name="amount">The relative weight of the second matrix, as a value between 0 and 1.</param>
    /// <returns>The interpolated matrix.</returns>
    /// <remarks>This method performs the linear interpolation based on the following formula:<br /><br /><c>start + (end - start) * amount</c><br /><br />Passing <paramref name="amount" /> a value of 0 will cause start to be returned; a value of 1 will cause <c>end</c> to be returned.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4x4 Lerp(float4x4 a, float4x4 b, float amount)
    {
        float4x4 result;

        // Interpolation is element-wise. Amounts outside 0..1 extrapolate, and blending two
        // rotations does not in general give a rotation. Example: halfway between identity and a
        // uniform scale of 3 is a uniform scale of 2.
        result.X = float4.Lerp(a.X, b.X, amount);
        result.Y = float4.Lerp(a.Y, b.Y, amount);
        result.Z = float4.Lerp(a.Z, b.Z, amount);
        result.W = float4.Lerp(a.W, b.W, amount);

        return result;
    }

    /// <summary>
    /// Transforms a 4x4 matrix by a quaternion rotation.
    /// </summary>
    /// <param name="value">The matrix to transform.</param>
    /// <param name="rotation">The quaternion to transform by.</param>
    /// <returns>The transformed matrix.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4x4 Transform(float4x4 value, floatQuat rotation)
    {
        // Doubling each component once lets every product below carry the factor 2 from the
        // rotation formula without extra multiplies.
        var rotationX2 = rotation.X + rotation.X;
        var rotationY2 = rotation.Y + rotation.Y;
        var rotationZ2 = rotation.Z + rotation.Z;

        var wx = rotation.W * rotationX2;
        var wy = rotation.W * rotationY2;
        var wz = rotation.W * rotationZ2;
        var xx = rotation.X * rotationX2;
        var xy = rotation.X * rotationY2;
        var xz = rotation.X * rotationZ2;
        var yy = rotation.Y * rotationY2;
        var yz = rotation.Y * rotationZ2;
        var zz = rotation.Z * rotationZ2;

        // rotX, rotY and rotZ, then u, v, w, and then x, y, z are the columns of the rotation
        // matrix. Each row of value is multiplied by it, giving value * R.
        var rotX = 1.0f - yy - zz;
        var rotY = xy - wz;
        var rotZ = xz + wy;

        var u = xy + wz;
        var v = 1.0f - xx - zz;
        var w = yz - wx;

        var x = xz - wy;
        var y = yz + wx;
        var z = 1.0f - xx - yy;

        float4x4 result;

        // Each row's W element passes through unchanged; only the first three components of every
        // row are rotated.
        result.X = new float4(
            (value.X.X * rotX) + (value.X.Y * rotY) + (value.X.Z * rotZ),
            (value.X.X * u) + (value.X.Y * v) + (value.X.Z * w),
            (value.X.X * x) + (value.X.Y * y) + (value.X.Z * z),
            value.X.W);

        result.Y = new float4(
            (value.Y.X * rotX) + (value.Y.Y * rotY) + (value.Y.Z * rotZ),
            (value.Y.X * u) + (value.Y.Y * v) + (value.Y.Z * w),
            (value.Y.X * x) + (value.Y.Y * y) + (value.Y.Z * z),
            value.Y.W);

        result.Z = new float4(
            (value.Z.X * rotX) + (value.Z.Y * rotY) + (value.Z.Z * rotZ),
            (value.Z.X * u) + (value.Z.Y * v) + (value.Z.Z * w),
            (value.Z.X * x) + (value.Z.Y * y) + (value.Z.Z * z),
            value.Z.W);

        result.W = new float4(
            (value.W.X * rotX) + (value.W.Y * rotY) + (value.W.Z * rotZ),
            (value.W.X * u) + (value.W.Y * v) + (value.W.Z * w),
            (value.W.X * x) + (value.W.Y * y) + (value.W.Z * z),
            value.W.W);

        return result;
    }

    /// <summary>
    /// Transforms a vector by a 4x4 matrix.
    /// </summary>
    /// <param name="matrix">The matrix to transform by.</param>
    /// <param name="vector">The vector to transform.</param>
    /// <returns>The transformed vector.</returns>
    public static float4 Transform(float4x4 matrix, float4 vector) => Multiply(Transpose(matrix), vector);

    /// <summary>
    /// Gets a value denoting the determinant of this instance.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly float GetDeterminant()
    {
        var x00 = X.X;
        var x01 = X.Y;
        var x02 = X.Z;
        var x03 = X.W;

        var x10 = Y.X;
        var x11 = Y.Y;
        var x12 = Y.Z;
        var x13 = Y.W;

        var x20 = Z.X;
        var x21 = Z.Y;
        var x22 = Z.Z;
        var x23 = Z.W;

        var x30 = W.X;
        var x31 = W.Y;
        var x32 = W.Z;
        var x33 = W.W;

        // Six 2x2 minors from rows Z and W are shared between the four 3x3 cofactors, so no
        // product is computed twice.
        var a = x22 * x33 - x23 * x32;
        var b = x21 * x33 - x23 * x31;
        var c = x21 * x32 - x22 * x31;
        var d = x20 * x33 - x23 * x30;
        var e = x20 * x32 - x22 * x30;
        var f = x20 * x31 - x21 * x30;

        // This is Laplace expansion along the first row with signs alternating +, -, +, -.
        // Example: the identity gives 1 * (1*1 - 0 + 0) = 1.
        return x00 * (x11 * a - x12 * b + x13 * c) -
               x01 * (x10 * a - x12 * d + x13 * e) +
               x02 * (x10 * b - x11 * d + x13 * f) -
               x03 * (x10 * c - x11 * e + x12 * f);
    }

    /// <summary>
    /// These are the four rows as 128-bit vectors, for multiplying a row vector against this
    /// matrix.
    /// </summary>
    private readonly struct Rows(Vector128<float> x, Vector128<float> y, Vector128<float> z, Vector128<float> w)
    {
        public readonly Vector128<float> X = x;
        public readonly Vector128<float> Y = y;
        public readonly Vector128<float> Z = z;
        public readonly Vector128<float> W = w;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public Vector128<float> Transform(Vector128<float> row)
        {
            // Computes row * M as a weighted sum of the rows: row.x*X + row.y*Y + row.z*Z +
            // row.w*W.
            var result = X * row.GetElement(0);
            // MultiplyAddEstimate may fuse the multiply and add or may not, depending on hardware.
            // Results can differ in the last bit between machines, so exact-equality comparisons
            // on its output are not portable.
            result = Vector128.MultiplyAddEstimate(Y, Vector128.Create(row.GetElement(1)), result);
            result = Vector128.MultiplyAddEstimate(Z, Vector128.Create(row.GetElement(2)), result);
            result = Vector128.MultiplyAddEstimate(W, Vector128.Create(row.GetElement(3)), result);
            return result;
        }
    }

    /// <summary>
    /// Adds each element in one matrix with its corresponding element in a second matrix.
    /// </summary>
    /// <param name="a">The first matrix.</param>
    /// <param name="b">The second matrix.</param>
    /// <returns>The matrix that contains the summed values.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4x4 Add(float4x4 a, float4x4 b) => a + b;

    /// <summary>
    /// Multiplies two matrices together.
    /// </summary>
    /// <param name="a">The first matrix.</param>
    /// <param name="b">The second matrix.</param>
    /// <returns>The product matrix.</returns>
    public static float4x4 Multiply(float4x4 a, float4x4 b) => a * b;

    /// <summary>
    /// Multiplies a matrix by a vector.
    /// </summary>
    /// <param name="matrix">The matrix.</param>
    /// <param name="vector">The vector.</param>
    /// <returns>The product vector.</returns>
    public static float4 Multiply(float4x4 matrix, float4 vector)
    {
        float4 result;

        // Each result element is the dot product of a row with the vector, so this is M * v with
        // the vector as a column. Transforming by the transpose gives the row-vector result.
        result.X = float4.Dot(matrix.X, vector);
        result.Y = float4.Dot(matrix.Y, vector);
        result.Z = float4.Dot(matrix.Z, vector);
        result.W = float4.Dot(matrix.W, vector);

        return result;
    }

    /// <summary>
    /// Multiplies a matrix by a scalar value.
    /// </summary>
    /// <param name="a">The matrix.</param>
    /// <param name="b">The scalar to multiply <paramref name="a"/> by.</param>
    /// <returns>The result of the multiplication.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4x4 Multiply(float4x4 a, float b) => a * b;

    /// <summary>
    /// Negates every element in a matrix.
    /// </summary>
    /// <param name="value">The matrix.</param>
    /// <returns>The matrix containing the negated values of the <paramref name="value"/> parameter.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4x4 Negate(float4x4 value) => -value;

    /// <summary>
    /// Subtracts each element in a matrix from its corresponding element in a second matrix.
    /// </summary>
    /// <param name="a">The first matrix.</param>
    /// <param name="b">The second matrix.</param>
    /// <returns>The matrix containing the values that result from subtracting each element in <paramref name="b"/> from its corresponding element in <paramref name="a"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4x4 Subtract(float4x4 a, float4x4 b) => a - b;

    /// <summary>
    /// Multiplies a matrix by a vector.
    /// </summary>
    /// <param name="matrix">The matrix.</param>
    /// <param name="vector">The vector.</param>
    /// <returns>The product vector.</returns>
    /// <remarks>This operator performs a multiplication on <paramref name="matrix"/> and <paramref name="vector"/> using the order (<paramref name="matrix"/> * <paramref name="vector"/>).</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 operator *(float4x4 matrix, float4 vector) => Multiply(matrix, vector);

    /// <summary>
    /// Negates every element in a matrix.
    /// </summary>
    /// <param name="value">The matrix.</param>
    /// <returns>The matrix containing the negated values of the <paramref name="value"/> parameter.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4x4 operator -(float4x4 value)
    {
        float4x4 result;

        // Negating rows flips every element, including W.W, so the negation of a transform is not
        // itself an affine transform.
        result.X = -value.X;
        result.Y = -value.Y;
        result.Z = -value.Z;
        result.W = -value.W;

        return result;
    }

    /// <summary>
    /// Converts a double-precision matrix to a single-precision matrix using the specified element converter.
    /// </summary>
    /// <param name="vector">The matrix to convert.</param>
    /// <param name="elementConverter">The function converting each element.</param>
    /// <returns>The converted matrix.</returns>
    public static float4x4 Pack(in double4x4 vector, Func<double, float> elementConverter)
    {
        // Each element goes through the converter; values outside the float range become whatever
        // the converter returns, and for a plain cast that is ±infinity.
        MatrixPack.Pack<double, double4x4, float, float4x4>(in vector, out var result, elementConverter);
        return result;
    }

    /// <summary>
    /// Converts a span of double-precision matrices to single-precision matrices using the specified element converter.
    /// </summary>
    /// <param name="source">The matrices to convert.</param>
    /// <param name="destination">The span receiving the converted matrices.</param>
    /// <param name="elementConverter">The function converting each element.</param>
    public static void Pack(in ReadOnlySpan<double4x4> source, Span<float4x4> destination, Func<double, float> elementConverter)
    {
        // The span overload hands both spans to MatrixPack, which determines the behaviour when
        // the lengths differ.
        MatrixPack.Pack<double, double4x4, float, float4x4>(source, destination, elementConverter);
    }

    /// <summary>
    /// Converts a double-precision matrix to a single-precision matrix.
    /// </summary>
    /// <param name="vector">The matrix to convert.</param>
    /// <returns>The converted matrix.</returns>
    public static float4x4 Pack(in double4x4 vector) => Pack(in vector, f => (float)f);

    /// <summary>
    /// Converts a span of double-precision matrices to single-precision matrices.
    /// </summary>
    /// <param name="source">The matrices to convert.</param>
    /// <param name="destination">The span receiving the converted matrices.</param>
    public static void Pack(in ReadOnlySpan<double4x4> source, Span<float4x4> destination)
        => Pack(in source, destination, f => (float)f);

    /// <summary>Gets or sets the value at row 1 column 1.</summary>
    [XmlAttribute]
    public float M11 { readonly get => X.X; set => X.X = value; }

    /// <summary>Gets or sets the value at row 1 column 2.</summary>
    [XmlAttribute]
    public float M12 { readonly get => X.Y; set => X.Y = value; }

    /// <summary>Gets or sets the value at row 1 column 3.</summary>
    [XmlAttribute]
    public float M13 { readonly get => X.Z; set => X.Z = value; }

    /// <summary>Gets or sets the value at row 1 column 4.</summary>
    [XmlAttribute]
    public float M14 { readonly get => X.W; set => X.W = value; }

    /// <summary>Gets or sets the value at row 2 column 1.</summary>
    [XmlAttribute]
    public float M21 { readonly get => Y.X; set => Y.X = value; }

    /// <summary>Gets or sets the value at row 2 column 2.</summary>
    [XmlAttribute]
    public float M22 { readonly get => Y.Y; set => Y.Y = value; }

    /// <summary>Gets or sets the value at row 2 column 3.</summary>
    [XmlAttribute]
    public float M23 { readonly get => Y.Z; set => Y.Z = value; }

    /// <summary>Gets or sets the value at row 2 column 4.</summary>
    [XmlAttribute]
    public float M24 { readonly get => Y.W; set => Y.W = value; }

    /// <summary>Gets or sets the value at row 3 column 1.</summary>
    [XmlAttribute]
    public float M31 { readonly get => Z.X; set => Z.X = value; }

    /// <summary>Gets or sets the value at row 3 column 2.</summary>
    [XmlAttribute]
    public float M32 { readonly get => Z.Y; set => Z.Y = value; }

    /// <summary>Gets or sets the value at row 3 column 3.</summary>
    [XmlAttribute]
    public float M33 { readonly get => Z.Z; set => Z.Z = value; }

    /// <summary>Gets or sets the value at row 3 column 4.</summary>
    [XmlAttribute]
    public float M34 { readonly get => Z.W; set => Z.W = value; }

    /// <summary>Gets or sets the value at row 4 column 1.</summary>
    [XmlAttribute]
    public float M41 { readonly get => W.X; set => W.X = value; }

    /// <summary>Gets or sets the value at row 4 column 2.</summary>
    [XmlAttribute]
    public float M42 { readonly get => W.Y; set => W.Y = value; }

    /// <summary>Gets or sets the value at row 4 column 3.</summary>
    [XmlAttribute]
    public float M43 { readonly get => W.Z; set => W.Z = value; }

    /// <summary>Gets or sets the value at row 4 column 4.</summary>
    [XmlAttribute]
    public float M44 { readonly get => W.W; set => W.W = value; }
}

public partial struct float4x4
{
    /// <summary>
    /// Two 256-bit halves with the same size and layout as the matrix: Lo covers rows X and Y, Hi
    /// covers rows Z and W.
    /// </summary>
    private readonly struct Halves(Vector256<float> lo, Vector256<float> hi)
    {
        public readonly Vector256<float> Lo = lo;
        public readonly Vector256<float> Hi = hi;
    }

    /// <summary>
    /// This returns a reinterpreting reference rather than a copy, so the caller reads the matrix's
    /// own memory as two vectors without loading it twice.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static ref readonly Halves GetHalves(in float4x4 value)
        => ref Unsafe.As<float4x4, Halves>(ref Unsafe.AsRef(in value));

    /// <summary>
    /// This is a 3D cross product on the first three lanes. Lane 3 is a.w*b.w - a.w*b.w, which is
    /// zero for finite inputs and NaN if either w is infinite or NaN.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal static Vector128<float> Cross2x2(Vector128<float> a, Vector128<float> b)
    {
        // The pattern (1,2,0,3) gives (a.y, a.z, a.x, a.w) and (2,0,1,3) gives (a.z, a.x, a.y,
        // a.w). Their crossed products give y1*z2 - z1*y2 in lane 0, and so on.
        var aWZXY = Vector128.ShuffleNative(a, Vector128.Create(1, 2, 0, 3));
        var aZXYW = Vector128.ShuffleNative(a, Vector128.Create(2, 0, 1, 3));
        var bWZXY = Vector128.ShuffleNative(b, Vector128.Create(1, 2, 0, 3));
        var bZXYW = Vector128.ShuffleNative(b, Vector128.Create(2, 0, 1, 3));
        return aWZXY * bZXYW - aZXYW * bWZXY;
    }

    /// <summary>
    /// Inverts by cofactor expansion. It returns false and fills every element with NaN when the
    /// determinant's magnitude is below float.Epsilon, the smallest positive subnormal, so only a
    /// determinant that is zero or subnormal counts as singular. Near-singular matrices still
    /// invert, to very large values.
    /// </summary>
    public static bool Invert(in float4x4 matrix, out float4x4 result)
    {
        var m00 = matrix.X.X;
        var m01 = matrix.X.Y;
        var m02 = matrix.X.Z;
        var m03 = matrix.X.W;
        var m10 = matrix.Y.X;
        var m11 = matrix.Y.Y;
        var m12 = matrix.Y.Z;
        var m13 = matrix.Y.W;
        var m20 = matrix.Z.X;
        var m21 = matrix.Z.Y;
        var m22 = matrix.Z.Z;
        var m23 = matrix.Z.W;
        var m30 = matrix.W.X;
        var m31 = matrix.W.Y;
        var m32 = matrix.W.Z;
        var m33 = matrix.W.W;

        // These six 2x2 minors of rows Z and W are the same ones GetDeterminant builds; if either
        // copy changes, the other must match or the determinant and inverse disagree.
        var a = m22 * m33 - m23 * m32;
        var b = m21 * m33 - m23 * m31;
        var c = m21 * m32 - m22 * m31;
        var d = m20 * m33 - m23 * m30;
        var e = m20 * m32 - m22 * m30;
        var f = m20 * m31 - m21 * m30;

        // First-row cofactors with alternating signs already applied; expanding along the first
        // row gives the determinant as m00*x00 + m01*x01 + m02*x02 + m03*x03.
        var x00 = m11 * a - m12 * b + m13 * c;
        var x01 = -(m10 * a - m12 * d + m13 * e);
        var x02 = m10 * b - m11 * d + m13 * f;
        var x03 = -(m10 * c - m11 * e + m12 * f);

        var anorm = m00 * x00 + m01 * x01 + m02 * x02 + m03 * x03;
        // An exact zero determinant and a subnormal one both take this branch, so callers never
        // see an infinity from the division below.
        if (float.Abs(anorm) < float.Epsilon)
        {
            result.X = new float4(float.NaN);
            result.Y = new float4(float.NaN);
            result.Z = new float4(float.NaN);
            result.W = new float4(float.NaN);
            return false;
        }
        // Multiplying by the reciprocal gives 16 multiplies instead of 16 divides; the last bit
        // can differ from dividing each element.
        var norm = 1.0f / anorm;

        // Cofactors go down a column, not across a row, because the inverse is the transposed
        // cofactor matrix divided by the determinant.
        result.X.X = x00 * norm;
        result.Y.X = x01 * norm;
        result.Z.X = x02 * norm;
        result.W.X = x03 * norm;

        result.X.Y = -(m01 * a - m02 * b + m03 * c) * norm;
        result.Y.Y = (m00 * a - m02 * d + m03 * e) * norm;
        result.Z.Y = -(m00 * b - m01 * d + m03 * f) * norm;
        result.W.Y = (m00 * c - m01 * e + m02 * f) * norm;

        // The third output column needs minors of rows Y and W, since it excludes row Z of the
        // source.
        var g = m12 * m33 - m13 * m32;
        var h = m11 * m33 - m13 * m31;
        var i = m11 * m32 - m12 * m31;
        var j = m10 * m33 - m13 * m30;
        var k = m10 * m32 - m12 * m30;
        var l = m10 * m31 - m11 * m30;

        result.X.Z = (m01 * g - m02 * h + m03 * i) * norm;
        result.Y.Z = -(m00 * g - m02 * j + m03 * k) * norm;
        result.Z.Z = (m00 * h - m01 * j + m03 * l) * norm;
        result.W.Z = -(m00 * i - m01 * k + m02 * l) * norm;

        // The fourth output column needs minors of rows Y and Z, since it excludes row W of the
        // source.
        var n = m12 * m23 - m13 * m22;
        var o = m11 * m23 - m13 * m21;
        var p = m11 * m22 - m12 * m21;
        var q = m10 * m23 - m13 * m20;
        var r = m10 * m22 - m12 * m20;
        var s = m10 * m21 - m11 * m20;

        result.X.W = -(m01 * n - m02 * o + m03 * p) * norm;
        result.Y.W = (m00 * n - m02 * q + m03 * r) * norm;
        result.Z.W = -(m00 * o - m01 * q + m03 * s) * norm;
        result.W.W = (m00 * p - m01 * r + m02 * s) * norm;

        return true;
    }
}
