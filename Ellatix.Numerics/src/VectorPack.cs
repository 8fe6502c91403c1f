using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.Numerics;

/// <summary>
/// Converts one component tuple into another of the same component count, lane by lane. Both
/// types are read as spans of their components, so they must be blittable with no padding.
/// </summary>
internal static class VectorPack
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void Pack<TFromC, TFrom, TToC, TTo>(in TFrom source, out TTo destination, Func<TFromC, TToC> elementConverter)
        where TFromC : unmanaged where TFrom : unmanaged where TToC : unmanaged where TTo : unmanaged
    {
        var from = MemoryMarshal.Cast<TFrom, TFromC>(new ReadOnlySpan<TFrom>(in source));
        destination = default;
        var to = MemoryMarshal.Cast<TTo, TToC>(new Span<TTo>(ref destination));
        for (int i = 0; i < to.Length; i++)
            to[i] = elementConverter(from[i]);
    }

    /// <summary>
    /// Converts every element of source into destination; destination must be at least as long.
    /// </summary>
    public static void Pack<TFromC, TFrom, TToC, TTo>(in ReadOnlySpan<TFrom> source, Span<TTo> destination, Func<TFromC, TToC> elementConverter)
        where TFromC : unmanaged where TFrom : unmanaged where TToC : unmanaged where TTo : unmanaged
    {
        if (destination.Length < source.Length)
            throw new ArgumentException($"Length must be at least {source.Length}.", nameof(destination));
        var from = MemoryMarshal.Cast<TFrom, TFromC>(source);
        var to = MemoryMarshal.Cast<TTo, TToC>(destination[..source.Length]);
        for (int i = 0; i < to.Length; i++)
            to[i] = elementConverter(from[i]);
    }
}

/// <summary>
/// The same lane-by-lane conversion for matrices, whose rows are read as one span of elements.
/// </summary>
internal static class MatrixPack
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void Pack<TFromC, TFrom, TToC, TTo>(in TFrom source, out TTo destination, Func<TFromC, TToC> elementConverter)
        where TFromC : unmanaged where TFrom : unmanaged where TToC : unmanaged where TTo : unmanaged
        => VectorPack.Pack(in source, out destination, elementConverter);

    public static void Pack<TFromC, TFrom, TToC, TTo>(in ReadOnlySpan<TFrom> source, Span<TTo> destination, Func<TFromC, TToC> elementConverter)
        where TFromC : unmanaged where TFrom : unmanaged where TToC : unmanaged where TTo : unmanaged
        => VectorPack.Pack(in source, destination, elementConverter);
}

/// <summary>
/// The same lane-by-lane conversion for quaternions.
/// </summary>
internal static class QuaternionPack
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void Pack<TFromC, TFrom, TToC, TTo>(in TFrom source, out TTo destination, Func<TFromC, TToC> elementConverter)
        where TFromC : unmanaged where TFrom : unmanaged where TToC : unmanaged where TTo : unmanaged
        => VectorPack.Pack(in source, out destination, elementConverter);

    public static void Pack<TFromC, TFrom, TToC, TTo>(in ReadOnlySpan<TFrom> source, Span<TTo> destination, Func<TFromC, TToC> elementConverter)
        where TFromC : unmanaged where TFrom : unmanaged where TToC : unmanaged where TTo : unmanaged
        => VectorPack.Pack(in source, destination, elementConverter);
}
