/*
 * Generic bit-level arithmetic and comparison for enums, done by reinterpreting the enum value as
 * an integer of the same width with Unsafe.BitCast and never boxing it. Equality and the bitwise
 * operators only need the width, because equal bits mean equal values whatever the sign. Ordering
 * operators branch on the underlying type instead, because signed and unsigned values order
 * differently. Each method supports widths of 1, 2, 4 and 8 bytes and throws NotSupportedException
 * for anything else. EnumExtensions and EnumUtf8Extensions build on these operators.
 */
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Text.Unicode;
using System.Runtime.CompilerServices;

using CommunityToolkit.HighPerformance;

namespace Ellatix.Enums;

/// <summary>
/// The class is unsafe only so that sizeof(T) can be taken on the generic type parameter. sizeof(T)
/// is fixed for each T, so only one branch of each chain ever applies to a given enum.
/// </summary>
public static unsafe class EnumOperators
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool op_Equality<T>(T a, T b) where T : unmanaged, Enum
    {
        // Comparing as unsigned is enough here: an sbyte enum holding -1 and one holding 0xFF have
        // identical bits and compare equal either way.
        if (sizeof(T) == 1) return Unsafe.BitCast<T, byte>(a) == Unsafe.BitCast<T, byte>(b);
        else if (sizeof(T) == 2) return Unsafe.BitCast<T, ushort>(a) == Unsafe.BitCast<T, ushort>(b);
        else if (sizeof(T) == 4) return Unsafe.BitCast<T, uint>(a) == Unsafe.BitCast<T, uint>(b);
        else if (sizeof(T) == 8) return Unsafe.BitCast<T, ulong>(a) == Unsafe.BitCast<T, ulong>(b);
        else throw new NotSupportedException($"unsupported type {typeof(T)} of size {sizeof(T)}");
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool op_Inequality<T>(T a, T b) where T : unmanaged, Enum
    {
        // Negation of op_Equality, using the same width-only dispatch.
        if (sizeof(T) == 1) return Unsafe.BitCast<T, byte>(a) != Unsafe.BitCast<T, byte>(b);
        else if (sizeof(T) == 2) return Unsafe.BitCast<T, ushort>(a) != Unsafe.BitCast<T, ushort>(b);
        else if (sizeof(T) == 4) return Unsafe.BitCast<T, uint>(a) != Unsafe.BitCast<T, uint>(b);
        else if (sizeof(T) == 8) return Unsafe.BitCast<T, ulong>(a) != Unsafe.BitCast<T, ulong>(b);
        else throw new NotSupportedException($"unsupported type {typeof(T)} of size {sizeof(T)}");
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool op_LessThan<T>(T a, T b) where T : unmanaged, Enum
    {
        // The branches are chosen by signedness. For an sbyte enum, -1 and 1 compare as -1 < 1 and
        // give true. Read as byte, the -1 would become 255 and the result would be false.
        if (typeof(T).GetEnumUnderlyingType() == typeof(byte)) return Unsafe.BitCast<T, byte>(a) < Unsafe.BitCast<T, byte>(b);
        else if (typeof(T).GetEnumUnderlyingType() == typeof(ushort)) return Unsafe.BitCast<T, ushort>(a) < Unsafe.BitCast<T, ushort>(b);
        else if (typeof(T).GetEnumUnderlyingType() == typeof(uint)) return Unsafe.BitCast<T, uint>(a) < Unsafe.BitCast<T, uint>(b);
        else if (typeof(T).GetEnumUnderlyingType() == typeof(ulong)) return Unsafe.BitCast<T, ulong>(a) < Unsafe.BitCast<T, ulong>(b);

        else if (typeof(T).GetEnumUnderlyingType() == typeof(sbyte)) return Unsafe.BitCast<T, sbyte>(a) < Unsafe.BitCast<T, sbyte>(b);
        else if (typeof(T).GetEnumUnderlyingType() == typeof(short)) return Unsafe.BitCast<T, short>(a) < Unsafe.BitCast<T, short>(b);
        else if (typeof(T).GetEnumUnderlyingType() == typeof(int)) return Unsafe.BitCast<T, int>(a) < Unsafe.BitCast<T, int>(b);
        else if (typeof(T).GetEnumUnderlyingType() == typeof(long)) return Unsafe.BitCast<T, long>(a) < Unsafe.BitCast<T, long>(b);
        else throw new NotSupportedException($"unsupported type {typeof(T)} of size {sizeof(T)}");
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool op_GreaterThan<T>(T a, T b) where T : unmanaged, Enum
    {
        // Same signed and unsigned dispatch as op_LessThan, with the comparison reversed.
        if (typeof(T).GetEnumUnderlyingType() == typeof(byte)) return Unsafe.BitCast<T, byte>(a) > Unsafe.BitCast<T, byte>(b);
        else if (typeof(T).GetEnumUnderlyingType() == typeof(ushort)) return Unsafe.BitCast<T, ushort>(a) > Unsafe.BitCast<T, ushort>(b);
        else if (typeof(T).GetEnumUnderlyingType() == typeof(uint)) return Unsafe.BitCast<T, uint>(a) > Unsafe.BitCast<T, uint>(b);
        else if (typeof(T).GetEnumUnderlyingType() == typeof(ulong)) return Unsafe.BitCast<T, ulong>(a) > Unsafe.BitCast<T, ulong>(b);

        else if (typeof(T).GetEnumUnderlyingType() == typeof(sbyte)) return Unsafe.BitCast<T, sbyte>(a) > Unsafe.BitCast<T, sbyte>(b);
        else if (typeof(T).GetEnumUnderlyingType() == typeof(short)) return Unsafe.BitCast<T, short>(a) > Unsafe.BitCast<T, short>(b);
        else if (typeof(T).GetEnumUnderlyingType() == typeof(int)) return Unsafe.BitCast<T, int>(a) > Unsafe.BitCast<T, int>(b);
        else if (typeof(T).GetEnumUnderlyingType() == typeof(long)) return Unsafe.BitCast<T, long>(a) > Unsafe.BitCast<T, long>(b);
        else throw new NotSupportedException($"unsupported type {typeof(T)} of size {sizeof(T)}");
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool op_LessThanOrEqual<T>(T a, T b) where T : unmanaged, Enum
    {
        // Same dispatch as op_LessThan; equal values give true.
        if (typeof(T).GetEnumUnderlyingType() == typeof(byte)) return Unsafe.BitCast<T, byte>(a) <= Unsafe.BitCast<T, byte>(b);
        else if (typeof(T).GetEnumUnderlyingType() == typeof(ushort)) return Unsafe.BitCast<T, ushort>(a) <= Unsafe.BitCast<T, ushort>(b);
        else if (typeof(T).GetEnumUnderlyingType() == typeof(uint)) return Unsafe.BitCast<T, uint>(a) <= Unsafe.BitCast<T, uint>(b);
        else if (typeof(T).GetEnumUnderlyingType() == typeof(ulong)) return Unsafe.BitCast<T, ulong>(a) <= Unsafe.BitCast<T, ulong>(b);

        else if (typeof(T).GetEnumUnderlyingType() == typeof(sbyte)) return Unsafe.BitCast<T, sbyte>(a) <= Unsafe.BitCast<T, sbyte>(b);
        else if (typeof(T).GetEnumUnderlyingType() == typeof(short)) return Unsafe.BitCast<T, short>(a) <= Unsafe.BitCast<T, short>(b);
        else if (typeof(T).GetEnumUnderlyingType() == typeof(int)) return Unsafe.BitCast<T, int>(a) <= Unsafe.BitCast<T, int>(b);
        else if (typeof(T).GetEnumUnderlyingType() == typeof(long)) return Unsafe.BitCast<T, long>(a) <= Unsafe.BitCast<T, long>(b);
        else throw new NotSupportedException($"unsupported type {typeof(T)} of size {sizeof(T)}");
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool op_GreaterThanOrEqual<T>(T a, T b) where T : unmanaged, Enum
    {
        // Same dispatch as op_GreaterThan; equal values give true.
        if (typeof(T).GetEnumUnderlyingType() == typeof(byte)) return Unsafe.BitCast<T, byte>(a) >= Unsafe.BitCast<T, byte>(b);
        else if (typeof(T).GetEnumUnderlyingType() == typeof(ushort)) return Unsafe.BitCast<T, ushort>(a) >= Unsafe.BitCast<T, ushort>(b);
        else if (typeof(T).GetEnumUnderlyingType() == typeof(uint)) return Unsafe.BitCast<T, uint>(a) >= Unsafe.BitCast<T, uint>(b);
        else if (typeof(T).GetEnumUnderlyingType() == typeof(ulong)) return Unsafe.BitCast<T, ulong>(a) >= Unsafe.BitCast<T, ulong>(b);

        else if (typeof(T).GetEnumUnderlyingType() == typeof(sbyte)) return Unsafe.BitCast<T, sbyte>(a) >= Unsafe.BitCast<T, sbyte>(b);
        else if (typeof(T).GetEnumUnderlyingType() == typeof(short)) return Unsafe.BitCast<T, short>(a) >= Unsafe.BitCast<T, short>(b);
        else if (typeof(T).GetEnumUnderlyingType() == typeof(int)) return Unsafe.BitCast<T, int>(a) >= Unsafe.BitCast<T, int>(b);
        else if (typeof(T).GetEnumUnderlyingType() == typeof(long)) return Unsafe.BitCast<T, long>(a) >= Unsafe.BitCast<T, long>(b);
        else throw new NotSupportedException($"unsupported type {typeof(T)} of size {sizeof(T)}");
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static T op_BitwiseOr<T>(T a, T b) where T : unmanaged, Enum
    {
        // For byte and ushort the operands are promoted to int before the operator, so the result
        // is cast back to the narrow width before being reinterpreted as T.
        if (sizeof(T) == 1) return Unsafe.BitCast<byte, T>((byte)(Unsafe.BitCast<T, byte>(a) | Unsafe.BitCast<T, byte>(b)));
        else if (sizeof(T) == 2) return Unsafe.BitCast<ushort, T>((ushort)(Unsafe.BitCast<T, ushort>(a) | Unsafe.BitCast<T, ushort>(b)));
        else if (sizeof(T) == 4) return Unsafe.BitCast<uint, T>(Unsafe.BitCast<T, uint>(a) | Unsafe.BitCast<T, uint>(b));
        else if (sizeof(T) == 8) return Unsafe.BitCast<ulong, T>(Unsafe.BitCast<T, ulong>(a) | Unsafe.BitCast<T, ulong>(b));
        else throw new NotSupportedException($"unsupported type {typeof(T)} of size {sizeof(T)}");
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static T op_BitwiseAnd<T>(T a, T b) where T : unmanaged, Enum
    {
        // Used by ContainsAll, ContainsAny and Remove to isolate shared bits; for example 0b0110 &
        // 0b0011 gives 0b0010.
        if (sizeof(T) == 1) return Unsafe.BitCast<byte, T>((byte)(Unsafe.BitCast<T, byte>(a) & Unsafe.BitCast<T, byte>(b)));
        else if (sizeof(T) == 2) return Unsafe.BitCast<ushort, T>((ushort)(Unsafe.BitCast<T, ushort>(a) & Unsafe.BitCast<T, ushort>(b)));
        else if (sizeof(T) == 4) return Unsafe.BitCast<uint, T>(Unsafe.BitCast<T, uint>(a) & Unsafe.BitCast<T, uint>(b));
        else if (sizeof(T) == 8) return Unsafe.BitCast<ulong, T>(Unsafe.BitCast<T, ulong>(a) & Unsafe.BitCast<T, ulong>(b));
        else throw new NotSupportedException($"unsupported type {typeof(T)} of size {sizeof(T)}");
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static T op_ExclusiveOr<T>(T a, T b) where T : unmanaged, Enum
    {
        // Toggles the bits set in b: 0b0110 ^ 0b0011 gives 0b0101.
        if (sizeof(T) == 1) return Unsafe.BitCast<byte, T>((byte)(Unsafe.BitCast<T, byte>(a) ^ Unsafe.BitCast<T, byte>(b)));
        else if (sizeof(T) == 2) return Unsafe.BitCast<ushort, T>((ushort)(Unsafe.BitCast<T, ushort>(a) ^ Unsafe.BitCast<T, ushort>(b)));
        else if (sizeof(T) == 4) return Unsafe.BitCast<uint, T>(Unsafe.BitCast<T, uint>(a) ^ Unsafe.BitCast<T, uint>(b));
        else if (sizeof(T) == 8) return Unsafe.BitCast<ulong, T>(Unsafe.BitCast<T, ulong>(a) ^ Unsafe.BitCast<T, ulong>(b));
        else throw new NotSupportedException($"unsupported type {typeof(T)} of size {sizeof(T)}");
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static T op_Increment<T>(T a) where T : unmanaged, Enum
    {
        // Wraps at the width of T: a 1-byte enum at 255 becomes 0, because the narrowing cast
        // drops the carry.
        if (sizeof(T) == 1) return Unsafe.BitCast<byte, T>((byte)(Unsafe.BitCast<T, byte>(a) + 1));
        else if (sizeof(T) == 2) return Unsafe.BitCast<ushort, T>((ushort)(Unsafe.BitCast<T, ushort>(a) + 1));
        else if (sizeof(T) == 4) return Unsafe.BitCast<uint, T>(Unsafe.BitCast<T, uint>(a) + 1);
        else if (sizeof(T) == 8) return Unsafe.BitCast<ulong, T>(Unsafe.BitCast<T, ulong>(a) + 1);
        else throw new NotSupportedException($"unsupported type {typeof(T)} of size {sizeof(T)}");
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static T op_Decrement<T>(T a) where T : unmanaged, Enum
    {
        // Wraps downward the same way: a 2-byte enum at 0 becomes 0xFFFF.
        if (sizeof(T) == 1) return Unsafe.BitCast<byte, T>((byte)(Unsafe.BitCast<T, byte>(a) - 1));
        else if (sizeof(T) == 2) return Unsafe.BitCast<ushort, T>((ushort)(Unsafe.BitCast<T, ushort>(a) - 1));
        else if (sizeof(T) == 4) return Unsafe.BitCast<uint, T>(Unsafe.BitCast<T, uint>(a) - 1);
        else if (sizeof(T) == 8) return Unsafe.BitCast<ulong, T>(Unsafe.BitCast<T, ulong>(a) - 1);
        else throw new NotSupportedException($"unsupported type {typeof(T)} of size {sizeof(T)}");
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static T op_OnesComplement<T>(T a) where T : unmanaged, Enum
    {
        // The narrowing cast keeps only the bits of T's width, so ~0b0000_0101 in a 1-byte enum is
        // 0b1111_1010. Remove relies on this to build its clearing mask.
        if (sizeof(T) == 1) return Unsafe.BitCast<byte, T>((byte)~Unsafe.BitCast<T, byte>(a));
        else if (sizeof(T) == 2) return Unsafe.BitCast<ushort, T>((ushort)~Unsafe.BitCast<T, ushort>(a));
        else if (sizeof(T) == 4) return Unsafe.BitCast<uint, T>(~Unsafe.BitCast<T, uint>(a));
        else if (sizeof(T) == 8) return Unsafe.BitCast<ulong, T>(~Unsafe.BitCast<T, ulong>(a));
        else throw new NotSupportedException($"unsupported type {typeof(T)} of size {sizeof(T)}");
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static T CreateTruncating<T>(int value) where T : unmanaged, Enum
    {
        // Keeps only the low bits that fit. 300 in a 1-byte enum becomes 44 (300 - 256). For the
        // 8-byte case, -1 sign-extends to all ones.
        if (sizeof(T) == 1) return Unsafe.BitCast<byte, T>((byte)value);
        else if (sizeof(T) == 2) return Unsafe.BitCast<ushort, T>((ushort)value);
        else if (sizeof(T) == 4) return Unsafe.BitCast<uint, T>((uint)value);
        else if (sizeof(T) == 8) return Unsafe.BitCast<ulong, T>((ulong)value);
        else throw new NotSupportedException($"unsupported type {typeof(T)} of size {sizeof(T)}");
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int ToIntTruncating<T>(this T value) where T : unmanaged, Enum
    {
        // The 1- and 2-byte cases zero-extend: an sbyte enum holding -1 returns 255, not -1. For
        // 8-byte values only the low 32 bits are kept.
        if (sizeof(T) == 1) return Unsafe.BitCast<T, byte>(value);
        else if (sizeof(T) == 2) return Unsafe.BitCast<T, ushort>(value);
        else if (sizeof(T) == 4) return (int)Unsafe.BitCast<T, uint>(value);
        else if (sizeof(T) == 8) return (int)Unsafe.BitCast<T, ulong>(value);
        else throw new NotSupportedException($"unsupported type {typeof(T)} of size {sizeof(T)}");
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static T ShiftLeft<T>(this T value) where T : unmanaged, Enum
    {
        // Treats the value as a bit index and returns the single-bit flag at that position, so an
        // enum holding 3 gives 0b1000 and one holding 5 gives 32. The count is narrowed to byte
        // before shifting.
        if (sizeof(T) == 1) return Unsafe.BitCast<byte, T>((byte)(1 << Unsafe.BitCast<T, byte>(value)));
        else if (sizeof(T) == 2) return Unsafe.BitCast<ushort, T>((ushort)(1 << (byte)Unsafe.BitCast<T, ushort>(value)));
        else if (sizeof(T) == 4) return Unsafe.BitCast<uint, T>(1U << (byte)Unsafe.BitCast<T, uint>(value));
        else if (sizeof(T) == 8) return Unsafe.BitCast<ulong, T>(1UL << (byte)Unsafe.BitCast<T, ulong>(value));
        else throw new NotSupportedException($"unsupported type {typeof(T)} of size {sizeof(T)}");
    }

    /// <summary>
    /// Extension block that adds an IsPow2 property to every enum type meeting the constraint, so
    /// callers can write value.IsPow2.
    /// </summary>
    extension<T>(T value) where T : unmanaged, Enum
    {
        public bool IsPow2
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                // True only when exactly one bit is set; zero gives false. Because the value is
                // read as unsigned, a 1-byte enum holding 0x80 also counts as a power of two.
                if (sizeof(T) == 1) return BitOperations.IsPow2(Unsafe.BitCast<T, byte>(value));
                else if (sizeof(T) == 2) return BitOperations.IsPow2(Unsafe.BitCast<T, ushort>(value));
                else if (sizeof(T) == 4) return BitOperations.IsPow2(Unsafe.BitCast<T, uint>(value));
                else if (sizeof(T) == 8) return BitOperations.IsPow2(Unsafe.BitCast<T, ulong>(value));
                else throw new NotSupportedException($"unsupported type {typeof(T)} of size {sizeof(T)}");
            }
        }
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool TryGetBitIndex<T>(this T value, out byte index) where T : unmanaged, Enum
    {
        // Reinterprets the value as the unsigned integer of T's width and passes it to
        // BitOperationsEx.TryGetBitIndex for that width, which supplies both the result and index.
        if (sizeof(T) == 1) return BitOperationsEx.TryGetBitIndex(Unsafe.BitCast<T, byte>(value), out index);
        else if (sizeof(T) == 2) return BitOperationsEx.TryGetBitIndex(Unsafe.BitCast<T, ushort>(value), out index);
        else if (sizeof(T) == 4) return BitOperationsEx.TryGetBitIndex(Unsafe.BitCast<T, uint>(value), out index);
        else if (sizeof(T) == 8) return BitOperationsEx.TryGetBitIndex(Unsafe.BitCast<T, ulong>(value), out index);
        else throw new NotSupportedException($"unsupported type {typeof(T)} of size {sizeof(T)}");
    }
}
