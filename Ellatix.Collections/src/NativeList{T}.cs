/*
 * Presents a typed list of unmanaged values by delegating to a NativeStrideList whose stride is
 * the size of TValueType, so counts, capacity and indexes are all in elements. Spans, slices and
 * the range indexer view the inner native block directly. They stop being valid once an add grows
 * the list or the list is trimmed or freed. Dispose and the finalizer both release the inner list.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using Ellatix.Attributes;
using Ellatix.Collections.Experimental;
using Ellatix.Pointers;

namespace Ellatix.Collections;

public class NativeList<TValueType> : INativeList<TValueType> where TValueType : unmanaged
{
    private readonly NativeStrideList _nativeList;

    /// <summary>
    /// Finalization calls the public Dispose, which disposes the inner list.
    /// </summary>
    ~NativeList() => Dispose();

    public NativeList(ElementCount capacity = default)
    {
        _nativeList = new NativeStrideList(Stride, capacity);
    }

    public NativeList(ReadOnlySpan<TValueType> nativeList)
    {
        _nativeList = NativeStrideList.FromSpan(Stride, nativeList);
    }

    public void Dispose()
    {
        _nativeList.Dispose();
        GC.SuppressFinalize(this);
    }

    public bool IsNull() => _nativeList.IsNull();

    /// <summary>
    /// The constructors pass this size, so every stride check in the inner list matches TValueType.
    /// </summary>
    public ByteSize Stride => ByteSize.Of<TValueType>();
    public bool IsEmpty => Count == 0;

    public ref TValueType this[Index index]
    {
        get
        {
            // GetOffset turns a from-end Index into a position, so with Count 5, ^1 gives 4; the
            // span indexing then checks bounds.
            var len = Count;
            var i = index.GetOffset((int)len);
            return ref _nativeList.AsSpan<TValueType>()[i];
        }
    }

    public void Add(TValueType item)
    {
        _nativeList.Add(item);
    }

    public void AddRange(Span<TValueType> items)
    {
        _nativeList.AddRange(items);
    }

    public void AddRange(ReadOnlySpan<TValueType> items)
    {
        _nativeList.AddRange(items);
    }

    /// <summary>
    /// Goes through the typed span, so the inner list still checks the stride.
    /// </summary>
    public void AddRange<T>(T items) where T : ISpanLike<TValueType>
    {
        _nativeList.AddRange(items.AsSpan());
    }

    public void Insert(ElementCount index, TValueType item)
    {
        _nativeList.Insert(index, item);
    }

    public void RemoveAt(ElementCount index)
    {
        _nativeList.RemoveAt<TValueType>(index);
    }

    public Ptr<TValueType> Ptr => _nativeList.Ptr.Cast<TValueType>();
    Ptr ISpanLike.Ptr => (Ptr)Ptr;
    ElementCount ISpanLike.Length => Count;

    public ElementCount Count
    {
        get => _nativeList.Count;
        set => _nativeList.Count = value;
    }

    public ElementCount Capacity
    {
        get => _nativeList.Capacity;
        set => _nativeList.Capacity = value;
    }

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
        _nativeList.EnsureCapacity(capacity);
    }

    /// <inheritdoc />
    public void Free()
    {
        _nativeList.Free();
    }

    /// <summary>
    /// Rereads Count on each pass and yields copies of the elements.
    /// </summary>
    public IEnumerator<TValueType> GetEnumerator()
    {
        for (var i = 0; i < (int)Count; i++)
        {
            yield return this[i];
        }
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }

    public Span<TValueType> Slice(ElementCount start, ElementCount length)
        => AsSpan().Slice((int)start, (int)length);

    public Span<TValueType> Slice(ElementCount start)
    {
        var @this = AsSpan();
        var startInt = (int)start;
        return @this.Slice(startInt, @this.Length - startInt);
    }

    [Fixed]
    public Span<TValueType> this[Range range]
    {
        get
        {
            // Example: with 6 elements, 1..^1 gives start 1 and end 5, a span of 4.
            var @this = AsSpan();
            var start = range.Start.GetOffset(@this.Length);
            var end = range.End.GetOffset(@this.Length);
            return @this.Slice(start, end - start);
        }
    }

    /// <inheritdoc />
    [return: Fixed]
    public Span<TValueType> AsSpan() => _nativeList.AsSpan<TValueType>();

    Span<TCastType> ISpanLike.AsSpan<TCastType>() => _nativeList.AsSpan<TCastType>();

    /// <summary>
    /// Carries the element count and stride, so the view can later be regrouped with WithStride.
    /// </summary>
    public NativeStrideSpan AsNativeSpan() => new((Ptr)Ptr, Count, Stride);

    protected virtual void Dispose(bool isDisposing)
    {
        if (!isDisposing) return;

        _nativeList.Dispose();
    }

    /// <summary>
    /// Lets a fixed statement pin the first element. An empty list throws here, because index 0 is
    /// outside an empty span.
    /// </summary>
    public ref TValueType GetPinnableReference()
    {
        return ref this[0];
    }
}
