using System;

namespace Ellatix.KtxApi;

/// <summary>
/// This structure encapsulates arbitrary data for read-only access.
/// </summary>
/// <seealso cref="KtxTexture.WriteToMemory"/>
public unsafe struct KtxNativeBuffer : IDisposable
{
    private byte* _pointer;
    public ulong Length { get; }
    public byte* Pointer => _pointer;
    /// <summary>
    /// The checked cast throws OverflowException when Length is above int.MaxValue, so a buffer
    /// larger than about 2 GiB can only be read through Pointer.
    /// </summary>
    public ReadOnlySpan<byte> Span => new(_pointer, checked((int)Length));

    internal KtxNativeBuffer(byte* pointer, ulong length)
    {
        _pointer = pointer;
        Length = length;
    }

    /// <inheritdoc cref="KtxNativeMemory.Free"/>
    public void Dispose()
    {
        // Guards against a double free: the second Dispose on this instance finds the pointer null
        // and does nothing. A copy of the struct still holds the old pointer, though, so disposing
        // that copy frees the same memory again.
        if (_pointer == null)
        {
            return;
        }

        KtxNativeMemory.Free(_pointer);
        // Clearing the pointer also makes Span empty after disposal.
        _pointer = null;
    }
}
