/*
 * Stores fixed-size records of Stride bytes in a byte-level NativeList, turning element counts and
 * indexes into byte sizes and offsets by multiplying by Stride. Typed operations first check that
 * the element type is exactly Stride bytes. Byte inputs must be a whole multiple of Stride, so the
 * used size stays a multiple of it. The FromSpan overloads build a new list and copy their input
 * in through AddRange. Dispose releases the inner list; on finalization the inner list is left to
 * its own finalizer.
 */
using Ellatix.Attributes;
using Ellatix.Pointers;

namespace Ellatix.Collections;

public class NativeStrideList : INativeList
{
    private readonly NativeList _nativeList;

    ~NativeStrideList() => Dispose(false);
    
    /// <summary>
    /// Makes every instance come through a constructor that sets a stride.
    /// </summary>
    private NativeStrideList() => throw new InvalidOperationException(
        "NativeStrideList cannot be default constructed");

    public ByteSize Stride { get; }

    public bool IsEmpty => Count == 0;
    public Ptr Ptr => _nativeList.Ptr;
    ElementCount ISpanLike.Length => Count;

    public ElementCount Count
    {
        // Converts the byte size to elements by Stride. Setting Count scales by Stride, and any
        // growth is zero-filled through the inner Size setter.
        get => _nativeList.Size.ToElementCount(Stride);
        set => _nativeList.Size = value * Stride;
    }

    public ElementCount Capacity
    {
        get => _nativeList.Capacity.ToElementCount(Stride);
        set => _nativeList.Capacity = value * Stride;
    }

    public NativeStrideList(ByteSize stride, ElementCount capacity = default)
    {
        Stride = stride;
        // Starts with no allocation; the capacity request below allocates only when it is nonzero.
        _nativeList = new NativeList(ByteSize.Zero);

        // A zero stride is refused because every count and offset conversion depends on it.
        if ((ulong)stride < 1)
            throw new ArgumentOutOfRangeException(nameof(stride), stride, "stride must be greater than 0");
        
        _nativeList.EnsureCapacity(Stride * capacity);
    }

    public static NativeStrideList FromSpan<TSpanLike>(ByteSize stride, TSpanLike span) where TSpanLike : ISpanLike, allows ref struct
    {
        var nativeStrideList = new NativeStrideList(stride);
        nativeStrideList.AddRange(span.AsSpan<byte>());
        return nativeStrideList;
    }

    /// <summary>
    /// Uses the source's own stride.
    /// </summary>
    public static NativeStrideList FromSpan<TSpanLike>(TSpanLike span) where TSpanLike : ISpanLike, allows ref struct
    {
        return FromSpan(span.Stride, span);
    }

    public static NativeStrideList FromSpan<TValueType>(ByteSize stride, ReadOnlySpan<TValueType> span) where TValueType : unmanaged
    {
        var nativeStrideList = new NativeStrideList(stride);
        nativeStrideList.AddRange(span);
        return nativeStrideList;
    }

    public static NativeStrideList FromSpan<TValueType>(ReadOnlySpan<TValueType> span) where TValueType : unmanaged
    {
        return FromSpan(ByteSize.Of<TValueType>(), span);
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    public bool IsNull() => _nativeList.IsNull();

    public void Clear()
    {
        _nativeList.Clear();
    }

    public void TrimExcess()
    {
        _nativeList.TrimExcess();
    }

    public void EnsureCapacity(ElementCount capacity)
    {
        _nativeList.EnsureCapacity(capacity * Stride);
    }

    /// <inheritdoc />
    public void Free()
    {
        _nativeList.Free();
    }

    public NativeStrideSpan AsNativeSpan() => new(Ptr, Count, Stride);

    public void AddRange(Span<byte> items) => AddRange((ReadOnlySpan<byte>)items);

    public void AddRange(ReadOnlySpan<byte> items)
    {
        var length = ByteSize.Of(items);
        // Example: with stride 12, 36 bytes add three records and 30 bytes throw.
        if ((ulong)length % (ulong)Stride != 0)
            throw new ArgumentException("Items length must be a multiple of stride", nameof(items));

        _nativeList.AddRange(items);
    }

    public void AddRange<T>(T items) where T : ISpanLike, allows ref struct
    {
        if ((ulong)ByteSize.Of(items) % (ulong)Stride != 0)
            throw new ArgumentException("Items length must be a multiple of stride", nameof(items));

        _nativeList.AddRange(items);
    }

    public void Add<T>(T item) where T : unmanaged
    {
        CheckStride<T>();
        _nativeList.Add(item);
    }

    public void AddRange<T>(Span<T> items) where T : unmanaged => AddRange((ReadOnlySpan<T>)items);

    public void AddRange<T>(ReadOnlySpan<T> items) where T : unmanaged
    {
        CheckStride<T>();
        _nativeList.AddRange(items);
    }

    public void Insert<T>(ElementCount index, T item) where T : unmanaged
    {
        CheckStride<T>();
        // The element index becomes a byte offset, so with stride 8, index 3 inserts at byte 24.
        _nativeList.Insert(Stride * index, item);
    }

    public void RemoveAt<T>(ElementCount index) where T : unmanaged
    {
        CheckStride<T>();
        // Removes exactly one record of Stride bytes.
        _nativeList.RemoveAt(Stride * index, Stride);
    }

    private void CheckStride<T>() where T : unmanaged => CheckStride(ByteSize.Of<T>());

    /// <summary>
    /// Example: a stride-8 list rejects Add&lt;int&gt;, since an int is 4 bytes.
    /// </summary>
    private void CheckStride(ByteSize stride)
    {
        if (Stride != stride)
            throw new ArgumentException($"NativeStrideList expected stride: {Stride}, but got: {stride}");
    }

    [return: Fixed]
    public Span<T> AsSpan<T>() where T : unmanaged => _nativeList.AsSpan<T>();

    protected virtual void Dispose(bool isDisposing)
    {
        // Finalization passes false and skips this, because the inner NativeList has its own
        // finalizer.
        if (!isDisposing) return;

        _nativeList.Dispose();
    }
}
