using System.Threading;
using Ellatix.Attributes;

namespace Ellatix.JoltApi;

/// <summary>
/// Read-only managed wrapper around a Jolt-allocated native array.
/// </summary>
/// <remarks>
/// Dispose this wrapper to release the Jolt allocation. The exposed span is borrowed and must not be read
/// after the wrapper has been disposed.
/// </remarks>
/// <typeparam name="T">The native element type. It must be unmanaged and must not contain managed object references.</typeparam>
public sealed class NativeArray<T> : IDisposable, INullable
    where T : unmanaged
{
    private nint _block;
    /// <summary>
    /// Cached at construction; valid only while _block is nonzero.
    /// </summary>
    private readonly unsafe T* _data;
    private readonly int _length;

    internal unsafe NativeArray(nint block)
    {
        _block = block;
        if (block == 0) return;

        NativeArrayBlock* value = (NativeArrayBlock*)block;
        _data = (T*)value->Data;
        // checked throws OverflowException when Count exceeds int.MaxValue, rather than truncating
        // it.
        _length = checked((int)value->Count);
    }

    /// <summary>
    /// Returns true if this object is a "null" object.
    /// </summary>
    public bool IsNull() => _block == 0;

    /// <summary>
    /// The number of elements exposed by <see cref="AsSpan"/>.
    /// </summary>
    public int Length => _block != 0 ? _length : 0;

    /// <summary>
    /// Creates a borrowed span over the native data.
    /// </summary>
    [return: Fixed]
    public unsafe ReadOnlySpan<T> AsSpan()
    {
        // Returns an empty span after Dispose, so stale _data is never exposed through a fresh
        // call.
        return _block != 0 ? new(_data, _length) : default;
    }

    public void Dispose()
    {
        // Exchange makes sure NativeArrayDestroy runs at most once.
        nint native = Interlocked.Exchange(ref _block, 0);
        if (native != 0) Jolt.PInvoke.NativeArrayDestroy(native);
    }
}
