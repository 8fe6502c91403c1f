/*
 * Keeps a growable byte buffer in unmanaged memory obtained through Mem, tracking the used and
 * allocated lengths in bytes. Add, AddRange and Insert call GrowInternal when the new size passes
 * capacity. GrowInternal sets Capacity, whose setter reallocates, copies the used bytes and frees
 * the old block. After any growth, TrimExcess or Free, Ptr and earlier spans from AsSpan therefore
 * point at released memory. The block is released by Dispose, Free or the finalizer.
 */
using System.Runtime.CompilerServices;
using Ellatix.Attributes;
using Ellatix.Memory;
using Ellatix.Pointers;
using Ellatix.Pointers.Extensions;
using CommunityToolkit.HighPerformance;

namespace Ellatix.Collections;

public sealed unsafe partial class NativeList : INativeList
{
    private const int DEFAULT_CAPACITY = 4;

    public Ptr Ptr { get; private set; }

    ~NativeList() => Free();

    private ByteSize _byteCapacity;
    private ByteSize _byteSize;
    /// <summary>
    /// Through INativeList one element is one byte, so counts equal byte sizes.
    /// </summary>
    ElementCount ISpanLike.Length => ElementCount.Of((ulong)Size);
    ElementCount INativeList.Count { get => ElementCount.Of((ulong)_byteSize.Bytes); set => Size = ByteSize.Of((int)value); }
    ElementCount INativeList.Capacity { get => ElementCount.Of((ulong)_byteCapacity.Bytes); set => Capacity = ByteSize.Of((int)value); }

    public ByteSize Size
    {
        get => new(_byteSize.Bytes);
        set
        {
            if (value == Size)
                return;

            // Growing the size past capacity reallocates first, and the bytes between the old and
            // new size are then zero-filled. Setting Size to 8 on a 5-byte list appends three zero
            // bytes. Shrinking only lowers the count and keeps the memory.
            if ((ulong)value > (ulong)Capacity)
                GrowInternal(value);
            if ((ulong)value > (ulong)Size)
                Mem.Fill(Ptr.Offset(Size), value - Size, 0);

            _byteSize = value;
        }
    }

    public ByteSize Capacity
    {
        get => _byteCapacity;
        set
        {
            if (_byteCapacity == value)
                return;

            if ((ulong)value < (ulong)Size)
                throw new ArgumentOutOfRangeException(nameof(value), "Capacity must be greater than or equal to Count.");

            // _Reallocate copies _byteSize bytes into the new block, so the check above keeps that
            // copy inside it.
            _byteCapacity = value;
            _Reallocate(_byteCapacity);
        }
    }

    private void _Reallocate(ByteSize byteSize)
    {
        // A zero capacity frees the block and resets both sizes instead of allocating zero bytes.
        if ((ulong)byteSize == 0)
        {
            Free();
            _byteCapacity = ByteSize.Zero;
            _byteSize = ByteSize.Zero;
            return;
        }

        // The new block is allocated before the old one is freed so the used bytes can be copied
        // across. Only _byteSize bytes are copied, not the whole old capacity.
        var oldPtr = (void*)Ptr;
        Ptr = Mem.Alloc(byteSize);

        if (oldPtr != null)
        {
            Mem.Copy((Ptr)oldPtr, Ptr, _byteSize);
            Mem.Free((Ptr)oldPtr);
        }

        _byteCapacity = byteSize;
    }

    internal void GrowInternal(ByteSize bytes)
    {
        // Doubles the capacity, starting from DEFAULT_CAPACITY bytes when it is zero, caps it at
        // Array.MaxLength, and never goes below the request. Example: capacity 10 and request 25
        // gives 20, which is raised to 25; capacity 0 and request 3 gives 4.
        var writeCapacity = 2 * _byteCapacity;
        if ((ulong)writeCapacity == 0)
            writeCapacity = ByteSize.Of(DEFAULT_CAPACITY);

        if ((uint)writeCapacity > Array.MaxLength)
        {
            writeCapacity = ByteSize.Of(Array.MaxLength);
        }

        if ((ulong)writeCapacity < (ulong)bytes)
        {
            writeCapacity = bytes;
        }

        Capacity = writeCapacity;
    }

    /// <summary>
    /// Reallocates to exactly the used size; with nothing used, this frees the block.
    /// </summary>
    public void TrimExcess()
    {
        if (_byteSize != _byteCapacity)
        {
            _Reallocate(_byteSize);
        }
    }

    void INativeList.EnsureCapacity(ElementCount capacity)
    {
        EnsureCapacity(ByteSize.Of((int)capacity));
    }

    /// <summary>
    /// The default zero capacity makes the Capacity setter return early, so nothing is allocated
    /// until the first write.
    /// </summary>
    public NativeList(ByteSize initialCapacity = default)
    {
        Capacity = initialCapacity;
    }

    /// <summary>
    /// An empty span leaves Ptr unset and both sizes zero.
    /// </summary>
    public NativeList(ReadOnlySpan<byte> initialData)
    {
        if (initialData.Length > 0)
        {
            _byteCapacity = ByteSize.Of(initialData.Length);
            _byteSize = ByteSize.Of(initialData.Length);
            Ptr = (Ptr)Mem.AllocAndCopy(initialData).AsPointer();
        }
    }

    ByteSize ISpanLike.Stride => ByteSize.Zero;

    public bool IsEmpty => (ulong)Size == 0;

    /// <inheritdoc />
    [return: Fixed]
    public Span<T> AsSpan<T>() where T : unmanaged => Ptr.AsSpan<byte>(ElementCount.Of((ulong)Size)).Cast<byte, T>();

    /// <summary>
    /// The getter checks bounds itself before reading; the setter relies on the bounds check of the
    /// span from AsSpan.
    /// </summary>
    public byte this[int index]
    {
        get
        {
            if (index < 0 || index >= (int)Size.Bytes)
                throw new IndexOutOfRangeException();

            return Ptr.Offset(ByteSize.Of(index)).Cast<byte>().Value;
        }
        set => AsSpan<byte>()[index] = value;
    }

    public void AddRange<T>(ReadOnlySpan<T> items) where T : unmanaged
    {
        // Capacity is checked before copying, and the destination is read from Ptr after growth,
        // since growth replaces the block.
        var listNewByteSize = ByteSize.Of(items);
        var newSize = Size + listNewByteSize;

        if ((ulong)Capacity < (ulong)newSize)
            GrowInternal(newSize);

        Mem.Copy(items, Ptr.Offset(Size).AsSpan<T>((ElementCount)items.Length));
        _byteSize += listNewByteSize;
    }

    /// <summary>
    /// Copies the raw bytes of any span-like source, whatever its stride.
    /// </summary>
    public void AddRange<T>(T items) where T : ISpanLike, allows ref struct
    {
        var listNewByteSize = ByteSize.Of(items);
        var newSize = Size + listNewByteSize;

        if ((ulong)Capacity < (ulong)newSize)
            GrowInternal(newSize);

        Mem.Copy(items.AsSpan<byte>(), Ptr.Offset(Size).AsSpan<byte>(ElementCount.Of((ulong)listNewByteSize)));
        _byteSize += listNewByteSize;
    }

    public void Add(byte item)
    {
        Add<byte>(item);
    }

    /// <summary>
    /// Appends the bytes of item at the end, growing like AddRange. The write is unaligned, since
    /// the end of a byte list has no alignment.
    /// </summary>
    public void Add<T>(T item) where T : unmanaged
    {
        var itemSize = ByteSize.Of<T>();
        var newSize = Size + itemSize;

        if ((ulong)Capacity < (ulong)newSize)
            GrowInternal(newSize);

        Unsafe.WriteUnaligned(Ptr.Offset(Size).Pointer, item);
        _byteSize = newSize;
    }

    /// <summary>
    /// Writes the bytes of item at byteOffset and shifts the tail right to make room. An offset
    /// equal to Size appends. Example: size 6, inserting 4 bytes at 2 moves bytes 2..5 up to 6.
    /// </summary>
    public void Insert<T>(ByteSize byteOffset, T item) where T : unmanaged
    {
        if ((ulong)byteOffset > (ulong)Size)
            throw new IndexOutOfRangeException();

        var itemSize = ByteSize.Of<T>();
        var newSize = Size + itemSize;

        if ((ulong)Capacity < (ulong)newSize)
            GrowInternal(newSize);

        // Only a non-empty tail is shifted. An offset equal to Size skips the move and just writes
        // at the end.
        if ((ulong)byteOffset < (ulong)Size)
        {
            Mem.Copy(Ptr.Offset(byteOffset), Ptr.Offset(byteOffset + itemSize), Size - byteOffset);
        }

        Unsafe.WriteUnaligned(Ptr.Offset(byteOffset).Pointer, item);
        _byteSize = newSize;
    }

    public void RemoveAt(ByteSize index)
    {
        RemoveAt(index, ByteSize.One);
    }

    /// <summary>
    /// Shifts the bytes after the removed run left over it. Example: at size 10, removing 3 bytes
    /// at 2 copies the 5 bytes at 5..9 down to 2 and leaves size 7. When the run ends at Size, no
    /// bytes move.
    /// </summary>
    public void RemoveAt(ByteSize index, ByteSize numBytes)
    {
        if ((ulong)index >= (ulong)Size)
            throw new IndexOutOfRangeException();

        if ((ulong)index < (ulong)(Size - numBytes))
        {
            Mem.Copy(Ptr.Offset(index + numBytes), Ptr.Offset(index), Size - index - numBytes);
        }

        _byteSize -= numBytes;
    }

    /// <summary>
    /// Keeps the allocated block for reuse; only the used size is reset.
    /// </summary>
    public void Clear()
    {
        _byteSize = ByteSize.Zero;
    }

    /// <summary>
    /// Goes through GrowInternal, so doubling can leave more capacity than was asked for.
    /// </summary>
    public void EnsureCapacity(ByteSize capacity)
    {
        if ((ulong)_byteCapacity < (ulong)capacity)
            GrowInternal(capacity);
    }

    /// <summary>
    /// Once the block is released here, the finalizer has nothing left to do and is suppressed.
    /// </summary>
    public void Dispose()
    {
        Free();
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Also runs from the finalizer, and from _Reallocate when capacity drops to zero.
    /// </summary>
    public void Free()
    {
        Mem.Free(Ptr);
        Ptr = default;
        _byteCapacity = ByteSize.Zero;
        _byteSize = ByteSize.Zero;
    }

    public bool IsNull() => Ptr.IsNull();
}
