using System;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime.CompilerServices;
using CommunityToolkit.HighPerformance.Buffers;

namespace Ellatix.Enums;

public partial struct BitMask<T> : IEquatable<BitMask<T>>,
    IBitwiseOperators<BitMask<T>, BitMask<T>, BitMask<T>>
    where T : unmanaged, IBinaryInteger<T>, IUnsignedNumber<T>
{
    /// <summary>
    /// This is the bit width of T, e.g. 8 for byte and 64 for ulong; it bounds every bit index and
    /// range.
    /// </summary>
    public static readonly int BitCount = Unsafe.SizeOf<T>() * 8;
    public static readonly BitMask<T> Empty = default;
    public static readonly BitMask<T> Full = FromMask(T.AllBitsSet);

    private T _value;
    public static readonly string[] BitNames = ComputeBitNames();
    private static readonly ConcurrentDictionary<T, string> ToStringCache = new();

    public T Value => _value;

    public static BitMask<T> FromMask(T mask)
    {
        return new BitMask<T>(mask);
    }

    public static BitMask<T> FromBit(byte bitIndex)
    {
        return new BitMask<T>(T.One << bitIndex);
    }

    private BitMask(T mask)
    {
        _value = mask;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="BitMask{T}"/> struct with the specified range of bits.
    /// </summary>
    /// <param name="bitRange">The range of bits (by index) to set in the mask.</param>
    public BitMask(Range bitRange)
    {
        _value = T.Zero;
        this[bitRange] = true;
    }

    /// <summary>
    /// Gets or sets a value indicating whether the bit at the specified index is set in the bit mask.
    /// </summary>
    public bool this[byte bitIndex]
    {
        get => Contains(bitIndex);
        set => Set(bitIndex, value);
    }

    /// <summary>
    /// Gets or sets a value indicating whether the bit at the specified index is set in the bit mask.
    /// </summary>
    public bool this[Index bitIndex]
    {
        // Indices from the end count down from the top bit, e.g. ^1 is bit 31 when T is uint.
        get => Contains((byte)bitIndex.GetOffset(BitCount));
        set => Set((byte)bitIndex.GetOffset(BitCount), value);
    }

    /// <summary>
    /// Gets or sets a value indicating whether the bits within the specified range are set.
    /// </summary>
    public bool this[Range bitRange]
    {
        get => ContainsAll(new BitMask<T>(bitRange));
        set
        {
            // Throws ArgumentOutOfRangeException when the range reaches past BitCount.
            var (offset, length) = bitRange.GetOffsetAndLength(BitCount);
            for (byte i = (byte)offset; i < offset + length; i++)
            {
                this[i] = value;
            }
        }
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool Contains(byte bitIndex) => ContainsAny(FromBit(bitIndex));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public BitMask<T> Add(byte bitIndex) => Add(FromBit(bitIndex));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public BitMask<T> Remove(byte bitIndex) => Remove(FromBit(bitIndex));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public BitMask<T> Set(byte bitIndex, bool enabled) => Set(FromBit(bitIndex), enabled);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public BitMask<T> Set(BitMask<T> other, bool enabled)
    {
        if (!enabled)
        {
            return Remove(other);
        }

        return Add(other);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ContainsAny(BitMask<T> other) => (_value & other._value) != T.Zero;

    /// <summary>
    /// An empty other always gives true.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ContainsAll(BitMask<T> other) => (_value & other._value) == other._value;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public BitMask<T> Add(BitMask<T> other)
    {
        _value |= other._value;
        return this;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public BitMask<T> Remove(BitMask<T> other)
    {
        _value &= ~other._value;
        return this;
    }

    public bool IsEmpty => _value == T.Zero;
    public bool IsFull => _value == T.AllBitsSet;

    /// <summary>
    /// Tries to get the index of the single bit set in the bit mask.
    /// </summary>
    public bool TryGetBitIndex(out byte index)
    {
        return BitOperationsEx.TryGetBitIndex(_value, out index);
    }

    private static string[] ComputeBitNames()
    {
        var names = new string[BitCount];
        for (var i = 0; i < BitCount; i++)
        {
            // Names are the decimal bit indices "0" to BitCount-1, built once so that formatting
            // allocates no per-bit strings.
            names[i] = i.ToString();
        }

        return names;
    }

    public override string ToString()
    {
        // Formatted text is cached per distinct raw value. The cache keeps one string for each
        // value that has been formatted.
        if (ToStringCache.TryGetValue(_value, out var str))
        {
            return str;
        }

        // The empty and full masks return constant text and are not cached.
        if (IsEmpty)
        {
            return "(empty)";
        }

        if (IsFull)
        {
            return "(full)";
        }

        var size = BitCount;
        // A pooled buffer sized for the worst case, with every bit set, holds at most BitCount
        // names and is returned on dispose.
        using var owner = SpanOwner<string>.Allocate(size);

        var names = owner.Span;
        var count = 0;

        for (byte i = 0; i < size; i++)
        {
            if (Contains(i))
            {
                names[count++] = BitNames[i];
            }
        }

        // For example, value 0b1010 gives "(1, 3)". Concurrent callers may both compute it, and
        // the later write stores an equal string.
        ToStringCache[_value] = str = $"({string.Join(", ", names[..count])})";
        return str;
    }

    /// <summary>
    /// Equality and hashing depend only on the raw value.
    /// </summary>
    public bool Equals(BitMask<T> other) => _value.Equals(other._value);
    public override bool Equals(object? obj) => obj is BitMask<T> other && Equals(other);
    public override int GetHashCode() => _value.GetHashCode();

    public static BitMask<T> operator |(BitMask<T> left, BitMask<T> right) => FromMask(left._value | right._value);
    public static BitMask<T> operator &(BitMask<T> left, BitMask<T> right) => FromMask(left._value & right._value);
    public static BitMask<T> operator ^(BitMask<T> left, BitMask<T> right) => FromMask(left._value ^ right._value);
    public static BitMask<T> operator ~(BitMask<T> value) => FromMask(~value._value);

    public static bool operator ==(BitMask<T> left, BitMask<T> right) => left.Equals(right);
    public static bool operator !=(BitMask<T> left, BitMask<T> right) => !left.Equals(right);
}
