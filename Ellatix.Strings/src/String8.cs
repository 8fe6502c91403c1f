/*
 * Holds a UTF-8 string in a byte array that ends with one extra zero byte. Chars is the array
 * minus that byte, and GetPinnableReference yields a zero-terminated buffer for native code.
 * Public constructors copy their input, while Move can adopt a caller's terminated array as is.
 * Equality, hashing and ordering use only the Chars bytes, compared ordinally.
 */
using CommunityToolkit.HighPerformance;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace Ellatix.Strings;

[DebuggerDisplay("{ToString16()}")]
public class String8 : IString8, IString<byte>, IEquatable<String8>, IComparable, IComparable<String8>, ICloneable
{
    private readonly byte[] _bytes;
    private static readonly byte[] EmptyChars = new byte[1];
    public ReadOnlySpan<byte> Chars => _bytes.AsSpan()[..^1];
    public static readonly String8 Empty = new();

    public String8()
    {
        _bytes = EmptyChars;
    }

    public String8(ReadOnlySpan<char> characters)
    {
        if (characters.IsEmpty)
        {
            _bytes = EmptyChars;
            return;
        }

        // Allocating GetByteCount plus one leaves the last element at its default zero as the
        // terminator; "hé" allocates 4 bytes: 68 C3 A9 00.
        _bytes = new byte[Utf8.GetByteCount(characters) + 1];
        Utf8.GetBytes(characters, _bytes);
    }

    public String8(ReadOnlySpan<byte> bytes)
    {
        if (bytes.IsEmpty)
        {
            _bytes = EmptyChars;
            return;
        }

        _bytes = new byte[bytes.Length + 1];
        bytes.CopyTo(_bytes);
    }

    /// <summary>
    /// Takes ownership of an already terminated array without copying, so later writes by the
    /// caller show through. A zero-length array is swapped for the shared empty one.
    /// </summary>
    private String8(byte[] bytes)
    {
        if (bytes.Length != 0 && bytes[^1] != 0)
        {
            throw new ArgumentException("'bytes' must be null-terminated!", nameof(bytes));
        }

        _bytes = bytes.Length != 0 ? bytes : EmptyChars;
    }

    public int Length => _bytes.Length - 1;
    public bool IsEmpty => Length == 0;

    public String8 Slice(int startIndex) => new(Chars[startIndex..]);
    public String8 Slice(int startIndex, int count) => new(Chars.Slice(startIndex, startIndex + count - startIndex));

    public byte this[int index] => Chars[index];
    public String8 this[Range range] => new(Chars[range]);

    public object Clone() => new String8(AsSpan());

    public static implicit operator ReadOnlySpan<byte>(String8 str) => str.Chars;
    public static implicit operator String8(ReadOnlySpan<byte> str) => new(str);

    public ReadOnlySpan<byte> AsSpan() => Chars;
    public string ToString16() => Utf8.GetString(Chars);


    public bool Equals(String8? other)
    {
        if (ReferenceEquals(this, other))
        {
            return true;
        }

        if (other is null || Length != other.Length)
        {
            return false;
        }

        return Chars.SequenceEqual(other.Chars);
    }

    public override bool Equals([NotNullWhen(true)] object? obj)
    {
        return obj is String8 other && Equals(other);
    }

    /// <summary>
    /// Djb2 over Chars keeps the hash consistent with Equals, which also compares only those bytes.
    /// </summary>
    public override int GetHashCode()
    {
        return Chars.GetDjb2HashCode();
    }

    public int CompareTo(object? obj)
    {
        if (obj is null)
        {
            return 1;
        }

        if (obj is not String8 other)
        {
            throw new ArgumentException("Object must be of type String8.", nameof(obj));
        }

        return CompareTo(other);
    }

    /// <summary>
    /// A null other sorts before every String8; otherwise bytes compare ordinally, so 'B' (0x42)
    /// precedes 'a' (0x61).
    /// </summary>
    public int CompareTo(String8? other)
    {
        if (other is null)
        {
            return 1;
        }

        return Chars.AsBytes().SequenceCompareTo(other.Chars);
    }

    public static bool operator ==(String8? a, String8? b)
    {
        if (ReferenceEquals(a, b))
        {
            return true;
        }

        if (a is null || b is null)
        {
            return false;
        }

        return a.Equals(b);
    }

    public static bool operator !=(String8? a, String8? b)
    {
        return !(a == b);
    }

    /// <summary>
    /// An array that does not end in zero is copied into a new terminated array, so {0x41} becomes
    /// {0x41, 0}. {0x41, 0} is adopted as is, with Length 1.
    /// </summary>
    public static String8 Move(byte[] bytes)
    {
        if (bytes.Length != 0 && bytes[^1] != 0)
        {
            return new(bytes.AsSpan());
        }

        return new(bytes);
    }

    public ref byte GetPinnableReference()
    {
        return ref _bytes[0];
    }
}
