/*
 * Counts runes (Unicode scalar values) and extended grapheme clusters in UTF-16 or UTF-8 spans.
 * The generic overloads take the UTF-8 path when TChar is byte and the UTF-16 path otherwise.
 * UTF-8 graphemes are counted after conversion to UTF-16, because StringInfo works on chars.
 */
using System.Buffers;
using System.Globalization;
using System.Numerics;
using System.Text;
using Ellatix.Collections.Experimental;

namespace Ellatix.Strings;

public static class Unicode
{
    public static int GetRuneCount(ReadOnlySpan<char> value)
    {
        int count = 0;
        // EnumerateRunes yields a replacement rune for each ill-formed sequence, so each such
        // sequence still counts once.
        var enumerator = value.EnumerateRunes();
        while (enumerator.MoveNext())
        {
            count++;
        }

        return count;
    }

    public static int GetRuneCount(ReadOnlySpan<byte> value)
    {
        int runeCount = 0;
        while (true)
        {
            //no iterator helper exists for bytes.
            var status = Rune.DecodeFromUtf8(
                value,
                out _,
                out int bytesConsumed
            );

            // NeedMoreData with nothing consumed means the span is empty; with bytes consumed, the
            // span ends in a truncated sequence.
            if (status == OperationStatus.NeedMoreData)
            {
                if (bytesConsumed > 0)
                {
                    runeCount++; // can't decode any more: remaining bytes count as 1 rune.
                }

                return runeCount;
            }

            // InvalidData also consumes at least one byte, so each invalid sequence counts as one
            // rune and the loop still moves forward.
            value = value[bytesConsumed..];
            runeCount++;
        }
    }

    public static int GetRuneCount<TChar>(ReadOnlySpan<TChar> value) where TChar : unmanaged, IBinaryInteger<TChar>
    {
        return typeof(TChar) == typeof(byte)
            ? GetRuneCount(value.AsChar8())
            : GetRuneCount(value.AsChar16());
    }
    
    /// <summary>
    /// Returns the number of extended grapheme clusters in <paramref name="value"/>.
    /// </summary>
    public static int GetGraphemeCount(ReadOnlySpan<char> value)
    {
        int count = 0;
        while (!value.IsEmpty)
        {
            int length = StringInfo.GetNextTextElementLength(value);
            // Only empty input yields 0, so this check guards against a loop that never advances.
            if (length == 0)
            {
                break;
            }

            value = value[length..];
            count++;
        }

        return count;
    }

    public static int GetGraphemeCount(ReadOnlySpan<byte> value)
    {
        // Offers a 256-char stack buffer to the conversion; destination holds the converted chars,
        // and the returned value is disposed after counting.
        using var span = Utf8.GetChars(value, stackalloc char[256], out var destination);
        return GetGraphemeCount((ReadOnlySpan<char>)destination);
    }

    public static int GetGraphemeCount<TChar>(ReadOnlySpan<TChar> value)
        where TChar : unmanaged, IBinaryInteger<TChar>
    {
        return typeof(TChar) == typeof(byte)
            ? GetGraphemeCount(value.AsChar8())
            : GetGraphemeCount(value.AsChar16());
    }
}
