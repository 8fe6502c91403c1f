using System.Numerics;
using System.Runtime;
using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct long3 : IBinaryNumber<long3>
{
    /// <inheritdoc cref="IBinaryNumber{TSelf}.IsPow2" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool IBinaryNumber<long3>.IsPow2(long3 value) => long.IsPow2(value.X) && long.IsPow2(value.Y) && long.IsPow2(value.Z);

    /// <inheritdoc cref="IBinaryNumber{TSelf}.Log2(TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long3 Log2(long3 value) => new(long.Log2(value.X), long.Log2(value.Y), long.Log2(value.Z));

    /// <summary>Computes the result of <c>BitwiseAnd</c>.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long3 operator &(long3 a, long3 b) => new(a.X & b.X, a.Y & b.Y, a.Z & b.Z);

    /// <summary>Computes the result of <c>BitwiseOr</c>.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long3 operator |(long3 a, long3 b) => new(a.X | b.X, a.Y | b.Y, a.Z | b.Z);

    /// <summary>Computes the result of <c>ExclusiveOr</c>.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long3 operator ^(long3 a, long3 b) => new(a.X ^ b.X, a.Y ^ b.Y, a.Z ^ b.Z);

    /// <summary>Computes the ones-complement of <paramref name="value" />.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long3 operator ~(long3 value) => new(~value.X, ~value.Y, ~value.Z);

    /// <inheritdoc cref="IBinaryInteger{TSelf}.IsPow2" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsPow2(long3 value) => new(long.IsPow2(value.X), long.IsPow2(value.Y), long.IsPow2(value.Z));

    /// <inheritdoc cref="IBinaryInteger{TSelf}.PopCount" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long3 PopCount(long3 value) => new(long.PopCount(value.X), long.PopCount(value.Y), long.PopCount(value.Z));

    /// <inheritdoc cref="IBinaryInteger{TSelf}.LeadingZeroCount(TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long3 LeadingZeroCount(long3 value) => new(long.LeadingZeroCount(value.X), long.LeadingZeroCount(value.Y), long.LeadingZeroCount(value.Z));

    /// <inheritdoc cref="IBinaryInteger{TSelf}.TrailingZeroCount(TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long3 TrailingZeroCount(long3 value) => new(long.TrailingZeroCount(value.X), long.TrailingZeroCount(value.Y), long.TrailingZeroCount(value.Z));

    /// <inheritdoc cref="IBinaryInteger{TSelf}.RotateLeft" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long3 RotateLeft(long3 value, int rotateAmount) => new(long.RotateLeft(value.X, rotateAmount), long.RotateLeft(value.Y, rotateAmount), long.RotateLeft(value.Z, rotateAmount));

    /// <inheritdoc cref="IBinaryInteger{TSelf}.RotateRight" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long3 RotateRight(long3 value, int rotateAmount) => new(long.RotateRight(value.X, rotateAmount), long.RotateRight(value.Y, rotateAmount), long.RotateRight(value.Z, rotateAmount));
}
