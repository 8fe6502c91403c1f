using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Pointers;
using Ellatix.Pointers.Extensions;

namespace Ellatix.Memory;

/// <summary>
/// Native memory helpers over NativeMemory. Allocations are unmanaged and must be given back with
/// Free. Copies allow the source and destination to overlap, like memmove.
/// </summary>
public static unsafe class Mem
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Ptr Alloc(ByteSize size)
        => NativeMemory.Alloc(size.Bytes);

    /// <summary>
    /// One zero-filled T.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static T* AllocZeroed<T>()
        where T : unmanaged
        => (T*)NativeMemory.AllocZeroed((nuint)sizeof(T));

    /// <summary>
    /// A native copy of source; the span covers the new block, which the caller frees through
    /// its address.
    /// </summary>
    public static Span<T> AllocAndCopy<T>(ReadOnlySpan<T> source)
        where T : unmanaged
    {
        var pointer = (T*)NativeMemory.Alloc((nuint)source.Length * (nuint)sizeof(T));
        var span = new Span<T>(pointer, source.Length);
        source.CopyTo(span);
        return span;
    }

    /// <summary>
    /// Null is allowed and ignored.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void Free(Ptr pointer)
        => NativeMemory.Free(pointer.Pointer);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void Copy(Ptr source, Ptr destination, ByteSize size)
        => NativeMemory.Copy(source.Pointer, destination.Pointer, size.Bytes);

    /// <summary>
    /// Copies count elements of T.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void Copy<T>(Ptr<T> source, Ptr<T> destination, ElementCount count)
        where T : unmanaged
        => NativeMemory.Copy(source.Pointer, destination.Pointer, (nuint)count * (nuint)sizeof(T));

    /// <summary>
    /// Throws ArgumentException when destination is shorter than source.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void Copy<T>(ReadOnlySpan<T> source, Span<T> destination)
        => source.CopyTo(destination);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void Fill(Ptr destination, ByteSize size, byte value)
        => NativeMemory.Fill(destination.Pointer, size.Bytes, value);

    /// <summary>
    /// Zeroes count elements of T.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void Clear<T>(Ptr<T> destination, ElementCount count)
        where T : unmanaged
        => NativeMemory.Clear(destination.Pointer, (nuint)count * (nuint)sizeof(T));
}
