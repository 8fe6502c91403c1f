/*
 * Represents a single-precision plane as a float3 Normal plus a D term, with construction, span
 * views, equality, formatting, dot products and transforms. The span members and the float4 casts
 * read the struct's memory as four consecutive floats, Normal first and D last, so they depend on
 * that layout. Dot is the core: DotCoordinate feeds it, and both Transform overloads convert to
 * float4, transform, then convert back.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.Numerics;

public partial struct floatPlane : IPlane<floatPlane, float3, float>, IFormattable
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public floatPlane(float x, float y, float z, float d)
    {
        Normal = new float3(x, y, z);
        D = d;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public floatPlane(float3 normal, float d)
    {
        Normal = normal;
        D = d;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public floatPlane(float4 value)
    {
        Normal = value.XYZ;
        D = value.W;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public Span<float> AsSpan()
    {
        // The view points at this instance's own storage, so writing through the span changes the
        // plane.
        return MemoryMarshal.CreateSpan(ref Unsafe.As<floatPlane, float>(ref this), length: 4);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly ReadOnlySpan<float> AsReadOnlySpan()
    {
        // Unsafe.AsRef only removes the readonly marker for the cast; the returned span still
        // allows no writes.
        return MemoryMarshal.CreateReadOnlySpan(
            ref Unsafe.As<floatPlane, float>(ref Unsafe.AsRef(in this)),
            length: 4
        );
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public floatPlane(ReadOnlySpan<float> span)
    {
        // Extra elements beyond four are ignored, and a shorter span is rejected before the read
        // could pass its end.
        if (span.Length < 4)
        {
            throw new ArgumentOutOfRangeException(nameof(span), "Length must be at least 4.");
        }

        // ReadUnaligned copies the bytes without assuming the span start is aligned for the
        // struct.
        this = Unsafe.ReadUnaligned<floatPlane>(
            ref Unsafe.As<float, byte>(
                ref MemoryMarshal.GetReference(span)
            )
        );
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static floatPlane IPlane<floatPlane, float3, float>.Create(ReadOnlySpan<float> span)
    {
        // Explicit implementation, letting generic code constrained to IPlane build a plane from a
        // span.
        return new floatPlane(span);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator ==(floatPlane a, floatPlane b) => a.Normal == b.Normal && a.D == b.D;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator !=(floatPlane a, floatPlane b) => !(a == b);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly override bool Equals([NotNullWhen(true)] object? obj)
    {
        return obj is floatPlane other ? this.Equals(other) : false;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool Equals(floatPlane other)
    {
        return Normal.Equals(other.Normal) && D.Equals(other.D);
    }

    public readonly override int GetHashCode()
    {
        return HashCode.Combine(Normal, D);
    }

    public readonly override string ToString()
    {
        return $"{{ Normal:{Normal} D:{D} }}";
    }

    public readonly string ToString(string format, IFormatProvider formatProvider)
    {
        return $"{{ Normal:{Normal.ToString(format, formatProvider)} D:{D.ToString(format, formatProvider)} }}";
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private readonly float4 AsFloat4()
    {
        // BitCast needs equal sizes, so the struct must stay exactly four floats.
        return Unsafe.BitCast<floatPlane, float4>(this);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static floatPlane FromFloat4(float4 value)
    {
        return Unsafe.BitCast<float4, floatPlane>(value);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float Dot(floatPlane plane, float4 value)
    {
        return float4.Dot(plane.AsFloat4(), value);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float DotCoordinate(floatPlane plane, float3 value)
    {
        // With w = 1 the dot adds D once: plane (0, 1, 0, -5) and point (3, 7, 2) give 7 - 5 = 2.
        return Dot(plane, new float4(value, 1.0f));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float DotNormal(floatPlane plane, float3 value)
    {
        // Leaves out D, as for a direction rather than a point.
        return float3.Dot(plane.Normal, value);
    }

    public static floatPlane Transform(floatPlane plane, float4x4 matrix)
    {
        // The inverse transpose keeps points moved by the matrix on the moved plane.
        float4x4.Invert(matrix, out float4x4 result);

        return FromFloat4(
            float4.Transform(
                plane.AsFloat4(),
                float4x4.Transpose(result)
            )
        );
    }

    public static floatPlane Transform(floatPlane plane, floatQuat rotation)
    {
        // A pure rotation is its own inverse transpose, so no inversion step is needed.
        return FromFloat4(float4.Transform(plane.AsFloat4(), rotation));
    }
}
