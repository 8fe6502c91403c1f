/*
 * Gives byte sizes and element counts their own value types and converts between them and raw
 * numbers. ElementCount wraps an int, while ByteSize wraps a nuint and reports it in bytes,
 * kilobytes, megabytes and gigabytes using powers of 1024. The size of an unmanaged type, array,
 * list or span is the element size times the count, and ToElementCount divides a size back by a
 * stride. Field offsets and alignment come from Marshal and a small probe struct, and AlignTo
 * rounds a size up to an alignment boundary.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Attributes;
using Ellatix.Numerics;
using CommunityToolkit.HighPerformance;

namespace Ellatix;

/// <summary>
/// A count of elements kept as an int, separate from a size in bytes. Conversions from other
/// numeric types go through a plain int cast, so fractions are dropped and this code does no range
/// check.
/// </summary>
[DebuggerDisplay("{Value}")]
public readonly record struct ElementCount : IEquatable<ElementCount>
{
    public ElementCount(int value)
    {
        Value = value;
    }

    public int Value { get; init; }

    public void Deconstruct(out int value)
        => value = Value;

    public static ElementCount Zero
        => new(0);

    public static ElementCount One
        => new(1);

    #region Operators

    /// <summary>
    /// Only int converts implicitly. Every other source needs an explicit cast because it is
    /// narrowed to int.
    /// </summary>
    public static implicit operator ElementCount(int elements)
        => new(elements);

    public static explicit operator ElementCount(uint elements)
        => new((int)elements);

    public static explicit operator ElementCount(ulong elements)
        => new((int)elements);

    public static explicit operator ElementCount(long elements)
        => new((int)elements);

    public static explicit operator ElementCount(nuint elements)
        => new((int)elements);

    public static explicit operator ElementCount(nint elements)
        => new((int)elements);

    /// <summary>
    /// Floating-point counts are truncated toward zero, so 2.9 becomes 2.
    /// </summary>
    public static explicit operator ElementCount(double elements)
        => new((int)elements);

    public static explicit operator ElementCount(float elements)
        => new((int)elements);

    /// <summary>
    /// Conversions to int, long, nint, float and double are implicit because they are widening. The
    /// unsigned targets are explicit because a negative count turns into a large unsigned value.
    /// </summary>
    public static implicit operator int(ElementCount elementCount)
        => elementCount.Value;

    public static explicit operator uint(ElementCount elementCount)
        => (uint)elementCount.Value;

    public static implicit operator long(ElementCount elementCount)
        => elementCount.Value;

    public static explicit operator ulong(ElementCount elementCount)
        => (nuint)elementCount.Value;

    public static implicit operator nint(ElementCount elementCount)
        => elementCount.Value;

    public static explicit operator nuint(ElementCount elementCount)
        => (nuint)elementCount.Value;

    public static implicit operator float(ElementCount elementCount)
        => elementCount.Value;

    public static implicit operator double(ElementCount elementCount)
        => elementCount.Value;

    #endregion

    #region Infix operators

    /// <summary>
    /// Plain int arithmetic on Value. Division truncates, and a zero divisor throws
    /// DivideByZeroException.
    /// </summary>
    public static ElementCount operator +(ElementCount left, ElementCount right)
        => (ElementCount)(left.Value + right.Value);

    public static ElementCount operator -(ElementCount left, ElementCount right)
        => (ElementCount)(left.Value - right.Value);

    public static ElementCount operator *(ElementCount left, ElementCount right)
        => (ElementCount)(left.Value * right.Value);

    public static ElementCount operator /(ElementCount left, ElementCount right)
        => (ElementCount)(left.Value / right.Value);

    #endregion

    #region Factory methods

    /// <summary>
    /// The Of overloads let callers name a count without writing a cast. Inputs of type uint, long
    /// and ulong are narrowed to int.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ElementCount Of(ElementCount count)
        => count;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ElementCount Of(byte numElements)
        => numElements;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ElementCount Of(int numElements)
        => numElements;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ElementCount Of(uint numElements)
        => (int)numElements;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ElementCount Of(long numElements)
        => (int)numElements;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ElementCount Of(ulong numElements)
        => (int)numElements;

    #endregion
}

/// <summary>
/// A size in bytes held as a native unsigned integer, so its width follows the process pointer
/// size. Every arithmetic overload reduces to the nuint-based operators.
/// </summary>
public readonly record struct ByteSize(nuint Value)
    : IByteSize
        , IAssociativeArithmeticOperators<ByteSize, nuint, ByteSize>
        , IAssociativeArithmeticOperators<ByteSize, int, ByteSize>
        , IEquatable<ByteSize>
{
    /// <summary>
    /// Unit names indexed by the power of 1024 that ToString picks.
    /// </summary>
    private static readonly string[] Suffixes = ["B", "KB", "MB", "GB", "TB", "PB", "EB"]; // Unlikely to need beyond this

    /// <summary>
    /// Binary multiples of 1024, 1,048,576 and 1,073,741,824 bytes.
    /// </summary>
    public const nuint KILOBYTES_TO_BYTES = 1024;
    public const nuint MEGABYTES_TO_BYTES = KILOBYTES_TO_BYTES * 1024;
    public const nuint GIGABYTES_TO_BYTES = MEGABYTES_TO_BYTES * 1024;

    public static ByteSize Zero
        => new(0);

    public static ByteSize One
        => new(1);

    #region Operators

    #region From

    /// <summary>
    /// Each inbound conversion is a plain cast to nuint with no range check in this code.
    /// Fractional double and float values are truncated.
    /// </summary>
    public static explicit operator ByteSize(int bytes)
        => new((nuint)bytes);

    public static explicit operator ByteSize(uint bytes)
        => new(bytes);

    public static explicit operator ByteSize(ulong bytes)
        => new((nuint)bytes);

    public static explicit operator ByteSize(long bytes)
        => new((nuint)bytes);

    public static explicit operator ByteSize(nuint bytes)
        => new(bytes);

    public static explicit operator ByteSize(nint bytes)
        => new((nuint)bytes);

    public static explicit operator ByteSize(double bytes)
        => new((nuint)bytes);

    public static explicit operator ByteSize(float bytes)
        => new((nuint)bytes);

    #endregion

    #region To

    public static explicit operator int(ByteSize byteSize)
        => (int)byteSize.Bytes;

    public static explicit operator uint(ByteSize byteSize)
        => (uint)byteSize.Bytes;

    public static explicit operator long(ByteSize byteSize)
        => (long)byteSize.Bytes;

    /// <summary>
    /// ulong is the only implicit outbound conversion, since a nuint always fits in it. The others
    /// may narrow the value or go through floating point.
    /// </summary>
    public static implicit operator ulong(ByteSize byteSize)
        => byteSize.Bytes;

    public static explicit operator nint(ByteSize byteSize)
        => (nint)byteSize.Bytes;

    public static explicit operator nuint(ByteSize byteSize)
        => byteSize.Bytes;

    public static explicit operator float(ByteSize byteSize)
        => byteSize.Bytes;

    public static explicit operator double(ByteSize byteSize)
        => byteSize.Bytes;

    #endregion

    #endregion

    #region Infix operators

    /// <summary>
    /// Advances a byte pointer by the size. Ptr.Offset uses this to move an untyped address by a
    /// byte count.
    /// </summary>
    public static unsafe byte* operator +(byte* left, ByteSize right)
        => (byte*)((nuint)left + right.Bytes);

    /// <summary>
    /// These pass left.Bytes as a nuint, so the overloads that take a nuint on the left do the
    /// actual work.
    /// </summary>
    public static ByteSize operator +(ByteSize left, ByteSize right)
        => left.Bytes + right; // just forward the associative version

    public static ByteSize operator -(ByteSize left, ByteSize right)
        => left.Bytes - right; // just forward the associative version

    public static ByteSize operator *(ByteSize left, ByteSize right)
        => left.Bytes * right; // just forward the associative version

    public static ByteSize operator /(ByteSize left, ByteSize right)
        => left.Bytes / right; // just forward the associative version

    /// <summary>
    /// The core arithmetic on raw nuint values, which every other overload ends up calling. A zero
    /// divisor throws DivideByZeroException.
    /// </summary>
    public static ByteSize operator +(ByteSize left, nuint right)
        => (ByteSize)(left.Bytes + right);

    public static ByteSize operator -(ByteSize left, nuint right)
        => (ByteSize)(left.Bytes - right);

    public static ByteSize operator *(ByteSize left, nuint right)
        => (ByteSize)(left.Bytes * right);

    public static ByteSize operator /(ByteSize left, nuint right)
        => (ByteSize)(left.Bytes / right);

    public static ByteSize operator +(nuint left, ByteSize right)
        => (ByteSize)(left + right.Bytes);

    public static ByteSize operator -(nuint left, ByteSize right)
        => (ByteSize)(left - right.Bytes);

    public static ByteSize operator *(nuint left, ByteSize right)
        => (ByteSize)(left * right.Bytes);

    public static ByteSize operator /(nuint left, ByteSize right)
        => (ByteSize)(left / right.Bytes);

    /// <summary>
    /// Size times count. For example, a 16-byte stride times 3 elements gives 48 bytes. The count
    /// goes through its explicit nuint conversion.
    /// </summary>
    public static ByteSize operator *(ByteSize left, ElementCount right)
        => left * (nuint)right;

    public static ByteSize operator *(ElementCount left, ByteSize right)
        => (nuint)left * right;

    /// <summary>
    /// int operands are cast to nuint first, so a negative int becomes a large unsigned value
    /// before the operation.
    /// </summary>
    public static ByteSize operator +(ByteSize left, int right)
        => left + (nuint)right;

    public static ByteSize operator -(ByteSize left, int right)
        => left - (nuint)right;

    public static ByteSize operator *(ByteSize left, int right)
        => left * (nuint)right;

    public static ByteSize operator /(ByteSize left, int right)
        => left / (nuint)right;

    public static ByteSize operator +(int left, ByteSize right)
        => (nuint)left + right;

    public static ByteSize operator -(int left, ByteSize right)
        => (nuint)left - right;

    public static ByteSize operator *(int left, ByteSize right)
        => (nuint)left * right;

    public static ByteSize operator /(int left, ByteSize right)
        => (nuint)left / right;

    #endregion

    #region Properties

    /// <inheritdoc cref="IByteSizeScalar.Bytes"/>
    public nuint Bytes
        => Value;

    /// <inheritdoc cref="IByteSizeScalar.Kilobytes"/>
    public nuint Kilobytes
        => Bytes / KILOBYTES_TO_BYTES;

    /// <inheritdoc cref="IByteSizeScalar.Megabytes"/>
    public nuint Megabytes
        => Bytes / MEGABYTES_TO_BYTES;

    /// <inheritdoc cref="IByteSizeScalar.Gigabytes"/>
    public nuint Gigabytes
        => Bytes / GIGABYTES_TO_BYTES;

    #endregion

    #region Methods

    /// <summary>
    /// Formats the size with the largest 1024-based unit that does not exceed it. For 1536 bytes,
    /// log base 1024 is about 1.06, floored to 1, and the scale is 1536 / 1024 = 1.5, giving "1.5
    /// KB". At most two decimals are shown.
    /// </summary>
    public override string ToString()
    {
        // Zero is handled first because the logarithm of zero is negative infinity, which cannot
        // index the suffix table.
        if (Bytes == 0)
        {
            return "0 B";
        }

        var magnitude = (int)Math.Floor(Math.Log(Bytes, 1024));
        // Keeps the index inside the suffix table.
        magnitude = Math.Min(magnitude, Suffixes.Length - 1);
        // Math.Pow and the division run in double, so very large sizes are shown with double
        // precision.
        var scale = Bytes / Math.Pow(1024, magnitude);
        return $"{scale:0.##} {Suffixes[magnitude]}";
    }

    /// <summary>
    /// Counts the whole strides that fit, using integer division. For example, 100 bytes with a
    /// 12-byte stride gives 8, and the remaining 4 bytes are dropped. A zero stride throws
    /// DivideByZeroException, and the quotient is narrowed to int.
    /// </summary>
    public ElementCount ToElementCount(ByteSize stride)
        => new((int)(Bytes / stride.Bytes));

    /// <summary>
    /// Uses Unsafe.SizeOf&lt;T&gt; as the stride.
    /// </summary>
    public ElementCount ToElementCount<T>() where T : unmanaged
        => ToElementCount(Of(Unsafe.SizeOf<T>()));

    #endregion

    #region Factory methods

    /// <summary>
    /// The Of overloads build sizes from raw byte counts through the explicit conversions above. A
    /// byte is widened to int first because there is no conversion from byte.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ByteSize Of(byte value)
        => (ByteSize)(int)value;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ByteSize Of(int value)
        => (ByteSize)value;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ByteSize Of(uint value)
        => (ByteSize)value;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ByteSize Of(long value)
        => (ByteSize)value;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ByteSize Of(ulong value)
        => (ByteSize)value;

    /// <summary>
    /// Returns the field's offset as reported by Marshal.OffsetOf, which describes the marshaled
    /// layout. Marshal.OffsetOf throws ArgumentException when the name is not a field of T.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ByteSize OffsetOf<T>(string fieldName)
        where T : struct
        => (ByteSize)Marshal.OffsetOf<T>(fieldName);

    /// <summary>
    /// Measures T's alignment by placing T after a single byte in AlignmentProbe and taking the
    /// distance between the two fields. That distance is where the layout starts Value. For T =
    /// byte the distance is 1.
    /// </summary>
    public static ByteSize AlignmentOf<T>()
        where T : unmanaged
    {
        // A local probe is enough because only the relative addresses of its fields are read,
        // never their values.
        var align = new AlignmentProbe<T>();
        return (ByteSize)Unsafe.ByteOffset(in align.Padding, in Unsafe.As<T, byte>(ref align.Value));
    }

    /// <summary>
    /// The FromKilobytes, FromMegabytes and FromGigabytes overloads multiply by the unit constant
    /// in nuint, and signed inputs are cast to nuint first. For example, FromMegabytes(3) is 3 *
    /// 1,048,576 = 3,145,728 bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ByteSize FromKilobytes(byte value)
        => (ByteSize)(value * KILOBYTES_TO_BYTES);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ByteSize FromKilobytes(int value)
        => (ByteSize)((nuint)value * KILOBYTES_TO_BYTES);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ByteSize FromKilobytes(uint value)
        => (ByteSize)(value * KILOBYTES_TO_BYTES);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ByteSize FromKilobytes(long value)
        => (ByteSize)((nuint)value * KILOBYTES_TO_BYTES);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ByteSize FromKilobytes(ulong value)
        => (ByteSize)((nuint)value * KILOBYTES_TO_BYTES);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ByteSize FromMegabytes(byte value)
        => (ByteSize)(value * MEGABYTES_TO_BYTES);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ByteSize FromMegabytes(int value)
        => (ByteSize)((nuint)value * MEGABYTES_TO_BYTES);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ByteSize FromMegabytes(uint value)
        => (ByteSize)(value * MEGABYTES_TO_BYTES);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ByteSize FromMegabytes(long value)
        => (ByteSize)((nuint)value * MEGABYTES_TO_BYTES);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ByteSize FromMegabytes(ulong value)
        => (ByteSize)((nuint)value * MEGABYTES_TO_BYTES);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ByteSize FromGigabytes(byte value)
        => (ByteSize)(value * GIGABYTES_TO_BYTES);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ByteSize FromGigabytes(int value)
        => (ByteSize)((nuint)value * GIGABYTES_TO_BYTES);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ByteSize FromGigabytes(uint value)
        => (ByteSize)(value * GIGABYTES_TO_BYTES);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ByteSize FromGigabytes(long value)
        => (ByteSize)((nuint)value * GIGABYTES_TO_BYTES);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ByteSize FromGigabytes(ulong value)
        => (ByteSize)((nuint)value * GIGABYTES_TO_BYTES);

    /// <summary>
    /// The size of a single T.
    /// </summary>
    public static ByteSize Of<T>()
        where T : unmanaged
        => Of<T>(ElementCount.One);

    /// <summary>
    /// The size product is formed in long before it is converted to nuint.
    /// </summary>
    public static ByteSize Of<T>(ElementCount count)
        where T : unmanaged
        => Of((long)Unsafe.SizeOf<T>() * count.Value);

    /// <summary>
    /// The array, list and span overloads return the element count times the size of T. For
    /// example, a List&lt;int&gt; with 5 items gives 20 bytes. The list's Count is used, not its
    /// capacity.
    /// </summary>
    public static ByteSize Of<T>(T[] span)
        where T : unmanaged
        => Of<T>((ElementCount)span.Length);

    public static ByteSize Of<T>(List<T> span)
        where T : unmanaged
        => Of<T>((ElementCount)span.Count);

    public static ByteSize Of<T>(ReadOnlySpan<T> span)
        where T : unmanaged
        => Of<T>((ElementCount)span.Length);

    public static ByteSize Of<T>(Span<T> span)
        where T : unmanaged
        => Of<T>((ElementCount)span.Length);

    /// <summary>
    /// Takes the size from the value's own Length and Stride instead of from a type argument. The
    /// allows ref struct constraint lets span-like ref structs be passed in.
    /// </summary>
    public static ByteSize Of<T>(T span)
        where T : ISpanLike, allows ref struct
        => span.Length * span.Stride;

    /// <summary>
    /// The element type T2 supplies the stride, and the Length of the span-like value supplies the
    /// count.
    /// </summary>
    public static ByteSize Of<T1, T2>(T1 span)
        where T1 : ISpanLike<T2>
        where T2 : unmanaged
        => Of<T2>(span.Length);

    /// <summary>
    /// Compares by Bytes and returns the winning size.
    /// </summary>
    public static ByteSize Max(ByteSize a, ByteSize b)
        => (ByteSize)nuint.Max(a.Bytes, b.Bytes);

    public static ByteSize Min(ByteSize a, ByteSize b)
        => (ByteSize)nuint.Min(a.Bytes, b.Bytes);

    #endregion

    /// <summary>
    /// Layout probe for AlignmentOf. Padding takes the first byte, so Value is placed at the next
    /// offset the layout allows for T.
    /// </summary>
    private struct AlignmentProbe<T>
        where T : unmanaged
    {
        public byte Padding;
        public T Value;
    }
}

public static class ByteSizeExtensions
{
    /// <summary>
    /// Rounds value up to the next multiple of alignment with a bit mask, which requires the
    /// alignment to be a power of two. For example, 13 with alignment 8 gives (13 + 7) &amp; ~7 =
    /// 16, and 16 stays 16. The arithmetic is unchecked, so it wraps instead of throwing, and an
    /// alignment of zero yields 0.
    /// </summary>
    public static ByteSize AlignTo<T1, T2>(this T1 value, T2 alignment)
        where T1 : IByteSize
        where T2 : IByteSize
    {
        var align = alignment.Bytes;
        return unchecked((ByteSize)((value.Bytes + align - 1) & ~(align - 1)));
    }
}
