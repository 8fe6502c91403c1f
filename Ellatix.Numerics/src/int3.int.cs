using System.Numerics;
using System.Runtime;
using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct int3 : IBinaryNumber<int3>
{
    /// <inheritdoc cref="IBinaryNumber{TSelf}.IsPow2" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool IBinaryNumber<int3>.IsPow2(int3 value) => int.IsPow2(value.X) && int.IsPow2(value.Y) && int.IsPow2(value.Z);

    /// <inheritdoc cref="IBinaryNumber{TSelf}.Log2(TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int3 Log2(int3 value) => new(int.Log2(value.X), int.Log2(value.Y), int.Log2(value.Z));

    /// <summary>Computes the result of <c>BitwiseAnd</c>.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int3 operator &(int3 a, int3 b) => new(a.X & b.X, a.Y & b.Y, a.Z & b.Z);

    /// <summary>Computes the result of <c>BitwiseOr</c>.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int3 operator |(int3 a, int3 b) => new(a.X | b.X, a.Y | b.Y, a.Z | b.Z);

    /// <summary>Computes the result of <c>ExclusiveOr</c>.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int3 operator ^(int3 a, int3 b) => new(a.X ^ b.X, a.Y ^ b.Y, a.Z ^ b.Z);

    /// <summary>Computes the ones-complement of <paramref name="value" />.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int3 operator ~(int3 value) => new(~value.X, ~value.Y, ~value.Z);

    /// <inheritdoc cref="IBinaryInteger{TSelf}.IsPow2" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsPow2(int3 value) => new(int.IsPow2(value.X), int.IsPow2(value.Y), int.IsPow2(value.Z));

    /// <inheritdoc cref="IBinaryInteger{TSelf}.PopCount" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int3 PopCount(int3 value) => new(int.PopCount(value.X), int.PopCount(value.Y), int.PopCount(value.Z));

    /// <inheritdoc cref="IBinaryInteger{TSelf}.LeadingZeroCount(TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int3 LeadingZeroCount(int3 value) => new(int.LeadingZeroCount(value.X), int.LeadingZeroCount(value.Y), int.LeadingZeroCount(value.Z));

    /// <inheritdoc cref="IBinaryInteger{TSelf}.TrailingZeroCount(TSelf)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int3 TrailingZeroCount(int3 value) => new(int.TrailingZeroCount(value.X), int.TrailingZeroCount(value.Y), int.TrailingZeroCount(value.Z));

    /// <inheritdoc cref="IBinaryInteger{TSelf}.RotateLeft" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int3 RotateLeft(int3 value, int rotateAmount) => new(int.RotateLeft(value.X, rotateAmount), int.RotateLeft(value.Y, rotateAmount), int.RotateLeft(value.Z, rotateAmount));

    /// <inheritdoc cref="IBinaryInteger{TSelf}.RotateRight" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int3 RotateRight(int3 value, int rotateAmount) => new(int.RotateRight(value.X, rotateAmount), int.RotateRight(value.Y, rotateAmount), int.RotateRight(value.Z, rotateAmount));
}
