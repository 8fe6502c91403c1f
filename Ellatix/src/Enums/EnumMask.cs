/*
 * A set of enum members stored in one value of the enum type itself, where member value i occupies
 * bit i, as ComputeBitNames and ToString assume. The static constructor sizes the set from the
 * enum's width and rejects enums that cannot map this way. Members go through
 * EnumOperators.ShiftLeft on the way in, while FromMask and the bitwise operators work on raw
 * bits. BitNames and a per-type ToString cache are shared by all masks of the same T.
 */
using System.Collections.Concurrent;
using System.Numerics;
using System.Runtime.CompilerServices;
using CommunityToolkit.HighPerformance.Buffers;

namespace Ellatix.Enums;

public struct EnumMask<T> : IEquatable<EnumMask<T>>, IBitwiseOperators<EnumMask<T>, EnumMask<T>, EnumMask<T>>
        where T : unmanaged, Enum
{
        /// <summary>
        /// Any exception thrown here surfaces as a TypeInitializationException on every later use
        /// of EnumMask&lt;T&gt; for that T.
        /// </summary>
        [SkipLocalsInit]
        static EnumMask()
        {
                // For example, a byte-backed enum gives 8 bits, so it can hold members 0 to 7.
                BitCount = Unsafe.SizeOf<T>() * 8;
                Empty = default;
                // Full has every bit set, including bits that no defined member uses.
                Full = FromMask(~default(T));

                // A [Flags] enum already stores bit patterns, so shifting its values once more
                // would not give one bit per member.
                if (Enum<T>.IsBitMask)
                {
                        throw new NotSupportedException($"{typeof(T)} is already a [Flags] enum!");
                }

                // A negative member value would have no bit position to map to.
                if (Enum<T>.MinValue < default(T))
                {
                        throw new NotSupportedException($"{typeof(T)}: unsupported enum member range, value {Enum<T>.MinValue} ({Enum<T>.MinValue:d}) is negative, only positive values are supported.");
                }

                // The largest member must be below BitCount; for a byte enum, a member with value
                // 8 is rejected.
                if (Enum<T>.MaxValue >= Enum<T>.CreateTruncating(BitCount))
                {
                        throw new NotSupportedException($"{typeof(T)}: unsupported enum member range, value {Enum<T>.MaxValue} ({Enum<T>.MaxValue:d}) is bigger than the underlying size ({BitCount}).");
                }

                // KnownFlags has one bit set for each defined member.
                KnownFlags = new(Enum<T>.Values);
                BitNames = ComputeBitNames();
        }

        public static readonly int BitCount;

        public static readonly EnumMask<T> Empty;
        public static readonly EnumMask<T> Full;
        public static readonly EnumMask<T> KnownFlags;

        // The actual value
        private T _value;

        /// <summary>
        /// Indexed by bit position, with one entry per bit.
        /// </summary>
        public static readonly string[] BitNames;

        /// <summary>
        /// Shared by every mask of this T and never cleared, so it grows by one entry per distinct
        /// value formatted.
        /// </summary>
        private static readonly ConcurrentDictionary<T, string> ToStringCache = new();

        /// <summary>
        /// Takes the bits as they are, without shifting; compare FromFlag, which converts a member
        /// to its bit.
        /// </summary>
        public static EnumMask<T> FromMask(T mask) => new() { _value = mask };
        public static EnumMask<T> FromFlag(T flag) => new(flag);

        // Constructor
        public EnumMask(T flag)
        {
                // The member value becomes a bit position.
                _value = EnumOperators.ShiftLeft(flag);
        }

        public EnumMask(params ReadOnlySpan<T> flags)
        {
                // An empty span leaves the mask empty.
                _value = default;

                foreach (var flag in flags)
                {
                        _value = _value | EnumOperators.ShiftLeft(flag);
                }
        }

        /// <summary>
        /// Converts a member, not raw bits, so assigning a member value of 3 sets only bit 3.
        /// </summary>
        public static implicit operator EnumMask<T>(T flag) => new(flag);

        /// <summary>
        /// Setting true adds the member and setting false removes it.
        /// </summary>
        public bool this[T flag]
        {
                get => Contains(flag);
                set => Set(flag, value);
        }

        /// <summary>
        /// Reads true only when all bits of mask are set.
        /// </summary>
        public bool this[EnumMask<T> mask]
        {
                get => ContainsAll(mask);
                set => Set(mask, value);
        }

        /// <summary>
        /// The operators work on the raw bits and do no further shifting.
        /// </summary>
        public static EnumMask<T> operator |(EnumMask<T> a, EnumMask<T> b) => FromMask(a._value | b._value);
        public static EnumMask<T> operator &(EnumMask<T> a, EnumMask<T> b) => FromMask(a._value & b._value);
        public static EnumMask<T> operator ^(EnumMask<T> a, EnumMask<T> b) => FromMask(a._value ^ b._value);
        public static EnumMask<T> operator ~(EnumMask<T> a) => FromMask(~a._value);

        [SkipLocalsInit]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public bool Contains(T flag) => _value.ContainsAny(EnumOperators.ShiftLeft(flag));

        /// <summary>
        /// Changes this mask and returns a copy of the result; when called on a readonly field the
        /// change lands on a defensive copy, so only the returned value holds it.
        /// </summary>
        [SkipLocalsInit]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public EnumMask<T> Add(T flag)
        {
                _value.Add(EnumOperators.ShiftLeft(flag));
                return this;
        }

        [SkipLocalsInit]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public EnumMask<T> Remove(T flag)
        {
                _value.Remove(EnumOperators.ShiftLeft(flag));
                return this;
        }

        /// <summary>
        /// Chooses Add or Remove by enabled and, like them, returns the updated copy.
        /// </summary>
        [SkipLocalsInit]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public EnumMask<T> Set(T flag, bool enabled) => enabled ? Add(flag) : Remove(flag);

        // Mask-based checks
        [SkipLocalsInit]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public bool ContainsAll(EnumMask<T> mask) => _value.ContainsAll(mask._value);

        [SkipLocalsInit]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public bool ContainsAny(EnumMask<T> mask) => _value.ContainsAny(mask._value);

        [SkipLocalsInit]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public EnumMask<T> Add(EnumMask<T> mask)
        {
                _value.Add(mask._value);
                return this;
        }

        [SkipLocalsInit]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public EnumMask<T> Remove(EnumMask<T> mask)
        {
                _value.Remove(mask._value);
                return this;
        }

        [SkipLocalsInit]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public EnumMask<T> Set(EnumMask<T> mask, bool enabled) => enabled ? Add(mask) : Remove(mask);

        /// <summary>
        /// An empty mask holds no members.
        /// </summary>
        public bool IsEmpty => _value == default;
        /// <summary>
        /// Full means every bit is set, defined members or not.
        /// </summary>
        public bool IsFull => _value == ~default(T);
        public bool IsPow2 => _value.IsPow2;
        /// <summary>
        /// Gets the member whose bit is set, when exactly one bit should be; the returned bool
        /// tells whether that worked.
        /// </summary>
        public bool TryGetSingleFlag(out T flag)
        {
                var valid = EnumOperators.TryGetBitIndex(_value, out var bitIndex);
                // Flag is assigned even when valid is false, so callers should check the return
                // value before using it.
                flag = Enum<T>.CreateTruncating(bitIndex);
                return valid;
        }

        public EnumMask<T> Inversed => FromMask(~_value);

        /// <summary>
        /// Builds the bit-to-name table once from the enum's defined members.
        /// </summary>
        private static string[] ComputeBitNames()
        {
                var names = new string[BitCount];

                foreach (var (value, name) in Enum<T>.Pairs)
                {
                        // A member's value is its bit index; when aliases share a value, the pair
                        // read last sets the name.
                        names[EnumOperators.ToIntTruncating(value)] = name;
                }

                for (var i = 0; i < BitCount; i++)
                {
                        ref var name = ref names[i];
                        // A bit with no defined member is named by its index, for example "5".
                        name ??= i.ToString();
                }

                return names;
        }

        /// <summary>
        /// Lists the names of all set bits, in rising bit order and separated by commas.
        /// </summary>
        public override string ToString()
        {
                // The cache is checked first, so a value that was formatted before is not rebuilt.
                if (ToStringCache.TryGetValue(_value, out var stringValue))
                {
                        return stringValue;
                }

                // Empty and full return fixed text and are never cached.
                if (IsEmpty)
                {
                        return "(empty)";
                }

                if (IsFull)
                {
                        return "(full)";
                }

                // Pooled buffer sized for the worst case, which is every bit set.
                using var spanOwner = SpanOwner<string>.Allocate(BitCount);
                var spanIndex = 0;
                for (var i = 0; i < BitCount; i++)
                {
                        // Tests bit i by treating i as a member value; for example, with bits 0
                        // and 2 set and members A = 0 and C = 2, the result is "A, C".
                        if (Contains(Enum<T>.CreateTruncating(i)))
                        {
                                var span = spanOwner.Span;
                                span[spanIndex++] = BitNames[i];
                        }
                }

                // Stores the result for later calls with the same bits.
                ToStringCache[_value] = stringValue = string.Join(", ", spanOwner.Span[..spanIndex]);
                return stringValue;
        }

        // IEquatable implementation
        public bool Equals(EnumMask<T> other) => _value == other._value;

        /// <summary>
        /// Equality and hashing use only the raw bits.
        /// </summary>
        public override bool Equals(object? obj) => obj is EnumMask<T> other && Equals(other);
        public override int GetHashCode() => _value.GetHashCode();

        public static bool operator ==(EnumMask<T> left, EnumMask<T> right) => left._value == right._value;
        public static bool operator !=(EnumMask<T> left, EnumMask<T> right) => left._value != right._value;
}
