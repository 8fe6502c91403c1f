/*
 * ByteSize64 is the ulong form of ByteSize32, with the same set of operators and conversions. All
 * arithmetic runs on the raw ulong and is wrapped back through the explicit ulong conversion.
 * Conversions in and out of ByteSize and int are where values can change, and they are noted on
 * the lines where they occur.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using Ellatix.Numerics;

namespace Ellatix;

public readonly record struct ByteSize64(ulong Value) :
    IByteSize<ByteSize64, ulong>
{
    /// <summary>
    /// This goes through Bytes, so the count passes through nuint before it reaches ByteSize.
    /// </summary>
    public static implicit operator ByteSize(ByteSize64 value) => new(value.Bytes);
    /// <summary>
    /// Unlike ByteSize32, this conversion needs no range check.
    /// </summary>
    public static implicit operator ByteSize64(ByteSize value) => new(value.Value);

    /// <summary>
    /// The int cast is unchecked outside a checked context, so counts above int.MaxValue wrap.
    /// </summary>
    public static implicit operator int(ByteSize64 value) => (int)value.Value;

    /// <summary>
    /// The cast is unchecked here, so -1 becomes 18446744073709551615 rather than throwing.
    /// </summary>
    public static explicit operator ByteSize64(int value) => new((ulong)value);

    public static explicit operator ByteSize64(ulong value) => new(value);

    public static unsafe byte* operator +(byte* left, ByteSize64 right) => left + right.Value;

    public static ByteSize64 operator +(ByteSize64 left, ulong right) => (ByteSize64)(left.Value + right);
    /// <summary>
    /// ulong subtraction wraps when unchecked, for example 0 minus 1 gives ulong.MaxValue. A zero
    /// divisor throws.
    /// </summary>
    public static ByteSize64 operator -(ByteSize64 left, ulong right) => (ByteSize64)(left.Value - right);
    public static ByteSize64 operator *(ByteSize64 left, ulong right) => (ByteSize64)(left.Value * right);
    public static ByteSize64 operator /(ByteSize64 left, ulong right) => (ByteSize64)(left.Value / right);

    public static ByteSize64 operator +(ulong left, ByteSize64 right) => (ByteSize64)(left + right.Value);
    public static ByteSize64 operator -(ulong left, ByteSize64 right) => (ByteSize64)(left - right.Value);
    public static ByteSize64 operator *(ulong left, ByteSize64 right) => (ByteSize64)(left * right.Value);
    public static ByteSize64 operator /(ulong left, ByteSize64 right) => (ByteSize64)(left / right.Value);

    public static ByteSize64 operator +(ByteSize64 left, ByteSize64 right) => (ByteSize64)(left.Value + right.Value);
    public static ByteSize64 operator -(ByteSize64 left, ByteSize64 right) => (ByteSize64)(left.Value - right.Value);
    public static ByteSize64 operator *(ByteSize64 left, ByteSize64 right) => (ByteSize64)(left.Value * right.Value);
    public static ByteSize64 operator /(ByteSize64 left, ByteSize64 right) => (ByteSize64)(left.Value / right.Value);

    /// <summary>
    /// The int is reinterpreted as ulong, so adding -1 wraps to left minus 1 when unchecked.
    /// </summary>
    public static ByteSize64 operator +(ByteSize64 left, int right) => left + (ulong)right;
    public static ByteSize64 operator -(ByteSize64 left, int right) => left - (ulong)right;
    public static ByteSize64 operator *(ByteSize64 left, int right) => left * (ulong)right;
    public static ByteSize64 operator /(ByteSize64 left, int right) => left / (ulong)right;

    public static ByteSize64 operator +(int left, ByteSize64 right) => (ulong)left + right;
    public static ByteSize64 operator -(int left, ByteSize64 right) => (ulong)left - right;
    public static ByteSize64 operator *(int left, ByteSize64 right) => (ulong)left * right;
    public static ByteSize64 operator /(int left, ByteSize64 right) => (ulong)left / right;

    public static ByteSize64 operator *(ByteSize64 left, ElementCount right) => left * (ulong)right;
    public static ByteSize64 operator *(ElementCount left, ByteSize64 right) => (ulong)left * right;

    [EditorBrowsable(EditorBrowsableState.Never)]
    public override string ToString() => ((ByteSize)this).ToString();

    /// <summary>
    /// In a 32-bit process the nuint cast keeps only the low 32 bits, and Kilobytes, Megabytes and
    /// Gigabytes inherit that value.
    /// </summary>
    public nuint Bytes => (nuint)Value;
    public nuint Kilobytes => Bytes / 1024;
    public nuint Megabytes => Bytes / 1048576;
    public nuint Gigabytes => Bytes / 1073741824;
}
