/*
 * Defines a four-component vector of signed bytes that takes part in .NET generic math by applying
 * each operation to X, Y, Z and W separately. Arithmetic, bitwise and bit-counting members call
 * the matching sbyte or int operation per component and narrow back to sbyte, so results wrap
 * rather than widen. The span constructor, CopyTo, AsSpan and the indexer treat the four fields as
 * one contiguous 4-byte block starting at X, so field order and packing are part of the contract.
 * Comparisons come in two forms: public operators and Is* methods return per-component bool4
 * masks, while the explicit interface members either need every component to agree or throw
 * because the vector has no total order. Text goes through the ToString overloads and
 * StringHelpers, conversion from other vector types goes through VectorPack with a converter that
 * PackUtils picks for a mode, and the remaining properties are read/write swizzles over X, Y, Z
 * and W and their R, G, B, A aliases.
 */
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Ellatix.Numerics;

public partial struct sbyte4
    : IVector4<sbyte4, sbyte>, IBinaryNumber<sbyte4>
{
    //
    // Non-generic static API
    //

    /// <inheritdoc cref="IVector4{TSelf, TComponent}.ComponentSize" />
    public static int ComponentSize => 1;
    /// <inheritdoc cref="IVector4{TSelf, TComponent}.ComponentCount" />
    public static int ComponentCount => 4;
    /// <summary>
    /// Reported through INumberBase so generic code treats each component as a base-2 integer;
    /// being explicit, it is reachable only through the interface and not as sbyte4.Radix.
    /// </summary>
    static int INumberBase<sbyte4>.Radix => 2;

    //
    // Fields and constructors
    //

    /// <inheritdoc cref="IVector4{TSelf,TComponent}.X" />
    public sbyte X;
    /// <inheritdoc cref="IVector4{TSelf,TComponent}.Y" />
    public sbyte Y;
    /// <inheritdoc cref="IVector4{TSelf,TComponent}.Z" />
    public sbyte Z;
    /// <inheritdoc cref="IVector4{TSelf,TComponent}.W" />
    public sbyte W;

    /// <summary>
    /// Explicit interface component that forwards straight to the public field, so generic code
    /// constrained to IVector4 reads and writes the same storage as direct field access; the
    /// readonly getter can be called on readonly instances without a defensive copy.
    /// </summary>
    sbyte IVector4<sbyte4, sbyte>.X
    {
        readonly get => X;
        set => X = value;
    }

    sbyte IVector4<sbyte4, sbyte>.Y
    {
        readonly get => Y;
        set => Y = value;
    }

    sbyte IVector4<sbyte4, sbyte>.Z
    {
        readonly get => Z;
        set => Z = value;
    }

    sbyte IVector4<sbyte4, sbyte>.W
    {
        readonly get => W;
        set => W = value;
    }

    /// <summary>
    /// Creates a new value of size 4 with the components assigned from the parameters.
    /// </summary>
    /// <param name="x">Value to assign to <see cref="X"/>.</param>
    /// <param name="y">Value to assign to <see cref="Y"/>.</param>
    /// <param name="z">Value to assign to <see cref="Z"/>.</param>
    /// <param name="w">Value to assign to <see cref="W"/>.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public sbyte4(sbyte x, sbyte y, sbyte z, sbyte w)
    {
        X = x;
        Y = y;
        Z = z;
        W = w;
    }

    /// <summary>
    /// Creates a new value of size 4 with all components assigned from the parameter.
    /// </summary>
    /// <param name="xyzw">Value to assign to all components.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public sbyte4(sbyte xyzw)
        : this(xyzw, xyzw, xyzw, xyzw)
    {
    }

    /// <summary>
    /// Creates a new value of size 4 with the components assigned from the parameters.
    /// </summary>
    /// <param name="xyz">Value to assign to the first 3 components.</param>
    /// <param name="w">Value to assign to <see cref="W"/>.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public sbyte4(sbyte3 xyz, sbyte w)
        : this(xyz.X, xyz.Y, xyz.Z, w)
    {
    }

    /// <summary>
    /// Creates a new value of size 4 with the components assigned from the parameters.
    /// </summary>
    /// <param name="xy">Value to assign to the first 2 components.</param>
    /// <param name="zw">Value to assign to the last 2 components.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public sbyte4(sbyte2 xy, sbyte2 zw)
        : this(xy.X, xy.Y, zw.X, zw.Y)
    {
    }

    /// <summary>
    /// Creates a new value of size 4 with the components assigned from the parameters.
    /// </summary>
    /// <param name="xy">Value to assign to the first 2 components.</param>
    /// <param name="z">Value to assign to <see cref="Z"/>.</param>
    /// <param name="w">Value to assign to <see cref="W"/>.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public sbyte4(sbyte2 xy, sbyte z, sbyte w)
        : this(xy.X, xy.Y, z, w)
    {
    }

    /// <summary>
    /// Creates a new instance from a writable read-only span.
    /// </summary>
    /// <param name="span">The span to copy the values from.</param>
    /// <exception cref="ArgumentOutOfRangeException"><paramref name="span"/> must be equal in length or greater than this type.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public sbyte4(ReadOnlySpan<sbyte> span)
    {
        // A span shorter than four elements, including an empty one, is rejected before any memory
        // is read; a longer span is accepted and only its first four elements are used, so (1, 2,
        // 3, 4, 5) yields (1, 2, 3, 4).
        if (span.Length < 4)
        {
            throw new ArgumentOutOfRangeException(nameof(span), "Length must be at least 4.");
        }

        // Reinterprets the span's first element as a byte reference and copies four bytes straight
        // into this instance, which relies on the struct being exactly the four sbyte fields in X,
        // Y, Z, W order; ReadUnaligned is used because the span's start has no alignment
        // guarantee, and without the length check above the read would run past the span.
        this = Unsafe.ReadUnaligned<sbyte4>(ref Unsafe.As<sbyte, byte>(ref MemoryMarshal.GetReference(span)));
    }

    /// <summary>
    /// Lets generic code build the vector from a span through IComponentTuple; it goes through the
    /// public constructor, so short spans throw ArgumentOutOfRangeException here too.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static sbyte4 IComponentTuple<sbyte4, sbyte>.Create(ReadOnlySpan<sbyte> span)
    {
        return new sbyte4(span);
    }

    /// <summary>
    /// Returns a <see cref="sbyte4"/> with elements (1, 0, 0, 0).
    /// </summary>
    public static sbyte4 UnitX => new sbyte4(1, 0, 0, 0);

    /// <summary>
    /// Returns a <see cref="sbyte4"/> with elements (0, 1, 0, 0).
    /// </summary>
    public static sbyte4 UnitY => new sbyte4(0, 1, 0, 0);

    /// <summary>
    /// Returns a <see cref="sbyte4"/> with elements (0, 0, 1, 0).
    /// </summary>
    public static sbyte4 UnitZ => new sbyte4(0, 0, 1, 0);

    /// <summary>
    /// Returns a <see cref="sbyte4"/> with elements (0, 0, 0, 1).
    /// </summary>
    public static sbyte4 UnitW => new sbyte4(0, 0, 0, 1);

    /// <summary>
    /// Indexes the components as 0 = X, 1 = Y, 2 = Z, 3 = W by offsetting from the X field, so it
    /// depends on the same contiguous field layout as the span members.
    /// </summary>
    public sbyte this[int index]
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get
        {
            // Casting to uint folds the negative check into the upper-bound check: -1 becomes
            // 4294967295, which is not below 4, so a negative index and an index of 4 or more both
            // throw.
            if ((uint)index >= ComponentCount)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            // AsRef removes the readonly from the in reference so Unsafe.Add can be used inside a
            // readonly getter; the reference is only read here. Index 2 steps two bytes past X and
            // returns Z.
            return Unsafe.Add(ref Unsafe.AsRef(in X), index);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set
        {
            // The setter repeats the range check because a write past W would land outside the
            // struct.
            if ((uint)index >= ComponentCount)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            // Writes through a reference to this instance's own storage: index 3 offsets three
            // bytes from X and replaces W.
            Unsafe.Add(ref X, index) = value;
        }
    }

    /// <summary>
    /// Deconstructs components into an out variables.
    /// </summary>
    /// <param name="x">Value of the <see cref="X"/> component.</param>
    /// <param name="y">Value of the <see cref="Y"/> component.</param>
    /// <param name="z">Value of the <see cref="Z"/> component.</param>
    /// <param name="w">Value of the <see cref="W"/> component.</param>
    public readonly void Deconstruct(out sbyte x, out sbyte y, out sbyte z, out sbyte w)
    {
        // Enables tuple-style deconstruction such as var (x, y, z, w) = v; each out value is a
        // separate sbyte, so later changes to the vector do not reach them.
        x = X;
        y = Y;
        z = Z;
        w = W;
    }

    /// <summary>
    /// Creates a span that directly maps to the underlying memory of this instance.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public Span<sbyte> AsSpan()
    {
        // The span aliases this instance's bytes rather than holding a copy: writing span[1] = 5
        // sets Y, and later changes to the fields show up through the span.
        return MemoryMarshal.CreateSpan<sbyte>(ref Unsafe.As<sbyte4, sbyte>(ref this), ComponentCount);
    }

    /// <summary>
    /// Creates a read-only span that directly maps to the underlying memory of this instance.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly ReadOnlySpan<sbyte> AsReadOnlySpan()
    {
        // AsRef removes the readonly from this so the same reinterpreting cast works in a readonly
        // member; only a read-only span is handed out, so the instance can't be changed through
        // it.
        return MemoryMarshal.CreateReadOnlySpan<sbyte>(ref Unsafe.As<sbyte4, sbyte>(ref Unsafe.AsRef(in this)), ComponentCount);
    }

    /// <summary>
    /// Computes the length (magnitude) of the vector.<br/>
    /// </summary>
    /// <see cref="LengthSquared"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly float Length()
    {
        // Each product is promoted to int, so no term can overflow: the largest is (-128)^2 =
        // 16384 and the sum is at most 65536. The root is taken in double and narrowed to float;
        // for (1, 2, 2, 4) the sum is 1 + 4 + 4 + 16 = 25 and the result is 5.
        return (float)Math.Sqrt(X * X + Y * Y + Z * Z + W * W);
    }

    /// <summary>
    /// Returns the length of the vector squared. This operation is cheaper than Length().<br/>
    /// </summary>
    /// <see cref="Length"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly int LengthSquared()
    {
        // Reuses Dot with the vector against itself, giving the same int sum of squares as Length
        // without the root, at most 65536 for (-128, -128, -128, -128).
        return Dot(this, this);
    }

    /// <summary>
    /// Returns the Euclidean distance between the two vectors.<br/>
    /// </summary>
    /// <see cref="DistanceSquared"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float Distance(sbyte4 a, sbyte4 b)
    {
        // Differences are computed in int, from -255 to 255, so 127 - (-128) gives 255 here
        // instead of wrapping as sbyte subtraction through operator - would. For a = (3, 0, 0, 0)
        // and b = (0, 4, 0, 0) the squares are 9 and 16, the sum 25 and the distance 5.
        return (float)Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y) + (a.Z - b.Z) * (a.Z - b.Z) + (a.W - b.W) * (a.W - b.W));
    }

    /// <summary>
    /// Returns the Euclidean distance squared between the two vectors. This operation is cheaper than Distance().<br/>
    /// </summary>
    /// <see cref="Distance"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int DistanceSquared(sbyte4 a, sbyte4 b)
    {
        // Same int sum as Distance without the square root; the largest possible value is 4 *
        // 255^2 = 260100, well inside int range.
        return (a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y) + (a.Z - b.Z) * (a.Z - b.Z) + (a.W - b.W) * (a.W - b.W);
    }

    /// <summary>
    /// Returns the dot product between the two vectors.<br/>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int Dot(sbyte4 a, sbyte4 b)
    {
        // Products and sum are int, so nothing wraps: (1, 2, 3, 4) dot (5, 6, 7, 8) is 5 + 12 + 21
        // + 32 = 70, which would not fit the pattern of an sbyte result for larger inputs; the
        // extreme is 4 * 16384 = 65536.
        return a.X * b.X + a.Y * b.Y + a.Z * b.Z + a.W * b.W;
    }

    /// <summary>
    /// The IBinaryNumber form must return one bool, so it is true only when all four components are
    /// powers of two; the public IsPow2 below gives the per-component answer. sbyte.IsPow2 is false
    /// for zero and negative values, so (1, 2, 4, 0) gives false.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool IBinaryNumber<sbyte4>.IsPow2(sbyte4 value)
    {
        return sbyte.IsPow2(value.X) && sbyte.IsPow2(value.Y) && sbyte.IsPow2(value.Z) && sbyte.IsPow2(value.W);
    }

    /// <summary>
    /// Applies sbyte.Log2 to each component, giving the floor of the base-2 logarithm as an sbyte:
    /// (1, 8, 9, 100) becomes (0, 3, 3, 6), and a zero component gives 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte4 Log2(sbyte4 value)
    {
        return new sbyte4(
            sbyte.Log2(value.X),
            sbyte.Log2(value.Y),
            sbyte.Log2(value.Z),
            sbyte.Log2(value.W));
    }

    /// <summary>
    /// C# promotes both operands to int before the bitwise operation, so the cast back to sbyte is
    /// needed to compile; the result always fits because combining two sign-extended bytes gives
    /// the sign extension of the combined byte, e.g. -1 &amp; 5 is 5.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte4 operator &(sbyte4 a, sbyte4 b)
    {
        return new sbyte4(
            (sbyte)(a.X & b.X),
            (sbyte)(a.Y & b.Y),
            (sbyte)(a.Z & b.Z),
            (sbyte)(a.W & b.W));
    }

    /// <summary>
    /// Same int promotion and narrowing as operator &amp;: (-128, 1, 0, 3) | (1, 2, 0, 4) gives
    /// (-127, 3, 0, 7).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte4 operator |(sbyte4 a, sbyte4 b)
    {
        return new sbyte4(
            (sbyte)(a.X | b.X),
            (sbyte)(a.Y | b.Y),
            (sbyte)(a.Z | b.Z),
            (sbyte)(a.W | b.W));
    }

    /// <summary>
    /// Per-component exclusive or; x ^ x is zero in every component, and x ^ NegativeOne equals ~x.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte4 operator ^(sbyte4 a, sbyte4 b)
    {
        return new sbyte4(
            (sbyte)(a.X ^ b.X),
            (sbyte)(a.Y ^ b.Y),
            (sbyte)(a.Z ^ b.Z),
            (sbyte)(a.W ^ b.W));
    }

    /// <summary>
    /// ~ on the int-promoted value flips all 32 bits, which is the sign extension of the flipped
    /// byte, so narrowing keeps it exact: ~0 is -1, ~5 is -6, and in general ~v equals -v - 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte4 operator ~(sbyte4 value)
    {
        return new sbyte4(
            (sbyte)~value.X,
            (sbyte)~value.Y,
            (sbyte)~value.Z,
            (sbyte)~value.W);
    }

    /// <summary>
    /// Per-component form of the power-of-two test, returning a bool4 mask instead of one combined
    /// answer: (1, 3, -4, 64) gives (true, false, false, true).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsPow2(sbyte4 value)
    {
        return new bool4(
            sbyte.IsPow2(value.X),
            sbyte.IsPow2(value.Y),
            sbyte.IsPow2(value.Z),
            sbyte.IsPow2(value.W));
    }

    /// <summary>
    /// sbyte.PopCount counts set bits in the 8-bit two's-complement pattern, so negative components
    /// count their sign bits too: (0, 7, -1, -128) becomes (0, 3, 8, 1).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte4 PopCount(sbyte4 value)
    {
        return new sbyte4(
            sbyte.PopCount(value.X),
            sbyte.PopCount(value.Y),
            sbyte.PopCount(value.Z),
            sbyte.PopCount(value.W));
    }

    /// <summary>
    /// Leading zeros are counted within 8 bits: 1 gives 7, 0 gives 8, and any negative component
    /// gives 0 because its top bit is set.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte4 LeadingZeroCount(sbyte4 value)
    {
        return new sbyte4(
            sbyte.LeadingZeroCount(value.X),
            sbyte.LeadingZeroCount(value.Y),
            sbyte.LeadingZeroCount(value.Z),
            sbyte.LeadingZeroCount(value.W));
    }

    /// <summary>
    /// Trailing zeros within 8 bits: 8 gives 3, -128 gives 7 and 0 gives 8.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte4 TrailingZeroCount(sbyte4 value)
    {
        return new sbyte4(
            sbyte.TrailingZeroCount(value.X),
            sbyte.TrailingZeroCount(value.Y),
            sbyte.TrailingZeroCount(value.Z),
            sbyte.TrailingZeroCount(value.W));
    }

    /// <summary>
    /// Rotates each component's 8-bit pattern by the same amount, with bits leaving the top
    /// re-entering at the bottom, so the sign can change: 64 (0x40) rotated left by 1 becomes -128
    /// (0x80), and -128 rotated left by 1 becomes 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte4 RotateLeft(sbyte4 value, int rotateAmount)
    {
        return new sbyte4(
            sbyte.RotateLeft(value.X, rotateAmount),
            sbyte.RotateLeft(value.Y, rotateAmount),
            sbyte.RotateLeft(value.Z, rotateAmount),
            sbyte.RotateLeft(value.W, rotateAmount));
    }

    /// <summary>
    /// Inverse of RotateLeft for the same amount: 1 rotated right by 1 moves its low bit into the
    /// sign bit and becomes -128.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte4 RotateRight(sbyte4 value, int rotateAmount)
    {
        return new sbyte4(
            sbyte.RotateRight(value.X, rotateAmount),
            sbyte.RotateRight(value.Y, rotateAmount),
            sbyte.RotateRight(value.Z, rotateAmount),
            sbyte.RotateRight(value.W, rotateAmount));
    }

    /// <summary>
    /// Zero and One build a new value on each access; Zero equals default(sbyte4), and One is (1,
    /// 1, 1, 1), the component-wise multiplicative identity rather than a unit vector.
    /// </summary>
    public static sbyte4 Zero => new sbyte4(0);

    public static sbyte4 One => new sbyte4(1);

    /// <summary>
    /// The explicit generic-math identities map onto Zero and One, so AdditiveIdentity + v and
    /// MultiplicativeIdentity * v both give back v component by component.
    /// </summary>
    static sbyte4 IAdditiveIdentity<sbyte4, sbyte4>.AdditiveIdentity => Zero;

    static sbyte4 IMultiplicativeIdentity<sbyte4, sbyte4>.MultiplicativeIdentity => One;
}

public partial struct sbyte4
{
    /// <summary>
    /// Copies the components of the vector to a given <paramref name="destination" />.
    /// </summary>
    /// <param name="destination">The destination span.</param>
    /// <exception cref="System.ArgumentException">If number of destination elements is less than <see cref="ComponentCount"/>.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly void CopyTo(Span<sbyte> destination)
    {
        // A destination shorter than four elements throws ArgumentException before anything is
        // written, so a failed call leaves it untouched; a longer one receives the components in
        // its first four slots and keeps the rest.
        if (destination.Length < ComponentCount)
        {
            throw new ArgumentException("Length must be at least 4.", nameof(destination));
        }

        // Copies the whole 4-byte struct in one unaligned write, which relies on the X, Y, Z, W
        // field order matching the element order of the destination.
        Unsafe.WriteUnaligned(ref Unsafe.As<sbyte, byte>(ref MemoryMarshal.GetReference(destination)), this);
    }

    /// <summary>
    /// Copies the components of the vector to a given <paramref name="destination" />.
    /// </summary>
    /// <param name="destination">The destination array.</param>
    /// <returns>True if the copy completed successfully, otherwise false (if the <paramref name="destination"/> is too small).</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool TryCopyTo(Span<sbyte> destination)
    {
        // Unlike CopyTo, a too-short destination is reported by returning false rather than
        // throwing, and nothing is written in that case.
        if (destination.Length < ComponentCount)
        {
            return false;
        }

        Unsafe.WriteUnaligned(ref Unsafe.As<sbyte, byte>(ref MemoryMarshal.GetReference(destination)), this);
        return true;
    }

    /// <inheritdoc/>
    public override readonly int GetHashCode() => HashCode.Combine(X, Y, Z, W);

    /// <inheritdoc/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool Equals(sbyte4 other) => X.Equals(other.X) && Y.Equals(other.Y) && Z.Equals(other.Z) && W.Equals(other.W);

    /// <inheritdoc/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override readonly bool Equals([NotNullWhen(true)] object? obj) => obj is sbyte4 x && Equals(x);

    /// <summary>
    /// Component-wise equality, true only when all four pairs match; it agrees with Equals(sbyte4),
    /// and != further down is its exact negation.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator ==(sbyte4 a, sbyte4 b)
    {
        return (a.X == b.X && a.Y == b.Y && a.Z == b.Z && a.W == b.W);
    }

    /// <summary>
    /// Returns the string representation of this instance.
    /// </summary>
    public override readonly string ToString()
    {
        // Uses the general format and the current culture, so the same vector can print
        // differently depending on the thread's culture.
        return ToString("G", CultureInfo.CurrentCulture);
    }

    /// <summary>
    /// Returns the string representation of this instance.
    /// </summary>
    /// <param name="format">Format used for components.</param>
    public readonly string ToString(string format)
    {
        // Keeps the current culture while the caller picks the component format; with "X2" each
        // component prints as a two-digit hex byte, so -1 prints as FF.
        return ToString(format, CultureInfo.CurrentCulture);
    }

    /// <summary>
    /// Returns the string representation of this instance.
    /// </summary>
    /// <param name="format">Format used for components.</param>
    /// <param name="formatProvider">Format provider used for components.</param>
    public readonly string ToString(string format, IFormatProvider formatProvider)
    {
        // The separator between components is taken from the provider's number group separator, so
        // it follows the culture: with a comma, (1, 2, 3, 4) prints as <1, 2, 3, 4>, and with a
        // period it prints as <1. 2. 3. 4>.
        string listSeparator = NumberFormatInfo.GetInstance(formatProvider).NumberGroupSeparator;
        // Every component is formatted with the same format and provider, then the four are
        // wrapped in angle brackets with the separator and a space between them.
        return $"<{X.ToString(format, formatProvider)}{listSeparator} {Y.ToString(format, formatProvider)}{listSeparator} {Z.ToString(format, formatProvider)}{listSeparator} {W.ToString(format, formatProvider)}>";
    }

    /// <inheritdoc/>
    public readonly bool TryFormat(Span<char> destination, out int charsWritten, ReadOnlySpan<char> format, IFormatProvider provider)
    {
        // Span-based formatting is delegated to StringHelpers with sbyte as the component type;
        // its return value and charsWritten are passed back unchanged.
        return StringHelpers.TryFormat<sbyte4, sbyte>(this, destination, out charsWritten, format, provider);
    }

    /// <inheritdoc/>
    public readonly bool TryFormat(Span<byte> destination, out int bytesWritten, ReadOnlySpan<char> format, IFormatProvider provider)
    {
        // Byte-span counterpart of the char overload, passed through to StringHelpers in the same
        // way.
        return StringHelpers.TryFormat<sbyte4, sbyte>(this, destination, out bytesWritten, format, provider);
    }

    /// <inheritdoc/>
    public static sbyte4 Parse(string s, IFormatProvider provider)
    {
        // Null is rejected with ArgumentNullException before the string becomes a span; this
        // overload parses with NumberStyles.Integer.
        ArgumentNullException.ThrowIfNull(s);
        return Parse(s.AsSpan(), NumberStyles.Integer, provider);
    }

    /// <inheritdoc/>
    public static sbyte4 Parse(ReadOnlySpan<char> s, IFormatProvider? provider = null)
    {
        // Span overload that defaults to NumberStyles.Integer; provider may be null.
        return Parse(s, NumberStyles.Integer, provider);
    }

    /// <inheritdoc/>
    public static sbyte4 Parse(string s, NumberStyles style, IFormatProvider provider)
    {
        ArgumentNullException.ThrowIfNull(s);
        return Parse(s.AsSpan(), style, provider);
    }

    /// <inheritdoc/>
    public static sbyte4 Parse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider provider)
    {
        // All Parse overloads end here: the text goes to TryParse, and a failure becomes a
        // FormatException that quotes the input.
        if (!TryParse(s, style, provider, out sbyte4 result))
        {
            throw new FormatException($"'{s}' is not in a valid {nameof(sbyte4)} format.");
        }

        return result;
    }

    /// <inheritdoc/>
    public static bool TryParse([NotNullWhen(true)] string? s, IFormatProvider? provider, out sbyte4 result)
    {
        // A null string becomes an empty span through AsSpan, so null is passed on as empty text
        // instead of throwing; what that yields is decided by StringHelpers.TryParse.
        return TryParse(s.AsSpan(), NumberStyles.Integer, provider, out result);
    }

    /// <inheritdoc/>
    public static bool TryParse(ReadOnlySpan<char> s, IFormatProvider? provider, out sbyte4 result)
    {
        return TryParse(s, NumberStyles.Integer, provider, out result);
    }

    /// <inheritdoc/>
    public static bool TryParse([NotNullWhen(true)] string? s, NumberStyles style, IFormatProvider provider, out sbyte4 result)
    {
        return TryParse(s.AsSpan(), style, provider, out result);
    }

    /// <inheritdoc/>
    public static bool TryParse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider, out sbyte4 result)
    {
        // Every TryParse overload ends here, delegating to StringHelpers with sbyte as the
        // component type and passing style and provider through.
        return StringHelpers.TryParse<sbyte4, sbyte>(s, style, provider, out result);
    }

    /// <inheritdoc cref="INumberBase{TSelf}"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte4 Abs(sbyte4 value)
    {
        // Each component goes through WrappingAbs, so the call does not throw: (-3, 4, -128, 0)
        // becomes (3, 4, -128, 0).
        return new sbyte4(
            WrappingAbs(value.X),
            WrappingAbs(value.Y),
            WrappingAbs(value.Z),
            WrappingAbs(value.W));
    }

    /// <summary>
    /// Negation happens in int, so -(-128) is 128; the cast to sbyte wraps it back to -128 in the
    /// default unchecked context, since 128 has no sbyte representation.
    /// </summary>
    private static sbyte WrappingAbs(sbyte value) => (sbyte)(value < 0 ? -value : value);

    /// <summary>
    /// An integer vector has one representation per value and no complex or imaginary part, so
    /// these answers are fixed.
    /// </summary>
    static bool INumberBase<sbyte4>.IsCanonical(sbyte4 value) => true;
    static bool INumberBase<sbyte4>.IsComplexNumber(sbyte4 value) => false;
    static bool INumberBase<sbyte4>.IsImaginaryNumber(sbyte4 value) => false;

    /// <summary>
    /// Generic-math form: true only when every component is even. Masking the low bit also works
    /// for negatives in two's complement, so -4 counts as even.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<sbyte4>.IsEvenInteger(sbyte4 value) => (value.X & 1) == 0 && (value.Y & 1) == 0 && (value.Z & 1) == 0 && (value.W & 1) == 0;

    /// <summary>
    /// True only when all components are odd; -3 &amp; 1 is 1 in two's complement, so negative odd
    /// values are recognised. A vector such as (1, 2, 3, 4) is neither even nor odd here.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<sbyte4>.IsOddInteger(sbyte4 value) => (value.X & 1) == 1 && (value.Y & 1) == 1 && (value.Z & 1) == 1 && (value.W & 1) == 1;

    /// <summary>
    /// Needs all four components below zero; a mixed vector like (-1, 2, -3, -4) is neither
    /// negative nor positive through these two members.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<sbyte4>.IsNegative(sbyte4 value) => value.X < 0 && value.Y < 0 && value.Z < 0 && value.W < 0;

    /// <summary>
    /// Zero counts as positive, so Zero itself is positive here; the result is true only when no
    /// component is negative.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<sbyte4>.IsPositive(sbyte4 value) => value.X >= 0 && value.Y >= 0 && value.Z >= 0 && value.W >= 0;

    /// <summary>
    /// Integers are always finite and never infinite or NaN, so these answers do not depend on the
    /// value.
    /// </summary>
    static bool INumberBase<sbyte4>.IsFinite(sbyte4 value) => true;
    static bool INumberBase<sbyte4>.IsInfinity(sbyte4 value) => false;
    static bool INumberBase<sbyte4>.IsNegativeInfinity(sbyte4 value) => false;
    static bool INumberBase<sbyte4>.IsPositiveInfinity(sbyte4 value) => false;
    static bool INumberBase<sbyte4>.IsInteger(sbyte4 value) => true;
    static bool INumberBase<sbyte4>.IsRealNumber(sbyte4 value) => true;
    static bool INumberBase<sbyte4>.IsNaN(sbyte4 value) => false;

    /// <summary>
    /// Normal here means no component is zero, so (1, 0, 3, 4) is not normal; integers have no
    /// subnormals, so IsSubnormal is always false.
    /// </summary>
    static bool INumberBase<sbyte4>.IsNormal(sbyte4 value) => value.X != 0 && value.Y != 0 && value.Z != 0 && value.W != 0;
    static bool INumberBase<sbyte4>.IsSubnormal(sbyte4 value) => false;

    /// <inheritdoc cref="INumberBase{TSelf}"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte4 MaxMagnitude(sbyte4 a, sbyte4 b)
    {
        // Per component, picks the input with the larger absolute value and keeps its sign: (-5,
        // 2) against (3, -7) in the first two components gives (-5, -7).
        return new sbyte4(
            sbyte.MaxMagnitude(a.X, b.X),
            sbyte.MaxMagnitude(a.Y, b.Y),
            sbyte.MaxMagnitude(a.Z, b.Z),
            sbyte.MaxMagnitude(a.W, b.W));
    }

    /// <inheritdoc cref="INumberBase{TSelf}"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte4 MaxMagnitudeNumber(sbyte4 a, sbyte4 b)
    {
        // Integers have no NaN, so this makes the same sbyte.MaxMagnitude calls and gives the same
        // result as MaxMagnitude.
        return new sbyte4(
            sbyte.MaxMagnitude(a.X, b.X),
            sbyte.MaxMagnitude(a.Y, b.Y),
            sbyte.MaxMagnitude(a.Z, b.Z),
            sbyte.MaxMagnitude(a.W, b.W));
    }

    /// <inheritdoc cref="INumberBase{TSelf}"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte4 MinMagnitude(sbyte4 a, sbyte4 b)
    {
        // Per component, keeps the input with the smaller absolute value and its sign: -5 against
        // 3 gives 3, and -2 against 7 gives -2.
        return new sbyte4(
            sbyte.MinMagnitude(a.X, b.X),
            sbyte.MinMagnitude(a.Y, b.Y),
            sbyte.MinMagnitude(a.Z, b.Z),
            sbyte.MinMagnitude(a.W, b.W));
    }

    /// <inheritdoc cref="INumberBase{TSelf}"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte4 MinMagnitudeNumber(sbyte4 a, sbyte4 b)
    {
        // Same calls and result as MinMagnitude, since there is no NaN to handle differently.
        return new sbyte4(
            sbyte.MinMagnitude(a.X, b.X),
            sbyte.MinMagnitude(a.Y, b.Y),
            sbyte.MinMagnitude(a.Z, b.Z),
            sbyte.MinMagnitude(a.W, b.W));
    }

    /// <inheritdoc cref="INumberBase{TSelf}"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte4 Negate(sbyte4 value) => -value;

    /// <summary>
    /// Addition happens in int and is narrowed by the cast, so it wraps in the default unchecked
    /// context: 100 + 100 is 200, which becomes -56.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte4 operator +(sbyte4 a, sbyte4 b)
    {
        return new sbyte4(
            (sbyte)(a.X + b.X),
            (sbyte)(a.Y + b.Y),
            (sbyte)(a.Z + b.Z),
            (sbyte)(a.W + b.W));
    }

    /// <summary>
    /// Subtraction wraps the same way: -128 - 1 is -129 in int and becomes 127.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte4 operator -(sbyte4 a, sbyte4 b)
    {
        return new sbyte4(
            (sbyte)(a.X - b.X),
            (sbyte)(a.Y - b.Y),
            (sbyte)(a.Z - b.Z),
            (sbyte)(a.W - b.W));
    }

    /// <summary>
    /// Component-wise product, not a dot product; products wrap after narrowing, so 16 * 16 = 256
    /// becomes 0 and 12 * 11 = 132 becomes -124.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte4 operator *(sbyte4 a, sbyte4 b)
    {
        return new sbyte4(
            (sbyte)(a.X * b.X),
            (sbyte)(a.Y * b.Y),
            (sbyte)(a.Z * b.Z),
            (sbyte)(a.W * b.W));
    }

    /// <summary>
    /// Integer division per component, truncating toward zero, so -7 / 2 is -3. A zero in any
    /// component of b throws DivideByZeroException, and -128 / -1 is 128 in int, which narrows back
    /// to -128.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte4 operator /(sbyte4 a, sbyte4 b)
    {
        return new sbyte4(
            (sbyte)(a.X / b.X),
            (sbyte)(a.Y / b.Y),
            (sbyte)(a.Z / b.Z),
            (sbyte)(a.W / b.W));
    }

    /// <summary>
    /// Negation in int, then narrowed: every component flips sign except -128, which stays -128.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte4 operator -(sbyte4 a)
    {
        return new sbyte4(
            (sbyte)(-a.X),
            (sbyte)(-a.Y),
            (sbyte)(-a.Z),
            (sbyte)(-a.W));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte4 operator +(sbyte4 a) => a;

    /// <summary>
    /// Conversions into sbyte4 go through NumberConversion with sbyte as the component type; the
    /// Checked, Saturating and Truncating type arguments select the mode and are the only
    /// difference between the three From members.
    /// </summary>
    static bool INumberBase<sbyte4>.TryConvertFromChecked<TOther>(TOther value, out sbyte4 result)
        => NumberConversion.TryConvertFrom<sbyte4, sbyte, TOther, NumberConversion.Checked>(value, out result);

    /// <summary>
    /// No conversion out of sbyte4 is done here: result is set to default and false is returned for
    /// every TOther, which the MaybeNullWhen(false) attribute lets callers expect.
    /// </summary>
    static bool INumberBase<sbyte4>.TryConvertToChecked<TOther>(sbyte4 value, [MaybeNullWhen(false)] out TOther result)
    {
        result = default;
        return false;
    }

    static bool INumberBase<sbyte4>.TryConvertFromSaturating<TOther>(TOther value, out sbyte4 result)
        => NumberConversion.TryConvertFrom<sbyte4, sbyte, TOther, NumberConversion.Saturating>(value, out result);

    /// <summary>
    /// Same as the checked form: default result and false for every target type.
    /// </summary>
    static bool INumberBase<sbyte4>.TryConvertToSaturating<TOther>(sbyte4 value, [MaybeNullWhen(false)] out TOther result)
    {
        result = default;
        return false;
    }

    static bool INumberBase<sbyte4>.TryConvertFromTruncating<TOther>(TOther value, out sbyte4 result)
        => NumberConversion.TryConvertFrom<sbyte4, sbyte, TOther, NumberConversion.Truncating>(value, out result);

    /// <summary>
    /// Same as the other two To members: default result and false.
    /// </summary>
    static bool INumberBase<sbyte4>.TryConvertToTruncating<TOther>(sbyte4 value, [MaybeNullWhen(false)] out TOther result)
    {
        result = default;
        return false;
    }

    /// <summary>
    /// Scalar-first multiply that forwards to operator *(sbyte, sbyte4) further down.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte4 Multiply(sbyte a, sbyte4 b)
    {
        return a * b;
    }

    /// <summary>
    /// Scales every component by the same scalar in int and narrows, so (64, -64, 1, 0) * 2 gives
    /// (-128, -128, 2, 0).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte4 operator *(sbyte4 a, sbyte b)
    {
        return new sbyte4(
            (sbyte)(a.X * b),
            (sbyte)(a.Y * b),
            (sbyte)(a.Z * b),
            (sbyte)(a.W * b));
    }

    /// <summary>
    /// Divides each component by the scalar, truncating toward zero; a zero scalar throws
    /// DivideByZeroException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte4 operator /(sbyte4 a, sbyte b)
    {
        return new sbyte4(
            (sbyte)(a.X / b),
            (sbyte)(a.Y / b),
            (sbyte)(a.Z / b),
            (sbyte)(a.W / b));
    }

    /// <summary>
    /// Mirror of the vector-first scalar multiply; integer multiplication commutes, so both orders
    /// give equal results, including the same wrapping.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte4 operator *(sbyte a, sbyte4 b)
    {
        return new sbyte4(
            (sbyte)(a * b.X),
            (sbyte)(a * b.Y),
            (sbyte)(a * b.Z),
            (sbyte)(a * b.W));
    }

    /// <summary>
    /// Applies Max against min first, then Min against max, so if a component of min exceeds the
    /// matching one of max, max wins: value 5 with min 10 and max 3 gives Max = 10, then Min = 3.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte4 Clamp(sbyte4 value, sbyte4 min, sbyte4 max)
    {
        return Min(Max(value, min), max);
    }

    /// <summary>
    /// Per-component maximum; the result can mix components from both inputs, e.g. (1, 9, 3, 0) and
    /// (4, 2, 3, -1) give (4, 9, 3, 0).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte4 Max(sbyte4 a, sbyte4 b)
    {
        return new sbyte4(
            sbyte.Max(a.X, b.X),
            sbyte.Max(a.Y, b.Y),
            sbyte.Max(a.Z, b.Z),
            sbyte.Max(a.W, b.W));
    }

    /// <summary>
    /// Per-component minimum, mixing components from both inputs in the same way as Max.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte4 Min(sbyte4 a, sbyte4 b)
    {
        return new sbyte4(
            sbyte.Min(a.X, b.X),
            sbyte.Min(a.Y, b.Y),
            sbyte.Min(a.Z, b.Z),
            sbyte.Min(a.W, b.W));
    }

    /// <summary>
    /// Without NaN, the Number and Native variants have nothing extra to handle, so they forward to
    /// Max, Min and Clamp.
    /// </summary>
    static sbyte4 INumber<sbyte4>.MaxNumber(sbyte4 a, sbyte4 b) => Max(a, b);

    static sbyte4 INumber<sbyte4>.MinNumber(sbyte4 a, sbyte4 b) => Min(a, b);

    /// <summary>
    /// Gives each component the magnitude of value with the sign of sign; a zero in sign counts as
    /// non-negative, so CopySign(-5, 0) is 5 and CopySign(5, -2) is -5.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte4 CopySign(sbyte4 value, sbyte4 sign)
    {
        return new sbyte4(
            sbyte.CopySign(value.X, sign.X),
            sbyte.CopySign(value.Y, sign.Y),
            sbyte.CopySign(value.Z, sign.Z),
            sbyte.CopySign(value.W, sign.W));
    }

    static sbyte4 INumber<sbyte4>.ClampNative(sbyte4 value, sbyte4 min, sbyte4 max) => Clamp(value, min, max);

    static sbyte4 INumber<sbyte4>.MaxNative(sbyte4 a, sbyte4 b) => Max(a, b);

    static sbyte4 INumber<sbyte4>.MinNative(sbyte4 a, sbyte4 b) => Min(a, b);

    /// <summary>
    /// Four component signs can't be returned as one int, so the interface member throws
    /// NotSupportedException rather than picking a component.
    /// </summary>
    static int INumber<sbyte4>.Sign(sbyte4 value) => throw new NotSupportedException($"{nameof(sbyte4)} has no scalar sign.");

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte4 operator %(sbyte4 a, sbyte4 b)
    {
        // Remainder per component; its sign follows the dividend, so -7 % 3 is -1 and 7 % -3 is 1.
        // A zero divisor component throws DivideByZeroException.
        return new sbyte4(
            (sbyte)(a.X % b.X),
            (sbyte)(a.Y % b.Y),
            (sbyte)(a.Z % b.Z),
            (sbyte)(a.W % b.W));
    }
}

public partial struct sbyte4
{
    /// <summary>
    /// Ordering through IComparable is refused: any CompareTo call through these interfaces,
    /// including from a sort, throws NotSupportedException, since components can compare in
    /// different directions.
    /// </summary>
    int IComparable.CompareTo(object? obj) => throw new NotSupportedException($"{nameof(sbyte4)} has no total order.");
    int IComparable<sbyte4>.CompareTo(sbyte4 other) => throw new NotSupportedException($"{nameof(sbyte4)} has no total order.");

    /// <summary>
    /// The interface comparison operators must return one bool, so they throw; code using &lt; on
    /// sbyte4 directly binds to the public operators below and gets a bool4, while generic code
    /// constrained to IComparisonOperators reaches these and throws.
    /// </summary>
    static bool IComparisonOperators<sbyte4, sbyte4, bool>.operator <(sbyte4 a, sbyte4 b) => throw new NotSupportedException($"{nameof(sbyte4)} has no total order.");
    static bool IComparisonOperators<sbyte4, sbyte4, bool>.operator <=(sbyte4 a, sbyte4 b) => throw new NotSupportedException($"{nameof(sbyte4)} has no total order.");
    static bool IComparisonOperators<sbyte4, sbyte4, bool>.operator >(sbyte4 a, sbyte4 b) => throw new NotSupportedException($"{nameof(sbyte4)} has no total order.");
    static bool IComparisonOperators<sbyte4, sbyte4, bool>.operator >=(sbyte4 a, sbyte4 b) => throw new NotSupportedException($"{nameof(sbyte4)} has no total order.");

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator !=(sbyte4 a, sbyte4 b)
    {
        // True as soon as any component differs, the exact negation of ==.
        return (a.X != b.X || a.Y != b.Y || a.Z != b.Z || a.W != b.W);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator <(sbyte4 a, sbyte4 b)
    {
        // Per-component comparison mask: (1, 5, 3, 0) < (2, 5, 1, 9) gives (true, false, false,
        // true).
        return new bool4(
            a.X < b.X,
            a.Y < b.Y,
            a.Z < b.Z,
            a.W < b.W);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator <=(sbyte4 a, sbyte4 b)
    {
        // Includes equality per component: (1, 5, 3, 0) <= (2, 5, 1, 9) gives (true, true, false,
        // true).
        return new bool4(
            a.X <= b.X,
            a.Y <= b.Y,
            a.Z <= b.Z,
            a.W <= b.W);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator >(sbyte4 a, sbyte4 b)
    {
        // Mask of components where a is strictly greater; with the inputs above it gives (false,
        // false, true, false).
        return new bool4(
            a.X > b.X,
            a.Y > b.Y,
            a.Z > b.Z,
            a.W > b.W);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator >=(sbyte4 a, sbyte4 b)
    {
        // Mask of components where a is greater or equal; it is always the complement of the <
        // mask for the same inputs.
        return new bool4(
            a.X >= b.X,
            a.Y >= b.Y,
            a.Z >= b.Z,
            a.W >= b.W);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsZero(sbyte4 value)
    {
        // Per-component zero mask: (0, 3, 0, -1) gives (true, false, true, false).
        return new bool4(
            value.X == 0,
            value.Y == 0,
            value.Z == 0,
            value.W == 0);
    }

    /// <summary>
    /// Through INumberBase a vector is zero only when every component is.
    /// </summary>
    static bool INumberBase<sbyte4>.IsZero(sbyte4 value) => IsZero(value).All;

    /// <summary>
    /// Adds one to every component.
    /// </summary>
    public static sbyte4 operator ++(sbyte4 value) => value + One;

    /// <summary>
    /// Subtracts one from every component.
    /// </summary>
    public static sbyte4 operator --(sbyte4 value) => value - One;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsEvenInteger(sbyte4 value)
    {
        // Unlike the explicit INumberBase member, which needs every component even, this returns
        // one flag per component: (2, 3, -4, 0) gives (true, false, true, true).
        return new bool4(
            sbyte.IsEvenInteger(value.X),
            sbyte.IsEvenInteger(value.Y),
            sbyte.IsEvenInteger(value.Z),
            sbyte.IsEvenInteger(value.W));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsOddInteger(sbyte4 value)
    {
        // One flag per component: (2, 3, -5, 0) gives (false, true, true, false), as zero is even
        // and never odd.
        return new bool4(
            sbyte.IsOddInteger(value.X),
            sbyte.IsOddInteger(value.Y),
            sbyte.IsOddInteger(value.Z),
            sbyte.IsOddInteger(value.W));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsNegative(sbyte4 value)
    {
        // sbyte.IsNegative per component flags only values below zero, so a zero component gives
        // false.
        return new bool4(
            sbyte.IsNegative(value.X),
            sbyte.IsNegative(value.Y),
            sbyte.IsNegative(value.Z),
            sbyte.IsNegative(value.W));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsPositive(sbyte4 value)
    {
        // sbyte.IsPositive per component treats zero as positive, so (0, -1, 5, -128) gives (true,
        // false, true, false).
        return new bool4(
            sbyte.IsPositive(value.X),
            sbyte.IsPositive(value.Y),
            sbyte.IsPositive(value.Z),
            sbyte.IsPositive(value.W));
    }

    /// <summary>
    /// (-1, -1, -1, -1), with every bit set, built fresh on each access like Zero and One.
    /// </summary>
    public static sbyte4 NegativeOne => new sbyte4(-1);
}

public partial struct sbyte4
{
    /// <summary>
    /// Converter-based packing: VectorPack.Pack receives the source vector by readonly reference
    /// and the converter, writes the packed result into value, and that value is returned; the type
    /// arguments name the source component, source vector, target component and target vector
    /// types.
    /// </summary>
    public static sbyte4 Pack(in byte4 vector, Func<byte, sbyte> elementConverter)
    {
        VectorPack.Pack<byte, byte4, sbyte, sbyte4>(in vector, out sbyte4 value, elementConverter);
        return value;
    }

    /// <summary>
    /// Same path for short4 sources; how values outside the sbyte range end up is decided by the
    /// converter passed in.
    /// </summary>
    public static sbyte4 Pack(in short4 vector, Func<short, sbyte> elementConverter)
    {
        VectorPack.Pack<short, short4, sbyte, sbyte4>(in vector, out sbyte4 value, elementConverter);
        return value;
    }

    public static sbyte4 Pack(in ushort4 vector, Func<ushort, sbyte> elementConverter)
    {
        VectorPack.Pack<ushort, ushort4, sbyte, sbyte4>(in vector, out sbyte4 value, elementConverter);
        return value;
    }

    public static sbyte4 Pack(in int4 vector, Func<int, sbyte> elementConverter)
    {
        VectorPack.Pack<int, int4, sbyte, sbyte4>(in vector, out sbyte4 value, elementConverter);
        return value;
    }

    public static sbyte4 Pack(in uint4 vector, Func<uint, sbyte> elementConverter)
    {
        VectorPack.Pack<uint, uint4, sbyte, sbyte4>(in vector, out sbyte4 value, elementConverter);
        return value;
    }

    /// <summary>
    /// Floating-point sources use the same path; rounding of fractions and handling of out-of-range
    /// values both come from the converter.
    /// </summary>
    public static sbyte4 Pack(in float4 vector, Func<float, sbyte> elementConverter)
    {
        VectorPack.Pack<float, float4, sbyte, sbyte4>(in vector, out sbyte4 value, elementConverter);
        return value;
    }

    public static sbyte4 Pack(in double4 vector, Func<double, sbyte> elementConverter)
    {
        VectorPack.Pack<double, double4, sbyte, sbyte4>(in vector, out sbyte4 value, elementConverter);
        return value;
    }

    /// <summary>
    /// Mode overloads ask PackUtils for a converter matching the mode and forward to the converter
    /// overload; byte, ushort and uint sources are unsigned, unlike sbyte, so they take
    /// Pack.IntegerMixed, defaulting to Cast.
    /// </summary>
    public static sbyte4 Pack(in byte4 vector, Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast)
    {
        return Pack(in vector, PackUtils.Byte.ToSByte(mode));
    }

    /// <summary>
    /// Signed integer sources such as short4 and int4 take Pack.Integer, also defaulting to Cast.
    /// </summary>
    public static sbyte4 Pack(in short4 vector, Pack.Integer mode = Ellatix.Numerics.Pack.Integer.Cast)
    {
        return Pack(in vector, PackUtils.Short.ToSByte(mode));
    }

    public static sbyte4 Pack(in ushort4 vector, Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast)
    {
        return Pack(in vector, PackUtils.UShort.ToSByte(mode));
    }

    public static sbyte4 Pack(in int4 vector, Pack.Integer mode = Ellatix.Numerics.Pack.Integer.Cast)
    {
        return Pack(in vector, PackUtils.Int.ToSByte(mode));
    }

    public static sbyte4 Pack(in uint4 vector, Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast)
    {
        return Pack(in vector, PackUtils.UInt.ToSByte(mode));
    }

    /// <summary>
    /// Floating-point sources take Pack.Float and default to Truncate.
    /// </summary>
    public static sbyte4 Pack(in float4 vector, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate)
    {
        return Pack(in vector, PackUtils.Float.ToSByte(mode));
    }

    public static sbyte4 Pack(in double4 vector, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate)
    {
        return Pack(in vector, PackUtils.Double.ToSByte(mode));
    }

    /// <summary>
    /// Span form of packing: the whole source span, the destination span and the converter go to
    /// VectorPack.Pack in one call, with the source passed by readonly reference.
    /// </summary>
    public static void PackSpan(in ReadOnlySpan<byte4> source, Span<sbyte4> destination, Func<byte, sbyte> elementConverter)
    {
        VectorPack.Pack<byte, byte4, sbyte, sbyte4>(source, destination, elementConverter);
    }

    public static void PackSpan(in ReadOnlySpan<short4> source, Span<sbyte4> destination, Func<short, sbyte> elementConverter)
    {
        VectorPack.Pack<short, short4, sbyte, sbyte4>(source, destination, elementConverter);
    }

    public static void PackSpan(in ReadOnlySpan<ushort4> source, Span<sbyte4> destination, Func<ushort, sbyte> elementConverter)
    {
        VectorPack.Pack<ushort, ushort4, sbyte, sbyte4>(source, destination, elementConverter);
    }

    public static void PackSpan(in ReadOnlySpan<int4> source, Span<sbyte4> destination, Func<int, sbyte> elementConverter)
    {
        VectorPack.Pack<int, int4, sbyte, sbyte4>(source, destination, elementConverter);
    }

    public static void PackSpan(in ReadOnlySpan<uint4> source, Span<sbyte4> destination, Func<uint, sbyte> elementConverter)
    {
        VectorPack.Pack<uint, uint4, sbyte, sbyte4>(source, destination, elementConverter);
    }

    public static void PackSpan(in ReadOnlySpan<float4> source, Span<sbyte4> destination, Func<float, sbyte> elementConverter)
    {
        VectorPack.Pack<float, float4, sbyte, sbyte4>(source, destination, elementConverter);
    }

    public static void PackSpan(in ReadOnlySpan<double4> source, Span<sbyte4> destination, Func<double, sbyte> elementConverter)
    {
        VectorPack.Pack<double, double4, sbyte, sbyte4>(source, destination, elementConverter);
    }

    /// <summary>
    /// Mode-based span overloads pick the converter the same way as the single-vector overloads and
    /// forward to the converter-based PackSpan.
    /// </summary>
    public static void PackSpan(in ReadOnlySpan<byte4> source, Span<sbyte4> destination, Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast)
    {
        PackSpan(in source, destination, PackUtils.Byte.ToSByte(mode));
    }

    public static void PackSpan(in ReadOnlySpan<short4> source, Span<sbyte4> destination, Pack.Integer mode = Ellatix.Numerics.Pack.Integer.Cast)
    {
        PackSpan(in source, destination, PackUtils.Short.ToSByte(mode));
    }

    public static void PackSpan(in ReadOnlySpan<ushort4> source, Span<sbyte4> destination, Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast)
    {
        PackSpan(in source, destination, PackUtils.UShort.ToSByte(mode));
    }

    public static void PackSpan(in ReadOnlySpan<int4> source, Span<sbyte4> destination, Pack.Integer mode = Ellatix.Numerics.Pack.Integer.Cast)
    {
        PackSpan(in source, destination, PackUtils.Int.ToSByte(mode));
    }

    public static void PackSpan(in ReadOnlySpan<uint4> source, Span<sbyte4> destination, Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast)
    {
        PackSpan(in source, destination, PackUtils.UInt.ToSByte(mode));
    }

    /// <summary>
    /// Float and double spans default to Pack.Float.Truncate, like the single-vector float
    /// overloads.
    /// </summary>
    public static void PackSpan(in ReadOnlySpan<float4> source, Span<sbyte4> destination, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate)
    {
        PackSpan(in source, destination, PackUtils.Float.ToSByte(mode));
    }

    public static void PackSpan(in ReadOnlySpan<double4> source, Span<sbyte4> destination, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate)
    {
        PackSpan(in source, destination, PackUtils.Double.ToSByte(mode));
    }
}

public partial struct sbyte4
{
    /// <summary>
    /// XmlIgnore keeps XmlSerializer from writing this read/write property, so only the X, Y, Z and
    /// W fields are serialized rather than every swizzle repeating them.
    /// </summary>
    [XmlIgnore]
    public sbyte2 XY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte2(X, Y);
        // Setting XY replaces X and Y with value's two components and leaves Z and W as they were.
        set => (X, Y) = (value.X, value.Y);
    }

    [XmlIgnore]
    public sbyte2 XZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte2(X, Z);
        // Two-component swizzles store in the order of their name: setting XZ to (7, 9) sets X = 7
        // and Z = 9 and leaves Y and W alone.
        set => (X, Z) = (value.X, value.Y);
    }

    [XmlIgnore]
    public sbyte2 XW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte2(X, W);
        set => (X, W) = (value.X, value.Y);
    }

    [XmlIgnore]
    public sbyte2 YX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte2(Y, X);
        // Reversed orders write crosswise: setting YX to (1, 2) stores 1 in Y and 2 in X, so
        // reading YX back gives (1, 2) again.
        set => (Y, X) = (value.X, value.Y);
    }

    [XmlIgnore]
    public sbyte2 YZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte2(Y, Z);
        set => (Y, Z) = (value.X, value.Y);
    }

    [XmlIgnore]
    public sbyte2 YW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte2(Y, W);
        set => (Y, W) = (value.X, value.Y);
    }

    [XmlIgnore]
    public sbyte2 ZX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte2(Z, X);
        set => (Z, X) = (value.X, value.Y);
    }

    [XmlIgnore]
    public sbyte2 ZY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte2(Z, Y);
        set => (Z, Y) = (value.X, value.Y);
    }

    [XmlIgnore]
    public sbyte2 ZW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte2(Z, W);
        set => (Z, W) = (value.X, value.Y);
    }

    [XmlIgnore]
    public sbyte2 WX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte2(W, X);
        set => (W, X) = (value.X, value.Y);
    }

    [XmlIgnore]
    public sbyte2 WY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte2(W, Y);
        set => (W, Y) = (value.X, value.Y);
    }

    [XmlIgnore]
    public sbyte2 WZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte2(W, Z);
        set => (W, Z) = (value.X, value.Y);
    }

    /// <summary>
    /// Three-component swizzles follow the same rule: each named field receives the matching
    /// component of the sbyte3, and the field left out keeps its value.
    /// </summary>
    [XmlIgnore]
    public sbyte3 XYZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(X, Y, Z);
        set => (X, Y, Z) = (value.X, value.Y, value.Z);
    }

    [XmlIgnore]
    public sbyte3 XYW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(X, Y, W);
        set => (X, Y, W) = (value.X, value.Y, value.Z);
    }

    [XmlIgnore]
    public sbyte3 XZY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(X, Z, Y);
        set => (X, Z, Y) = (value.X, value.Y, value.Z);
    }

    [XmlIgnore]
    public sbyte3 XZW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(X, Z, W);
        set => (X, Z, W) = (value.X, value.Y, value.Z);
    }

    [XmlIgnore]
    public sbyte3 XWY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(X, W, Y);
        set => (X, W, Y) = (value.X, value.Y, value.Z);
    }

    [XmlIgnore]
    public sbyte3 XWZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(X, W, Z);
        set => (X, W, Z) = (value.X, value.Y, value.Z);
    }

    [XmlIgnore]
    public sbyte3 YXZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(Y, X, Z);
        // Setting YXZ to (1, 2, 3) gives Y = 1, X = 2, Z = 3, with W untouched.
        set => (Y, X, Z) = (value.X, value.Y, value.Z);
    }

    [XmlIgnore]
    public sbyte3 YXW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(Y, X, W);
        set => (Y, X, W) = (value.X, value.Y, value.Z);
    }

    [XmlIgnore]
    public sbyte3 YZX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(Y, Z, X);
        set => (Y, Z, X) = (value.X, value.Y, value.Z);
    }

    [XmlIgnore]
    public sbyte3 YZW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(Y, Z, W);
        set => (Y, Z, W) = (value.X, value.Y, value.Z);
    }

    [XmlIgnore]
    public sbyte3 YWX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(Y, W, X);
        set => (Y, W, X) = (value.X, value.Y, value.Z);
    }

    [XmlIgnore]
    public sbyte3 YWZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(Y, W, Z);
        set => (Y, W, Z) = (value.X, value.Y, value.Z);
    }

    [XmlIgnore]
    public sbyte3 ZXY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(Z, X, Y);
        set => (Z, X, Y) = (value.X, value.Y, value.Z);
    }

    [XmlIgnore]
    public sbyte3 ZXW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(Z, X, W);
        set => (Z, X, W) = (value.X, value.Y, value.Z);
    }

    [XmlIgnore]
    public sbyte3 ZYX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(Z, Y, X);
        // ZYX reverses the first three fields: the getter reads (Z, Y, X) and the setter writes
        // value.X into Z, value.Y into Y and value.Z into X.
        set => (Z, Y, X) = (value.X, value.Y, value.Z);
    }

    [XmlIgnore]
    public sbyte3 ZYW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(Z, Y, W);
        set => (Z, Y, W) = (value.X, value.Y, value.Z);
    }

    [XmlIgnore]
    public sbyte3 ZWX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(Z, W, X);
        set => (Z, W, X) = (value.X, value.Y, value.Z);
    }

    [XmlIgnore]
    public sbyte3 ZWY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(Z, W, Y);
        set => (Z, W, Y) = (value.X, value.Y, value.Z);
    }

    [XmlIgnore]
    public sbyte3 WXY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(W, X, Y);
        set => (W, X, Y) = (value.X, value.Y, value.Z);
    }

    [XmlIgnore]
    public sbyte3 WXZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(W, X, Z);
        set => (W, X, Z) = (value.X, value.Y, value.Z);
    }

    [XmlIgnore]
    public sbyte3 WYX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(W, Y, X);
        set => (W, Y, X) = (value.X, value.Y, value.Z);
    }

    [XmlIgnore]
    public sbyte3 WYZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(W, Y, Z);
        set => (W, Y, Z) = (value.X, value.Y, value.Z);
    }

    [XmlIgnore]
    public sbyte3 WZX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(W, Z, X);
        set => (W, Z, X) = (value.X, value.Y, value.Z);
    }

    [XmlIgnore]
    public sbyte3 WZY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(W, Z, Y);
        set => (W, Z, Y) = (value.X, value.Y, value.Z);
    }

    /// <summary>
    /// Identity swizzle: the getter returns a copy of the whole vector and the setter replaces all
    /// four fields at once.
    /// </summary>
    [XmlIgnore]
    public sbyte4 XYZW
    {
        readonly get => this;
        set => this = value;
    }

    [XmlIgnore]
    public sbyte4 XYWZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(X, Y, W, Z);
        // Four-component swizzles are permutations, so every field is written: setting XYWZ to (1,
        // 2, 3, 4) stores X = 1, Y = 2, W = 3, Z = 4.
        set => (X, Y, W, Z) = (value.X, value.Y, value.Z, value.W);
    }

    [XmlIgnore]
    public sbyte4 XZYW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(X, Z, Y, W);
        set => (X, Z, Y, W) = (value.X, value.Y, value.Z, value.W);
    }

    [XmlIgnore]
    public sbyte4 XZWY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(X, Z, W, Y);
        set => (X, Z, W, Y) = (value.X, value.Y, value.Z, value.W);
    }

    [XmlIgnore]
    public sbyte4 XWZY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(X, W, Z, Y);
        set => (X, W, Z, Y) = (value.X, value.Y, value.Z, value.W);
    }

    [XmlIgnore]
    public sbyte4 YXZW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(Y, X, Z, W);
        set => (Y, X, Z, W) = (value.X, value.Y, value.Z, value.W);
    }

    [XmlIgnore]
    public sbyte4 YXWZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(Y, X, W, Z);
        set => (Y, X, W, Z) = (value.X, value.Y, value.Z, value.W);
    }

    [XmlIgnore]
    public sbyte4 YZXW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(Y, Z, X, W);
        set => (Y, Z, X, W) = (value.X, value.Y, value.Z, value.W);
    }

    [XmlIgnore]
    public sbyte4 YZWX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(Y, Z, W, X);
        // YZWX rotates the components left by one: for (1, 2, 3, 4) it reads (2, 3, 4, 1), and
        // setting it to (2, 3, 4, 1) restores (1, 2, 3, 4).
        set => (Y, Z, W, X) = (value.X, value.Y, value.Z, value.W);
    }

    [XmlIgnore]
    public sbyte4 YWXZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(Y, W, X, Z);
        set => (Y, W, X, Z) = (value.X, value.Y, value.Z, value.W);
    }

    [XmlIgnore]
    public sbyte4 YWZX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(Y, W, Z, X);
        set => (Y, W, Z, X) = (value.X, value.Y, value.Z, value.W);
    }

    [XmlIgnore]
    public sbyte4 ZXYW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(Z, X, Y, W);
        set => (Z, X, Y, W) = (value.X, value.Y, value.Z, value.W);
    }

    [XmlIgnore]
    public sbyte4 ZXWY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(Z, X, W, Y);
        set => (Z, X, W, Y) = (value.X, value.Y, value.Z, value.W);
    }

    [XmlIgnore]
    public sbyte4 ZYXW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(Z, Y, X, W);
        set => (Z, Y, X, W) = (value.X, value.Y, value.Z, value.W);
    }

    [XmlIgnore]
    public sbyte4 ZYWX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(Z, Y, W, X);
        set => (Z, Y, W, X) = (value.X, value.Y, value.Z, value.W);
    }

    [XmlIgnore]
    public sbyte4 ZWXY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(Z, W, X, Y);
        set => (Z, W, X, Y) = (value.X, value.Y, value.Z, value.W);
    }

    [XmlIgnore]
    public sbyte4 ZWYX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(Z, W, Y, X);
        set => (Z, W, Y, X) = (value.X, value.Y, value.Z, value.W);
    }

    [XmlIgnore]
    public sbyte4 WXYZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(W, X, Y, Z);
        set => (W, X, Y, Z) = (value.X, value.Y, value.Z, value.W);
    }

    [XmlIgnore]
    public sbyte4 WXZY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(W, X, Z, Y);
        set => (W, X, Z, Y) = (value.X, value.Y, value.Z, value.W);
    }

    [XmlIgnore]
    public sbyte4 WYXZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(W, Y, X, Z);
        set => (W, Y, X, Z) = (value.X, value.Y, value.Z, value.W);
    }

    [XmlIgnore]
    public sbyte4 WYZX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(W, Y, Z, X);
        set => (W, Y, Z, X) = (value.X, value.Y, value.Z, value.W);
    }

    [XmlIgnore]
    public sbyte4 WZXY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(W, Z, X, Y);
        set => (W, Z, X, Y) = (value.X, value.Y, value.Z, value.W);
    }

    [XmlIgnore]
    public sbyte4 WZYX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(W, Z, Y, X);
        // WZYX reverses the vector: (1, 2, 3, 4) reads as (4, 3, 2, 1), and the setter undoes that
        // by writing value.X into W and value.W into X.
        set => (W, Z, Y, X) = (value.X, value.Y, value.Z, value.W);
    }

    /// <summary>
    /// R, G, B and A are plain aliases over X, Y, Z and W, so R = 5 and X = 5 change the same byte.
    /// </summary>
    [XmlIgnore]
    public sbyte R
    {
        readonly get => X;
        set => X = value;
    }

    [XmlIgnore]
    public sbyte G
    {
        readonly get => Y;
        set => Y = value;
    }

    [XmlIgnore]
    public sbyte B
    {
        readonly get => Z;
        set => Z = value;
    }

    [XmlIgnore]
    public sbyte A
    {
        readonly get => W;
        set => W = value;
    }

    [XmlIgnore]
    public sbyte2 RG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte2(R, G);
        // Color-named two-component setters read the incoming sbyte2 through its R and G members
        // and store them into the named fields here, so RA sets X and W.
        set => (R, G) = (value.R, value.G);
    }

    [XmlIgnore]
    public sbyte2 RB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte2(R, B);
        set => (R, B) = (value.R, value.G);
    }

    [XmlIgnore]
    public sbyte2 RA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte2(R, A);
        set => (R, A) = (value.R, value.G);
    }

    [XmlIgnore]
    public sbyte2 GR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte2(G, R);
        set => (G, R) = (value.R, value.G);
    }

    [XmlIgnore]
    public sbyte2 GB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte2(G, B);
        set => (G, B) = (value.R, value.G);
    }

    [XmlIgnore]
    public sbyte2 GA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte2(G, A);
        set => (G, A) = (value.R, value.G);
    }

    [XmlIgnore]
    public sbyte2 BR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte2(B, R);
        set => (B, R) = (value.R, value.G);
    }

    [XmlIgnore]
    public sbyte2 BG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte2(B, G);
        set => (B, G) = (value.R, value.G);
    }

    [XmlIgnore]
    public sbyte2 BA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte2(B, A);
        set => (B, A) = (value.R, value.G);
    }

    [XmlIgnore]
    public sbyte2 AR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte2(A, R);
        set => (A, R) = (value.R, value.G);
    }

    [XmlIgnore]
    public sbyte2 AG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte2(A, G);
        set => (A, G) = (value.R, value.G);
    }

    [XmlIgnore]
    public sbyte2 AB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte2(A, B);
        set => (A, B) = (value.R, value.G);
    }

    [XmlIgnore]
    public sbyte3 RGB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(R, G, B);
        // Three-component color setters read value.R, value.G and value.B from the sbyte3 and
        // store them in name order; the field not named keeps its value.
        set => (R, G, B) = (value.R, value.G, value.B);
    }

    [XmlIgnore]
    public sbyte3 RGA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(R, G, A);
        set => (R, G, A) = (value.R, value.G, value.B);
    }

    [XmlIgnore]
    public sbyte3 RBG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(R, B, G);
        set => (R, B, G) = (value.R, value.G, value.B);
    }

    [XmlIgnore]
    public sbyte3 RBA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(R, B, A);
        set => (R, B, A) = (value.R, value.G, value.B);
    }

    [XmlIgnore]
    public sbyte3 RAG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(R, A, G);
        // RAG writes value.R into X, value.G into W and value.B into Y.
        set => (R, A, G) = (value.R, value.G, value.B);
    }

    [XmlIgnore]
    public sbyte3 RAB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(R, A, B);
        set => (R, A, B) = (value.R, value.G, value.B);
    }

    [XmlIgnore]
    public sbyte3 GRB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(G, R, B);
        set => (G, R, B) = (value.R, value.G, value.B);
    }

    [XmlIgnore]
    public sbyte3 GRA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(G, R, A);
        set => (G, R, A) = (value.R, value.G, value.B);
    }

    [XmlIgnore]
    public sbyte3 GBR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(G, B, R);
        set => (G, B, R) = (value.R, value.G, value.B);
    }

    [XmlIgnore]
    public sbyte3 GBA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(G, B, A);
        set => (G, B, A) = (value.R, value.G, value.B);
    }

    [XmlIgnore]
    public sbyte3 GAR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(G, A, R);
        set => (G, A, R) = (value.R, value.G, value.B);
    }

    [XmlIgnore]
    public sbyte3 GAB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(G, A, B);
        set => (G, A, B) = (value.R, value.G, value.B);
    }

    [XmlIgnore]
    public sbyte3 BRG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(B, R, G);
        set => (B, R, G) = (value.R, value.G, value.B);
    }

    [XmlIgnore]
    public sbyte3 BRA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(B, R, A);
        set => (B, R, A) = (value.R, value.G, value.B);
    }

    [XmlIgnore]
    public sbyte3 BGR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(B, G, R);
        set => (B, G, R) = (value.R, value.G, value.B);
    }

    [XmlIgnore]
    public sbyte3 BGA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(B, G, A);
        set => (B, G, A) = (value.R, value.G, value.B);
    }

    [XmlIgnore]
    public sbyte3 BAR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(B, A, R);
        set => (B, A, R) = (value.R, value.G, value.B);
    }

    [XmlIgnore]
    public sbyte3 BAG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(B, A, G);
        set => (B, A, G) = (value.R, value.G, value.B);
    }

    [XmlIgnore]
    public sbyte3 ARG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(A, R, G);
        set => (A, R, G) = (value.R, value.G, value.B);
    }

    [XmlIgnore]
    public sbyte3 ARB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(A, R, B);
        set => (A, R, B) = (value.R, value.G, value.B);
    }

    [XmlIgnore]
    public sbyte3 AGR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(A, G, R);
        set => (A, G, R) = (value.R, value.G, value.B);
    }

    [XmlIgnore]
    public sbyte3 AGB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(A, G, B);
        set => (A, G, B) = (value.R, value.G, value.B);
    }

    [XmlIgnore]
    public sbyte3 ABR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(A, B, R);
        set => (A, B, R) = (value.R, value.G, value.B);
    }

    [XmlIgnore]
    public sbyte3 ABG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte3(A, B, G);
        set => (A, B, G) = (value.R, value.G, value.B);
    }

    /// <summary>
    /// Identity swizzle under color names, the same as XYZW.
    /// </summary>
    [XmlIgnore]
    public sbyte4 RGBA
    {
        readonly get => this;
        set => this = value;
    }

    [XmlIgnore]
    public sbyte4 RGAB
    {
        // The four-component color getters are written with X, Y, Z and W, which are the same
        // fields as R, G, B and A, so RGAB returns (X, Y, W, Z).
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(X, Y, W, Z);
        // The setter stores value's R, G, B, A (its X, Y, Z, W) into R, G, A, B, so value.B lands
        // in W and value.A in Z, matching the getter for a round trip.
        set => (R, G, A, B) = (value.R, value.G, value.B, value.A);
    }

    [XmlIgnore]
    public sbyte4 RBGA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(X, Z, Y, W);
        set => (R, B, G, A) = (value.R, value.G, value.B, value.A);
    }

    [XmlIgnore]
    public sbyte4 RBAG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(X, Z, W, Y);
        set => (R, B, A, G) = (value.R, value.G, value.B, value.A);
    }

    [XmlIgnore]
    public sbyte4 RAGB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(X, W, Y, Z);
        set => (R, A, G, B) = (value.R, value.G, value.B, value.A);
    }

    [XmlIgnore]
    public sbyte4 RABG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(X, W, Z, Y);
        set => (R, A, B, G) = (value.R, value.G, value.B, value.A);
    }

    [XmlIgnore]
    public sbyte4 GRBA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(Y, X, Z, W);
        set => (G, R, B, A) = (value.R, value.G, value.B, value.A);
    }

    [XmlIgnore]
    public sbyte4 GRAB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(Y, X, W, Z);
        set => (G, R, A, B) = (value.R, value.G, value.B, value.A);
    }

    [XmlIgnore]
    public sbyte4 GBRA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(Y, Z, X, W);
        set => (G, B, R, A) = (value.R, value.G, value.B, value.A);
    }

    [XmlIgnore]
    public sbyte4 GBAR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(Y, Z, W, X);
        set => (G, B, A, R) = (value.R, value.G, value.B, value.A);
    }

    [XmlIgnore]
    public sbyte4 GARB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(Y, W, X, Z);
        set => (G, A, R, B) = (value.R, value.G, value.B, value.A);
    }

    [XmlIgnore]
    public sbyte4 GABR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(Y, W, Z, X);
        set => (G, A, B, R) = (value.R, value.G, value.B, value.A);
    }

    [XmlIgnore]
    public sbyte4 BRGA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(Z, X, Y, W);
        set => (B, R, G, A) = (value.R, value.G, value.B, value.A);
    }

    [XmlIgnore]
    public sbyte4 BRAG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(Z, X, W, Y);
        set => (B, R, A, G) = (value.R, value.G, value.B, value.A);
    }

    [XmlIgnore]
    public sbyte4 BGRA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(Z, Y, X, W);
        set => (B, G, R, A) = (value.R, value.G, value.B, value.A);
    }

    [XmlIgnore]
    public sbyte4 BGAR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(Z, Y, W, X);
        set => (B, G, A, R) = (value.R, value.G, value.B, value.A);
    }

    [XmlIgnore]
    public sbyte4 BARG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(Z, W, X, Y);
        set => (B, A, R, G) = (value.R, value.G, value.B, value.A);
    }

    [XmlIgnore]
    public sbyte4 BAGR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(Z, W, Y, X);
        set => (B, A, G, R) = (value.R, value.G, value.B, value.A);
    }

    [XmlIgnore]
    public sbyte4 ARGB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(W, X, Y, Z);
        // ARGB moves alpha to the front: for (r, g, b, a) the getter returns (a, r, g, b), and the
        // setter writes value.R into A and the remaining three into R, G and B.
        set => (A, R, G, B) = (value.R, value.G, value.B, value.A);
    }

    [XmlIgnore]
    public sbyte4 ARBG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(W, X, Z, Y);
        set => (A, R, B, G) = (value.R, value.G, value.B, value.A);
    }

    [XmlIgnore]
    public sbyte4 AGRB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(W, Y, X, Z);
        set => (A, G, R, B) = (value.R, value.G, value.B, value.A);
    }

    [XmlIgnore]
    public sbyte4 AGBR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(W, Y, Z, X);
        set => (A, G, B, R) = (value.R, value.G, value.B, value.A);
    }

    [XmlIgnore]
    public sbyte4 ABRG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(W, Z, X, Y);
        set => (A, B, R, G) = (value.R, value.G, value.B, value.A);
    }

    [XmlIgnore]
    public sbyte4 ABGR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new sbyte4(W, Z, Y, X);
        // ABGR fully reverses the order, like WZYX.
        set => (A, B, G, R) = (value.R, value.G, value.B, value.A);
    }
}
