using System.Numerics;
using System.Runtime.CompilerServices;

namespace Ellatix.Enums;

/// <summary>
/// Bit helpers missing from BitOperations. TryGetBitIndex is true only when exactly one bit is set;
/// the index is then the position of that bit, e.g. 0b1000 gives 3.
/// </summary>
public static class BitOperationsEx
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool TryGetBitIndex(byte value, out byte index) => TryGetBitIndex((ulong)value, out index);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool TryGetBitIndex(ushort value, out byte index) => TryGetBitIndex((ulong)value, out index);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool TryGetBitIndex(uint value, out byte index) => TryGetBitIndex((ulong)value, out index);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool TryGetBitIndex(ulong value, out byte index)
    {
        index = (byte)BitOperations.TrailingZeroCount(value);
        return BitOperations.IsPow2(value);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool TryGetBitIndex<T>(T value, out byte index) where T : IBinaryInteger<T>
    {
        index = byte.CreateTruncating(T.TrailingZeroCount(value));
        return T.IsPow2(value);
    }
}
