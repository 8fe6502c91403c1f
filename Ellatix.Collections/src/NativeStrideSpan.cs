/*
 * Describes a run of records in memory it does not own: a pointer, an element count and a stride
 * in bytes. Slicing and the indexers move the pointer by start times stride without copying.
 * WithStride regroups the same bytes under another stride. The view must not be used after the
 * memory it points to is freed or moved.
 */
using Ellatix.Attributes;
using Ellatix.Pointers;
using Ellatix.Pointers.Extensions;

namespace Ellatix.Collections;

public readonly ref struct NativeStrideSpan(Ptr inData, ElementCount inLength, ByteSize inStride) : ISpanLike, INullable
{
    private readonly Ptr _data = inData;
    private readonly ElementCount _length = inLength;
    private readonly ByteSize _stride = inStride;

    public Ptr Ptr => _data;

    public ElementCount Length => _length;

    public ByteSize Stride => _stride;

    public bool IsEmpty => _length == 0;

    public ByteSize ByteSize => _length * _stride;

    public NativeStrideSpan Slice(int start, int length) =>
        new(Ptr.Offset(start * _stride), (ElementCount)length, Stride);

    /// <summary>
    /// Only a zero stride is rejected. Example: three 8-byte records are 24 bytes, so
    /// WithStride(12) views them as two records.
    /// </summary>
    public NativeStrideSpan WithStride(ByteSize stride)
    {
        if ((ulong)stride <= 0)
            throw new ArgumentOutOfRangeException(nameof(stride));
        
        var byteSize = ByteSize;
        return new NativeStrideSpan(Ptr, byteSize.ToElementCount(stride), stride);
    }

    public bool IsNull() => Ptr.IsNull();

    public static unsafe NativeStrideSpan FromSpan<T>([Fixed] ReadOnlySpan<T> span) where T : unmanaged =>
        new((Ptr)span.AsPointer(), (ElementCount)span.Length, ByteSize.Of<T>());
    
    public static unsafe NativeStrideSpan FromSpan<T>([Fixed] Span<T> span) where T : unmanaged =>
        new((Ptr)span.AsPointer(), (ElementCount)span.Length, ByteSize.Of<T>());

    public NativeStrideSpan this[int start, int end] => Slice(start, end - start);

    [return: Fixed]
    public unsafe Span<T> AsSpan<T>() where T : unmanaged
    {
        // A byte view spans Length times Stride bytes for any stride. Any other T must be exactly
        // one stride wide, so a stride of 12 refuses int.
        if (typeof(T) == typeof(byte))
        {
            return new Span<T>((void*)Ptr.Cast<T>(), (int)ElementCount.Of((ulong)(Length * Stride)));
        }

        var tStride = ByteSize.Of<T>();
        if (tStride != Stride)
            throw new InvalidOperationException("Stride must be equal to the size of the type, or type must be byte.");
        return new Span<T>((void*)Ptr.Cast<T>(), (int)Length);
    }

    public NativeStrideSpan this[Range start]
    {
        get
        {
            // Example: with Length 10, 2..^3 gives begin 2 and a slice of 5 records.
            var begin = start.Start.GetOffset((int)Length);
            return Slice(begin, start.End.GetOffset((int)Length) - begin);
        }
    }
}
