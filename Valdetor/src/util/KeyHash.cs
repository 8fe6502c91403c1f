/*
 * Hashes text case-insensitively into a 32-bit key: the input is lowercased with invariant rules,
 * encoded as UTF-8, and the bytes are hashed with CRC-32, so "Key" and "KEY" give the same code.
 * Scratch space comes from the stack when it fits in 512 bytes, otherwise from a pooled buffer.
 * Keys sort by their raw code.
 */
using System;
using System.IO.Hashing;
using System.Text;
using CommunityToolkit.HighPerformance;
using CommunityToolkit.HighPerformance.Buffers;
using Ellatix.Strings;

namespace valdetor.util;

public readonly record struct KeyHash(uint Code) : IComparable<KeyHash> {
    private const int STACK_ALLOC_THRESHOLD = 512;
    public static readonly KeyHash Zero = new(0);

    public static KeyHash Make(ReadOnlySpan<char> input) {
        if (input.IsEmpty) return Zero;

        var charCount = input.Length;
        var byteCount = charCount * 2;
        var utf8MaxSize = Utf8.GetMaxByteCount(charCount);
        // The first charCount*2 bytes hold the lowercased UTF-16 chars and the rest holds the
        // UTF-8 output, e.g. 10 chars take 20 bytes plus the UTF-8 maximum for 10 chars.
        var bufferSize = utf8MaxSize + byteCount;

        if (bufferSize <= STACK_ALLOC_THRESHOLD) {
            Span<byte> stackBuffer = stackalloc byte[STACK_ALLOC_THRESHOLD];
            return MakeInternal(stackBuffer[..bufferSize], input);
        } else {
            using SpanOwner<byte> owner = SpanOwner<byte>.Allocate(bufferSize);
            var span = owner.Span;
            return MakeInternal(span[..bufferSize], input);
        }
    }

    private static KeyHash MakeInternal(Span<byte> buffer, ReadOnlySpan<char> input) {
        var byteCount = input.Length * 2;
        // Reinterprets the front of the byte buffer as chars, so no separate char array is needed.
        var charSpan = buffer[..byteCount].Cast<byte, char>();
        var utf8Span = buffer[byteCount..];
        input.ToLowerInvariant(charSpan);
        var written = Utf8.GetBytes(charSpan, utf8Span);
        // Only the bytes actually written are hashed, not the worst-case tail.
        return new KeyHash(Crc32.HashToUInt32(utf8Span[..written]));
    }

    public int CompareTo(KeyHash other) => Code.CompareTo(other.Code);
}
