/*
 * ByteSize32 is a byte count held in a uint. It converts to and from the wider ByteSize, and it
 * adds to byte pointers. Its arithmetic operators accept uint, int, ElementCount or another
 * ByteSize32 on either side. Every operator works on the raw uint and wraps the result back up
 * through the explicit uint conversion, so the results follow uint rules.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using Ellatix.Numerics;

namespace Ellatix;

public readonly record struct ByteSize32(uint Value) :
    IByteSize<ByteSize32, uint>
{
    public static implicit operator ByteSize(ByteSize32 value) => new(value.Value);
    /// <summary>
    /// The checked cast throws OverflowException when a ByteSize holds more than uint.MaxValue,
    /// even though the conversion is implicit.
    /// </summary>
    public static implicit operator ByteSize32(ByteSize value) => new(checked((uint)value.Value));

    /// <summary>
    /// There is no checked here, so outside a checked context a value above int.MaxValue comes out
    /// negative; for example, 3000000000 becomes -1294967296.
    /// </summary>
    public static implicit operator int(ByteSize32 value) => (int)value.Value;

    /// <summary>
    /// Because the cast is checked, a negative int throws instead of wrapping.
    /// </summary>
    public static explicit operator ByteSize32(int value) => new(checked((uint)value));

    public static explicit operator ByteSize32(uint value) => new(value);

    /// <summary>
    /// This moves the pointer forward by Value bytes, widened to nuint first.
    /// </summary>
    public static unsafe byte* operator +(byte* left, ByteSize32 right) => left + (nuint)right.Value;

    public static ByteSize32 operator +(ByteSize32 left, uint right) => (ByteSize32)(left.Value + right);
    /// <summary>
    /// uint subtraction wraps outside a checked context, so 5 minus 10 gives 4294967291. Division
    /// by zero throws DivideByZeroException.
    /// </summary>
    public static ByteSize32 operator -(ByteSize32 left, uint right) => (ByteSize32)(left.Value - right);
    public static ByteSize32 operator *(ByteSize32 left, uint right) => (ByteSize32)(left.Value * right);
    public static ByteSize32 operator /(ByteSize32 left, uint right) => (ByteSize32)(left.Value / right);

    public static ByteSize32 operator +(uint left, ByteSize32 right) => (ByteSize32)(left + right.Value);
    public static ByteSize32 operator -(uint left, ByteSize32 right) => (ByteSize32)(left - right.Value);
    public static ByteSize32 operator *(uint left, ByteSize32 right) => (ByteSize32)(left * right.Value);
    public static ByteSize32 operator /(uint left, ByteSize32 right) => (ByteSize32)(left / right.Value);

    public static ByteSize32 operator +(ByteSize32 left, ByteSize32 right) => (ByteSize32)(left.Value + right.Value);
    public static ByteSize32 operator -(ByteSize32 left, ByteSize32 right) => (ByteSize32)(left.Value - right.Value);
    public static ByteSize32 operator *(ByteSize32 left, ByteSize32 right) => (ByteSize32)(left.Value * right.Value);
    public static ByteSize32 operator /(ByteSize32 left, ByteSize32 right) => (ByteSize32)(left.Value / right.Value);

    /// <summary>
    /// The int is reinterpreted as uint, so -1 becomes 4294967295; adding it wraps around to left
    /// minus 1 when unchecked.
    /// </summary>
    public static ByteSize32 operator +(ByteSize32 left, int right) => left + (uint)right;
    public static ByteSize32 operator -(ByteSize32 left, int right) => left - (uint)right;
    public static ByteSize32 operator *(ByteSize32 left, int right) => left * (uint)right;
    public static ByteSize32 operator /(ByteSize32 left, int right) => left / (uint)right;

    public static ByteSize32 operator +(int left, ByteSize32 right) => (uint)left + right;
    public static ByteSize32 operator -(int left, ByteSize32 right) => (uint)left - right;
    public static ByteSize32 operator *(int left, ByteSize32 right) => (uint)left * right;
    public static ByteSize32 operator /(int left, ByteSize32 right) => (uint)left / right;

    public static ByteSize32 operator *(ByteSize32 left, ElementCount right) => left * (uint)right;
    public static ByteSize32 operator *(ElementCount left, ByteSize32 right) => (uint)left * right;

    [EditorBrowsable(EditorBrowsableState.Never)]
    public override string ToString() => ((ByteSize)this).ToString();

    public nuint Bytes => Value;
    /// <summary>
    /// Integer division truncates, so 1536 bytes reports 1 kilobyte and 1023 reports 0.
    /// </summary>
    public nuint Kilobytes => Bytes / 1024;
    public nuint Megabytes => Bytes / 1048576;
    public nuint Gigabytes => Bytes / 1073741824;
}
