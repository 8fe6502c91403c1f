/*
 * Builds a 32-bit case-insensitive key from text: it lowercases with the invariant culture,
 * encodes to UTF-8 and hashes with CRC-32. Keys compare by the numeric code, so they sort by code
 * and not by text.
 */
using System.IO.Hashing;
using System.Runtime.CompilerServices;
using CommunityToolkit.HighPerformance;
using CommunityToolkit.HighPerformance.Buffers;
using Ellatix.Strings;

namespace ModLibrary;

public readonly record struct KeyHash(uint Code) : IComparable<KeyHash>
{
    public static readonly KeyHash Zero = new KeyHash(0);
    private const int STACK_ALLOC_THRESHOLD = 512;

    public static KeyHash Make(ReadOnlySpan<char> input)
    {
        // Empty input gives Zero without hashing anything.
        if (input.IsEmpty)
            return Zero;

        // The scratch space holds the lowercased UTF-16 copy (2 bytes per char) and then the
        // worst-case UTF-8 output.
        int charsByteCount = 2 * input.Length;
        int maxUtf8ByteCount = Utf8.GetMaxByteCount(input.Length);
        int scratchByteCount = maxUtf8ByteCount + charsByteCount;

        // Scratch data is allocated on the stack, with a fallback to the heap when it does not fit.
        if (scratchByteCount <= STACK_ALLOC_THRESHOLD)
        {
            // Always reserves the full threshold on the stack and passes in only the needed slice.
            Span<byte> scratchBuffer = stackalloc byte[STACK_ALLOC_THRESHOLD];
            return MakeInternal(scratchBuffer[..scratchByteCount], input);
        }

        using var owner = SpanOwner<byte>.Allocate(scratchByteCount);
        var buffer = owner.Span;
        return MakeInternal(buffer[..scratchByteCount], input);
    }

    private static KeyHash MakeInternal(Span<byte> buffer, ReadOnlySpan<char> input)
    {
        int charsByteCount = 2 * input.Length;
        // The first part of the buffer is viewed as chars to hold the lowercased text, and the
        // rest receives the UTF-8 bytes.
        var chars = buffer[..charsByteCount].Cast<byte, char>();
        var utf8Buf = buffer[charsByteCount..];

        input.ToLowerInvariant(chars);

        int utf8BytesWritten = Utf8.GetBytes(chars, utf8Buf);

        // Only the bytes actually written are hashed, not the worst-case length.
        var code = Crc32.HashToUInt32(utf8Buf[..utf8BytesWritten]);
        return new KeyHash(code);
    }

    public int CompareTo(KeyHash other)
    {
        return Code.CompareTo(other.Code);
    }
}
