/*
 * Extends any IString8, ref structs included, with ordinal comparison and search over its Chars
 * bytes. Each method delegates to span routines. The ranged overloads slice Chars first and add
 * the slice start back, so results are indices into the whole string. Searches return -1 when
 * nothing is found. Out-of-range start or count values in them surface as the exceptions that span
 * slicing throws. Comparisons rank empty strings before non-empty ones.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.Strings;

public static class String8Extensions
{
    public static int Compare<TString8>(this TString8 strA, ReadOnlySpan<byte> strB)
        where TString8 : IString8, allows ref struct
    {
        // The empty strA check comes first; two empty strings compare as equal.
        if (strA.IsEmpty)
        {
            return strB.IsEmpty ? 0 : -1;
        }

        if (strB.IsEmpty)
        {
            return 1;
        }

        // Non-empty strings compare byte by byte, and a shorter prefix ranks first; test only the
        // sign, since the magnitude comes from SequenceCompareTo.
        return Helpers.CompareOrdinalHelper(strA.Chars, strB);
    }

    /// <summary>
    /// Empty inputs are settled before any argument check. Two empty strings, or a zero length,
    /// give 0; otherwise the non-empty side is greater, even when the indices or length are
    /// invalid.
    /// </summary>
    public static int Compare<TString8>(this TString8 strA, int indexA, ReadOnlySpan<byte> strB, int indexB, int length)
        where TString8 : IString8, allows ref struct
    {
        if (strA.IsEmpty | strB.IsEmpty)
        {
            if (strA.IsEmpty == strB.IsEmpty || length == 0)
                return 0;

            if (!strA.IsEmpty)
                return 1;

            return -1;
        }

        ArgumentOutOfRangeException.ThrowIfNegative(length);

        if (indexA < 0 || indexB < 0)
        {
            string paramName = indexA < 0 ? "indexA" : "indexB";
            throw new ArgumentOutOfRangeException(paramName, "Index cannot be negative.");
        }

        // Each side is clipped to what remains after its index: for "hello" with indexA 3 and
        // length 10, lengthA is 2. An index past the end makes it negative, and the method throws.
        int lengthA = Math.Min(length, strA.Length - indexA);
        int lengthB = Math.Min(length, strB.Length - indexB);

        if (lengthA < 0 || lengthB < 0)
        {
            string paramName = lengthA < 0 ? "indexA" : "indexB";
            throw new ArgumentOutOfRangeException(paramName, "Index and length must refer to a location within the string.");
        }

        // A zero length returns 0 only after the indices have been validated.
        if (length == 0)
            return 0;

        return Helpers.CompareOrdinalHelper(strA.Chars, indexA, lengthA, strB, indexB, lengthB);
    }

    public static bool EndsWith<TString8>(this TString8 str, ReadOnlySpan<byte> value)
        where TString8 : IString8, allows ref struct
    {
        // A longer value makes the difference negative, and the uint cast turns it into a huge
        // number that fails the test; with lengths 3 and 5, -2 becomes 4294967294. An empty value
        // gives a difference of Length and matches.
        int lengthDifference = str.Length - value.Length;

        if ((uint)lengthDifference <= (uint)str.Length)
        {
            return str.Chars[lengthDifference..].SequenceEqual(value);
        }

        return false;
    }

    public static bool EndsWith<TString8>(this TString8 str, byte value)
        where TString8 : IString8, allows ref struct
    {
        // For an empty string this is -1, which as uint exceeds any length, so the method returns
        // false without indexing.
        int lengthDifference = str.Length - 1;

        if ((uint)lengthDifference < (uint)str.Length)
        {
            return str[lengthDifference].Equals(value);
        }

        return false;
    }

    public static bool StartsWith<TString8>(this TString8 str, ReadOnlySpan<byte> value)
        where TString8 : IString8, allows ref struct
    {
        if (value.IsEmpty)
        {
            return true;
        }

        if (value.Length > str.Length)
        {
            return false;
        }

        return str.Chars[..value.Length].SequenceEqual(value);
    }

    public static bool StartsWith<TString8>(this TString8 str, byte value)
        where TString8 : IString8, allows ref struct
    {
        if (str.Length == 0)
        {
            return false;
        }

        return str[0].Equals(value);
    }

    public static bool Contains<TString8>(this TString8 str, ReadOnlySpan<byte> value)
        where TString8 : IString8, allows ref struct
    {
        return str.IndexOf(value) >= 0;
    }

    public static bool Contains<TString8>(this TString8 str, byte value)
        where TString8 : IString8, allows ref struct
    {
        return str.Chars.Contains(value);
    }

    public static int IndexOf<TString8>(this TString8 str, byte value)
        where TString8 : IString8, allows ref struct
    {
        return str.Chars.IndexOf(value);
    }

    public static int IndexOf<TString8>(this TString8 str, byte value, int startIndex)
        where TString8 : IString8, allows ref struct
    {
        // Searches from startIndex to the end. For "abcab", 'b' and startIndex 2, the slice "cab"
        // finds offset 2, which is returned as 4.
        return str.IndexOf(value, startIndex, str.Length - startIndex);
    }

    public static int IndexOf<TString8>(this TString8 str, byte value, int startIndex, int count)
        where TString8 : IString8, allows ref struct
    {
        // Slice throws when startIndex or count reaches outside the string. A found offset is
        // relative to the slice and is shifted back by startIndex.
        int offset = str.Chars.Slice(startIndex, count).IndexOf(value);

        if (offset >= 0)
        {
            return offset + startIndex;
        }

        return offset;
    }

    public static int IndexOfAny<TString8>(this TString8 str, ReadOnlySpan<byte> anyOf)
        where TString8 : IString8, allows ref struct
    {
        return str.Chars.IndexOfAny(anyOf);
    }

    public static int IndexOfAny<TString8>(this TString8 str, ReadOnlySpan<byte> anyOf, int startIndex)
        where TString8 : IString8, allows ref struct
    {
        return str.IndexOfAny(anyOf, startIndex, str.Length - startIndex);
    }

    public static int IndexOfAny<TString8>(this TString8 str, ReadOnlySpan<byte> anyOf, int startIndex, int count)
        where TString8 : IString8, allows ref struct
    {
        int offset = str.Chars.Slice(startIndex, count).IndexOfAny(anyOf);

        if (offset >= 0)
        {
            return offset + startIndex;
        }

        return offset;
    }

    public static int IndexOf<TString8>(this TString8 str, ReadOnlySpan<byte> value)
        where TString8 : IString8, allows ref struct
    {
        return str.Chars.IndexOf(value);
    }

    public static int IndexOf<TString8>(this TString8 str, ReadOnlySpan<byte> value, int startIndex)
        where TString8 : IString8, allows ref struct
    {
        int offset = str.Chars[startIndex..].IndexOf(value);

        if (offset >= 0)
        {
            return offset + startIndex;
        }

        return offset;
    }

    public static int IndexOf<TString8>(this TString8 str, ReadOnlySpan<byte> value, int startIndex, int count)
        where TString8 : IString8, allows ref struct
    {
        // A match counts only if all of value lies inside the slice, so a match that starts inside
        // but runs past startIndex + count is not found.
        int offset = str.Chars.Slice(startIndex, count).IndexOf(value);

        if (offset >= 0)
        {
            return offset + startIndex;
        }

        return offset;
    }

    public static int LastIndexOf<TString8>(this TString8 str, byte value)
        where TString8 : IString8, allows ref struct
    {
        return str.Chars.LastIndexOf(value);
    }

    public static int LastIndexOf<TString8>(this TString8 str, byte value, int startIndex)
        where TString8 : IString8, allows ref struct
    {
        // Passing startIndex + 1 as the count makes the region run back to index 0.
        return str.LastIndexOf(value, startIndex, startIndex + 1);
    }

    public static int LastIndexOf<TString8>(this TString8 str, byte value, int startIndex, int count)
        where TString8 : IString8, allows ref struct
    {
        // The region ends at startIndex and runs count bytes backwards: startIndex 4 with count 3
        // covers indices 2 to 4, and offsets are shifted by regionStart.
        int regionStart = startIndex - count + 1;
        int offset = str.Chars.Slice(regionStart, count).LastIndexOf(value);

        if (offset >= 0)
        {
            return offset + regionStart;
        }

        return offset;
    }

    public static int LastIndexOfAny<TString8>(this TString8 str, ReadOnlySpan<byte> anyOf)
        where TString8 : IString8, allows ref struct
    {
        return str.Chars.LastIndexOfAny(anyOf);
    }

    public static int LastIndexOfAny<TString8>(this TString8 str, ReadOnlySpan<byte> anyOf, int startIndex)
        where TString8 : IString8, allows ref struct
    {
        return str.LastIndexOfAny(anyOf, startIndex, startIndex + 1);
    }

    public static int LastIndexOfAny<TString8>(this TString8 str, ReadOnlySpan<byte> anyOf, int startIndex, int count)
        where TString8 : IString8, allows ref struct
    {
        int regionStart = startIndex - count + 1;
        int offset = str.Chars.Slice(regionStart, count).LastIndexOfAny(anyOf);

        if (offset >= 0)
        {
            return offset + regionStart;
        }

        return offset;
    }

    public static int LastIndexOf<TString8>(this TString8 str, ReadOnlySpan<byte> value)
        where TString8 : IString8, allows ref struct
    {
        // Starting at the last index with a count of Length searches the whole string; for an
        // empty string this is a zero-length slice at 0.
        return str.LastIndexOf(value, str.Length - 1, str.Length);
    }

    public static int LastIndexOf<TString8>(this TString8 str, ReadOnlySpan<byte> value, int startIndex)
        where TString8 : IString8, allows ref struct
    {
        return str.LastIndexOf(value, startIndex, startIndex + 1);
    }

    public static int LastIndexOf<TString8>(this TString8 str, ReadOnlySpan<byte> value, int startIndex, int count)
        where TString8 : IString8, allows ref struct
    {
        // The region is [startIndex - count + 1, startIndex], and all of value must fit inside it
        // to be found.
        int regionStart = startIndex - count + 1;
        int offset = str.Chars.Slice(regionStart, count).LastIndexOf(value);

        if (offset >= 0)
        {
            return offset + regionStart;
        }

        return offset;
    }

    private static class Helpers
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static int CompareOrdinalHelper(ReadOnlySpan<byte> strA, int indexA, int countA, ReadOnlySpan<byte> strB, int indexB, int countB)
        {
            // Both sides are sliced to their clipped lengths before comparing, so when one range
            // is a prefix of the other, the shorter range ranks first.
            return strA.Slice(indexA, countA).SequenceCompareTo(strB.Slice(indexB, countB));
        }

        public static int CompareOrdinalHelper(ReadOnlySpan<byte> strA, ReadOnlySpan<byte> strB)
        {
            return strA.SequenceCompareTo(strB);
        }
    }
}
