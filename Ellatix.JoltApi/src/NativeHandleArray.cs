using System.Runtime.CompilerServices;
using System.Threading;

namespace Ellatix.JoltApi;

/// <summary>
/// Read-only managed wrapper around a Jolt-allocated native array of opaque handles.
/// </summary>
/// <typeparam name="T">The unmanaged native handle element type. It must not contain managed object references.</typeparam>
public sealed class NativeHandleArray<T> : IDisposable, INullable
    where T : unmanaged
{
    private nint _block;
    private readonly nint _data;
    private readonly int _length;
    private readonly int _stride;

    internal unsafe NativeHandleArray(nint block)
    {
        _block = block;
        if (block == 0)
        {
            return;
        }

        NativeArrayBlock* value = (NativeArrayBlock*)block;
        _data = value->Data;
        _length = checked((int)value->Count);
        // The stride is the byte distance between handles, and it can differ from sizeof(T).
        _stride = checked((int)value->Stride);
    }

    /// <summary>
    /// Returns true if this object is a "null" object.
    /// </summary>
    public bool IsNull() => _block == 0;

    /// <summary>
    /// The number of handles exposed by this view.
    /// </summary>
    public int Length => _block != 0 ? _length : 0;

    /// <summary>
    /// Returns the borrowed handle at the specified index.
    /// </summary>
    public T this[int index] => AsSpan()[index];

    /// <summary>
    /// Creates a borrowed accessor over the native data.
    /// </summary>
    public NativeHandleSpan<T> AsSpan()
    {
        return _block != 0 ? new(_data, _length, _stride) : default;
    }

    /// <summary>
    /// Gets a borrowed enumerator over the native handles.
    /// </summary>
    public NativeHandleSpan<T>.Enumerator GetEnumerator() => AsSpan().GetEnumerator();

    public void Dispose()
    {
        nint native = Interlocked.Exchange(ref _block, 0);
        if (native != 0) Jolt.PInvoke.NativeArrayDestroy(native);
    }
}

public readonly ref struct NativeHandleSpan<T>
    where T : unmanaged
{
    private readonly nint _data;
    private readonly int _count;
    private readonly int _stride;

    internal NativeHandleSpan(NativeStridedView view)
    {
        _data = view.Data;
        // A null data pointer always gives zero elements, whatever Count says.
        _count = view.Data == 0 ? 0 : checked((int)view.Count);
        _stride = checked((int)view.Stride);
    }
    internal NativeHandleSpan(nint data, int count, int stride)
    {
        _data = data;
        _count = data == 0 ? 0 : count;
        _stride = stride;
    }

    /// <summary>
    /// The number of exposed handles.
    /// </summary>
    public int Count => _count;

    /// <summary>
    /// Gets a value indicating whether this borrowed backing contains no handles.
    /// </summary>
    public bool IsEmpty => _count == 0;

    /// <summary>
    /// Returns the borrowed native elements at the specified index.
    /// </summary>
    public T this[int index]
    {
        get
        {
            // The uint casts reject negative indexes and indexes past the end in a single
            // comparison.
            if ((uint)index >= (uint)_count)
            {
                throw new ArgumentOutOfRangeException(nameof(index), index, $"Expected an index below {_count}.");
            }

            // The handle is the element address itself, reinterpreted as T: with a stride of 8,
            // index 3 gives _data + 24. T must therefore be pointer-sized.
            return Unsafe.BitCast<nint, T>(_data + (nint)index * _stride);
        }
    }

    /// <summary>
    /// Gets a borrowed enumerator over the native handles.
    /// </summary>
    public Enumerator GetEnumerator() => new(this);

    public ref struct Enumerator
    {
        private readonly NativeHandleSpan<T> _view;
        private int _index;

        internal Enumerator(NativeHandleSpan<T> view)
        {
            _view = view;
            // Starts at -1 so the first MoveNext moves to index 0.
            _index = -1;
        }

        public readonly T Current => _view[_index];

        public bool MoveNext() => ++_index < _view.Count;
    }
}
