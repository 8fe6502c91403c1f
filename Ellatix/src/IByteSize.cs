/*
 * Defines the contract for byte-size types. The non-generic interface exposes a size in several
 * units as nuint. The generic interface ties a self type to an unsigned backing number and
 * requires conversions and arithmetic, with that number, int or ElementCount on either side.
 * Because these are static abstract members, generic code constrained to IByteSize<TSelf,
 * TBackend> can call the operators directly.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using Ellatix.Numerics;
using CommunityToolkit.HighPerformance.Buffers;

namespace Ellatix;

public interface IByteSize
{
        nuint Bytes { get; }
        nuint Kilobytes { get; }
        nuint Megabytes { get; }
        nuint Gigabytes { get; }
}

public interface IByteSize<TSelf, TBackend> : IByteSize,
        IArithmeticOperators<TSelf, TSelf, TSelf>
        where TSelf : IByteSize<TSelf, TBackend>
        where TBackend : unmanaged, IUnsignedNumber<TBackend>
{
        /// <summary>
        /// The raw size held in the backing number type.
        /// </summary>
        TBackend Value { get; }

        /// <summary>
        /// Implicit, so a ByteSize can be passed wherever TSelf is expected; the conversions from
        /// plain numbers below are explicit and must be written out.
        /// </summary>
        static abstract implicit operator TSelf(ByteSize value);
        static abstract explicit operator TSelf(TBackend value);
        static abstract explicit operator TSelf(int value);

        /// <summary>
        /// Scales a size by an element count, with either operand first.
        /// </summary>
        static abstract TSelf operator *(TSelf left, ElementCount right);
        static abstract TSelf operator *(ElementCount right, TSelf left);

        static abstract TSelf operator +(TSelf left, TBackend right);
        static abstract TSelf operator -(TSelf left, TBackend right);
        static abstract TSelf operator *(TSelf left, TBackend right);
        static abstract TSelf operator /(TSelf left, TBackend right);

        /// <summary>
        /// Mirrors the operators above with the number on the left, so both size + n and n + size
        /// compile.
        /// </summary>
        static abstract TSelf operator +(TBackend left, TSelf right);
        static abstract TSelf operator -(TBackend left, TSelf right);
        static abstract TSelf operator *(TBackend left, TSelf right);
        static abstract TSelf operator /(TBackend left, TSelf right);

        static abstract TSelf operator +(TSelf left, int right);
        static abstract TSelf operator -(TSelf left, int right);
        static abstract TSelf operator *(TSelf left, int right);
        static abstract TSelf operator /(TSelf left, int right);

        static abstract TSelf operator +(int left, TSelf right);
        static abstract TSelf operator -(int left, TSelf right);
        static abstract TSelf operator *(int left, TSelf right);
        static abstract TSelf operator /(int left, TSelf right);
}
