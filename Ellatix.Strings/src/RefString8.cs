using Ellatix.Attributes;
using Ellatix.Pointers;
using CommunityToolkit.HighPerformance;
using CommunityToolkit.HighPerformance.Buffers;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

namespace Ellatix.Strings;

public ref partial struct RefString8Array : IDisposable
{
    private readonly SpanOwner<byte> _owner;
    public ElementCount Count;
    public ElementCount Length;
    public ByteSize NumBytes;
    private bool _disposed;

    public RefString8Array(ElementCount length, ByteSize numBytes)
    {
        Count = default;
        // One pooled buffer holds three parts: NumBytes of text with each string followed by a
        // zero, then one int offset per string, then one pointer-sized slot per string. For
        // example, "ab" and "c" on 64-bit need 5 + 8 + 16 = 29 bytes.
        _owner = SpanOwner<byte>.Allocate((int)(numBytes + ByteSize.Of<int>(length) + ByteSize.Of<nint>(length)));
        Length = length;
        NumBytes = numBytes;
        _disposed = false;
    }

    public RefString8Array(ReadOnlySpan<String8> strings) : this((ElementCount)strings.Length, GetTotalByteCount(strings))
    {
        int currentIdx = 0;
        Span<byte> chars = _owner.Span;
        // The offset table starts right after the text region.
        Span<int> startPointers = chars[(int)NumBytes..].Cast<byte, int>();
        for (int i = 0; i < strings.Length; i++)
        {
            // Each offset is the byte position of a string's first character within the buffer.
            startPointers[i] = currentIdx;
            strings[i].CopyTo(chars[currentIdx..]);
            currentIdx += strings[i].Length;
            // This terminator is the byte counted by the +1 in GetTotalByteCount, so the text
            // region fills exactly NumBytes.
            chars[currentIdx++] = 0;
        }
    }

    public RefString8Array(ReadOnlySpan<string> strings) : this((ElementCount)strings.Length, GetTotalByteCount(strings))
    {
        int currentIdx = 0;
        Span<byte> chars = _owner.Span;
        Span<int> startPointers = chars[(int)NumBytes..].Cast<byte, int>();
        for (int i = 0; i < strings.Length; i++)
        {
            startPointers[i] = currentIdx;
            // GetBytes returns the number of bytes written, which matches the count GetByteCount
            // reserved.
            currentIdx += Utf8.GetBytes(strings[i], chars[currentIdx..]);
            chars[currentIdx++] = 0;
        }
    }

    public static ByteSize GetTotalByteCount(ReadOnlySpan<String8> strings)
    {
        int sum = 0;
        foreach (String8 str in strings)
        {
            sum += str.Length + 1;
        }
        return (ByteSize)sum;
    }

    public static ByteSize GetTotalByteCount(ReadOnlySpan<string> strings)
    {
        int sum = 0;
        foreach (string str in strings)
        {
            sum += Utf8.GetByteCount(str) + 1;
        }
        return (ByteSize)sum;
    }

    /// <summary>
    /// Each conversion rents a new buffer from the pool.
    /// </summary>
    public static implicit operator RefString8Array(ReadOnlySpan<String8> strings) => new(strings);
    public static implicit operator RefString8Array(ReadOnlySpan<string> strings) => new(strings);

    public static implicit operator RefString8Array(Span<String8> strings) => new((ReadOnlySpan<String8>)strings);
    public static implicit operator RefString8Array(Span<string> strings) => new((ReadOnlySpan<string>)strings);

    public static implicit operator RefString8Array(String8[] strings) => new((ReadOnlySpan<String8>)strings);
    public static implicit operator RefString8Array(string[] strings) => new((ReadOnlySpan<string>)strings);

    /// <summary>
    /// The start of the whole buffer, for pinning before CommitFixedRegion.
    /// </summary>
    public ref byte GetPinnableReference() => ref _owner.Span.GetPinnableReference();

    /// <summary>
    /// Fills the pointer slots with pinnedBase plus each string's offset and returns the first
    /// slot, a native char** over the strings. pinnedBase must be the pinned GetPinnableReference,
    /// and the table is valid only while that pin holds.
    /// </summary>
    public unsafe byte** CommitFixedRegion(byte* pinnedBase)
    {
        var offsets = _owner.Span[(int)NumBytes..].Cast<byte, int>();
        var slots = (byte**)(pinnedBase + NumBytes + ByteSize.Of<int>(Length));
        for (var i = 0; i < Length; i++)
        {
            slots[i] = pinnedBase + offsets[i];
        }

        return slots;
    }

    /// <summary>
    /// Returns the buffer to the pool. A second call does nothing.
    /// </summary>
    public void Dispose()
    {
        if (_disposed)
            return;

        _disposed = true;
        _owner.Dispose();
    }
}


[DebuggerDisplay("{ToString16()}")]
[NativeMarshalling(typeof(RefString8Marshaller))]
public readonly ref partial struct RefString8 : IString8, IString<byte>
{
    private readonly ref byte _firstChar;
    private readonly int _length;
    /// <summary>
    /// One zero byte that an empty string pins to, so it reaches native code as "" and not as a
    /// null pointer. It must never be written to.
    /// </summary>
    private static readonly byte[] EmptyChars = new byte[1];
    public static RefString8 Empty => (RefString8)ReadOnlySpan<byte>.Empty;

    /// <summary>
    /// A view with no copy. Native callers expect a zero byte right after the view, as u8 literals
    /// and String8 have.
    /// </summary>
    public RefString8(ReadOnlySpan<byte> bytes)
    {
        _firstChar = ref MemoryMarshal.GetReference(bytes);
        _length = bytes.Length;
    }

    /// <summary>
    /// A view over a zero-terminated C string, measured up to its terminator. A null pointer gives
    /// an empty string.
    /// </summary>
    public unsafe RefString8(Ptr<byte> cString)
        : this(MemoryMarshal.CreateReadOnlySpanFromNullTerminated(cString.Pointer))
    {
    }

    public readonly ReadOnlySpan<byte> Chars => MemoryMarshal.CreateReadOnlySpan(ref _firstChar, _length);
    public readonly bool IsEmpty => _length == 0;

    public readonly ref byte GetPinnableReference()
        => ref _length != 0 ? ref _firstChar : ref MemoryMarshal.GetArrayDataReference(EmptyChars);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static implicit operator RefString8([Fixed] Ptr<byte> cString) => new(cString);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static implicit operator RefString8(ReadOnlySpan<byte> bytes) => new(bytes);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static implicit operator RefString8(Span<byte> bytes) => new((ReadOnlySpan<byte>)bytes);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static implicit operator RefString8(byte[] bytes) => new((ReadOnlySpan<byte>)bytes);

    /// <summary>
    /// A view over the String8's own bytes with no copy. The byte after the view is that string's
    /// zero terminator.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static implicit operator RefString8(String8 cString) => new(cString.AsSpan());

    public static implicit operator ReadOnlySpan<byte>(RefString8 str) => str.Chars;

    public readonly int Length => Chars.Length;
    public readonly byte this[int index] => Chars[index];
    public readonly ReadOnlySpan<byte> this[Range range] => Chars[range];
    public readonly ReadOnlySpan<byte> AsSpan() => Chars;
    public readonly string ToString16() => Utf8.GetString(Chars);
}

[CustomMarshaller(typeof(RefString8), MarshalMode.ManagedToUnmanagedIn, typeof(RefString8Marshaller))]
[CustomMarshaller(typeof(RefString8), MarshalMode.UnmanagedToManagedIn, typeof(RefString8Marshaller))]
public static class RefString8Marshaller
{
    unsafe public static byte* ConvertToUnmanaged(RefString8 managed)
    {
        return (byte*)Unsafe.AsPointer(ref managed.GetPinnableReference());
    }

    /// <summary>
    /// Wraps the native pointer without copying, so the view is valid only while that memory is.
    /// </summary>
    unsafe public static RefString8 ConvertToManaged([Fixed] byte* unmanaged)
    {
        return new RefString8((Ptr<byte>)unmanaged);
    }

    /// <summary>
    /// Lets the generated marshalling code pin the first byte for the duration of the native call.
    /// </summary>
    public static ref byte GetPinnableReference(RefString8 managed)
    {
        return ref managed.GetPinnableReference();
    }
}
