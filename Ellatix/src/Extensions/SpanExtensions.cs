/*
 * Tests enum spans for a value by reinterpreting them as spans of a same-sized integer, and wraps
 * span copying to report how many elements were written.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using CommunityToolkit.HighPerformance;

namespace Ellatix.Extensions;

public static class SpanExtensions
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool Contains<T>(this Span<T> span, T value)
        where T : unmanaged, Enum
    {
        return ((ReadOnlySpan<T>)span).Contains(value);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe bool Contains<T>(this ReadOnlySpan<T> span, T value)
        where T : unmanaged, Enum
    {
        // Enum values compare by their raw bits here; any size other than 1, 2, 4 or 8 bytes
        // throws.
        return sizeof(T) switch
        {
            1 => span.Cast<T, byte>().Contains(Unsafe.BitCast<T, byte>(value)),
            2 => span.Cast<T, short>().Contains(Unsafe.BitCast<T, short>(value)),
            4 => span.Cast<T, int>().Contains(Unsafe.BitCast<T, int>(value)),
            8 => span.Cast<T, long>().Contains(Unsafe.BitCast<T, long>(value)),
            _ => throw new NotSupportedException($"Enum of size {sizeof(T)} is not supported."),
        };
    }

    public static bool TryCopyTo<T>(this ReadOnlySpan<T> value, Span<T> destination, out int elementsWritten)
    {
        var didCopy = value.TryCopyTo(destination);
        // All or nothing: copying 3 elements into a 2-element destination returns false with 0
        // written.
        elementsWritten = didCopy ? value.Length : 0;
        return didCopy;
    }
}
