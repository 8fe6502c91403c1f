/*
 * Represents a plane as a double3 Normal plus a D term, with construction, span views, equality,
 * formatting, dot products and transforms. The span members and the double4 casts all read the
 * struct's memory as four consecutive doubles, Normal first and D last, so they depend on that
 * layout. Dot is the core: DotCoordinate feeds it, and both Transform overloads convert to
 * double4, transform, then convert back.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.Numerics;

public partial struct doublePlane : IPlane<doublePlane, double3, double>, IFormattable
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public doublePlane(double x, double y, double z, double d)
    {
        Normal = new double3(x, y, z);
        D = d;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public doublePlane(double3 normal, double d)
    {
        Normal = normal;
        D = d;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public doublePlane(double4 value)
    {
        Normal = value.XYZ;
        D = value.W;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public Span<double> AsSpan()
    {
        // The view points at this instance's own storage, so writes through the span change the
        // plane itself.
        return MemoryMarshal.CreateSpan(ref Unsafe.As<doublePlane, double>(ref this), length: 4);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly ReadOnlySpan<double> AsReadOnlySpan()
    {
        // Unsafe.AsRef only drops the readonly marker so the cast compiles; the returned span
        // still forbids writes.
        return MemoryMarshal.CreateReadOnlySpan(
            ref Unsafe.As<doublePlane, double>(ref Unsafe.AsRef(in this)),
            length: 4
        );
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public doublePlane(ReadOnlySpan<double> span)
    {
        // Only the first four values are read and any extra elements are ignored; a shorter span
        // is rejected so the read cannot run past its end.
        if (span.Length < 4)
        {
            throw new ArgumentOutOfRangeException(nameof(span), "Length must be at least 4.");
        }

        this = Unsafe.ReadUnaligned<doublePlane>(
            ref Unsafe.As<double, byte>(
                ref MemoryMarshal.GetReference(span)
            )
        );
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static doublePlane IPlane<doublePlane, double3, double>.Create(ReadOnlySpan<double> span)
    {
        // Explicit implementation, so generic code constrained to IPlane can build a plane from a
        // span.
        return new doublePlane(span);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator ==(doublePlane a, doublePlane b) => a.Normal == b.Normal && a.D == b.D;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator !=(doublePlane a, doublePlane b) => !(a == b);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly override bool Equals([NotNullWhen(true)] object? obj)
    {
        return obj is doublePlane other ? this.Equals(other) : false;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool Equals(doublePlane other)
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
    private readonly double4 AsDouble4()
    {
        // BitCast requires both types to have the same size, tying the struct to exactly four
        // doubles.
        return Unsafe.BitCast<doublePlane, double4>(this);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static doublePlane FromDouble4(double4 value)
    {
        return Unsafe.BitCast<double4, doublePlane>(value);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double Dot(doublePlane plane, double4 value)
    {
        return double4.Dot(plane.AsDouble4(), value);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double DotCoordinate(doublePlane plane, double3 value)
    {
        // Appending w = 1 adds D once to the normal dot: plane (0, 1, 0, -5) with point (3, 7, 2)
        // gives 7 - 5 = 2.
        return Dot(plane, new double4(value, 1.0));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double DotNormal(doublePlane plane, double3 value)
    {
        // Ignores D, as for a direction rather than a point.
        return double3.Dot(plane.Normal, value);
    }

    public static doublePlane Transform(doublePlane plane, double4x4 matrix)
    {
        // Planes map by the transpose of the inverse, so points moved by the matrix stay on the
        // moved plane.
        double4x4.Invert(matrix, out var result);

        return FromDouble4(
            double4.Transform(
                plane.AsDouble4(),
                double4x4.Transpose(result)
            )
        );
    }

    public static doublePlane Transform(doublePlane plane, doubleQuat rotation)
    {
        // A pure rotation needs no inversion, since its inverse transpose equals itself.
        return FromDouble4(double4.Transform(plane.AsDouble4(), rotation));
    }
}
