/*
 * Defines ushort4, a vector of four 16-bit unsigned integers that can also be used as an RGBA
 * colour through R, G, B and A, which are aliases of X, Y, Z and W. Arithmetic, bitwise and
 * bit-counting members act on each component separately and, in an unchecked context, wrap modulo
 * 65536. Comparisons return a bool4 mask rather than a single bool. The generic-math interface
 * members either forward to the public per-component methods or return fixed answers that hold for
 * any unsigned vector. Text handling goes to StringHelpers and packing to VectorPack, PackUtils
 * and NumberConversion. The span copies, the span constructor, the indexer and AsSpan all treat
 * the struct's memory as consecutive ushort values starting at X.
 */
namespace Ellatix.Numerics;


using global::System;
using global::System.Diagnostics.CodeAnalysis;
using global::System.Globalization;
using global::System.Numerics;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices;
using global::System.Xml.Serialization;

[Serializable, StructLayout(LayoutKind.Sequential)]
public partial struct ushort4
    : ISpanFormattable, IVector4<ushort4, ushort>
{
    #region Constants

    /// <summary>
    /// Builds a colour with alpha set to ushort.MaxValue, the top of the range, so Rgb(10, 20, 30)
    /// gives (10, 20, 30, 65535); no channel is scaled or clamped.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort4 Rgb(ushort r, ushort g, ushort b) => new(r, g, b, ushort.MaxValue);

    /// <summary>
    /// Copies the one level into the first three components and sets alpha to 65535, so
    /// Grayscale(500) is (500, 500, 500, 65535).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort4 Grayscale(ushort v) => new(v, v, v, ushort.MaxValue);

    /// <summary>
    /// Same as the four-argument constructor, taken component for component.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort4 Rgba(ushort r, ushort g, ushort b, ushort a) => new(r, g, b, a);

    /// <summary>
    /// Grayscale with a chosen alpha: Grayscale(500, 0) gives (500, 500, 500, 0).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort4 Grayscale(ushort v, ushort a) => new(v, v, v, a);

    #endregion

    #region Equality

    /// <summary>
    /// Checks the length against ComponentCount, then stores the struct's bytes with one unaligned
    /// write at the span's first element, so the components land in the same order the indexer
    /// reads them. Elements after the fourth keep their old values. A three-element span throws
    /// ArgumentException here, while the span constructor throws ArgumentOutOfRangeException for
    /// the same shortfall.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly void CopyTo(Span<ushort> destination)
    {
        if (destination.Length < ComponentCount)
            throw new ArgumentException("Length must be at least 4.", nameof(destination));

        Unsafe.WriteUnaligned(ref Unsafe.As<ushort, byte>(ref MemoryMarshal.GetReference(destination)), this);
    }

    /// <summary>
    /// Performs the same write as CopyTo, but a span that is too short returns false with nothing
    /// written instead of throwing.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool TryCopyTo(Span<ushort> destination)
    {
        if (destination.Length < ComponentCount)
            return false;

        Unsafe.WriteUnaligned(ref Unsafe.As<ushort, byte>(ref MemoryMarshal.GetReference(destination)), this);

        return true;
    }

    /// <summary>
    /// Feeds the four components to HashCode.Combine in X, Y, Z, W order, so vectors that Equals
    /// treats as equal always hash alike, and component order is part of the hash input.
    /// </summary>
    public override readonly int GetHashCode()
        => HashCode.Combine(X, Y, Z, W);

    /// <summary>
    /// All four components must match; a single differing component makes the result false.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool Equals(ushort4 other)
        => X.Equals(other.X) && Y.Equals(other.Y) && Z.Equals(other.Z) && W.Equals(other.W);

    /// <summary>
    /// Any object that is not a boxed ushort4, null included, compares unequal.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override readonly bool Equals([NotNullWhen(true)] object? obj)
        => obj is ushort4 other && Equals(other);

    /// <summary>
    /// Gives the same answer as Equals(ushort4): both require all four components to be equal.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator ==(ushort4 a, ushort4 b)
        => a.X == b.X && a.Y == b.Y && a.Z == b.Z && a.W == b.W;

    /// <summary>
    /// Defined as the negation of ==, so the two operators can never both be true.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator !=(ushort4 a, ushort4 b) => !(a == b);

    #endregion

    #region String

    /// <summary>
    /// Uses the general format and the current culture, so the separator between components follows
    /// the thread's culture settings.
    /// </summary>
    public override readonly string ToString()
        => ToString("G", CultureInfo.CurrentCulture);

    /// <summary>
    /// A null format is passed unchanged to each ushort.ToString, which treats null like the
    /// general format.
    /// </summary>
    public readonly string ToString(string? format)
        => ToString(format, CultureInfo.CurrentCulture);

    /// <summary>
    /// Formats each component with the same format and provider, then wraps the result in angle
    /// brackets. Components are separated by the culture's number group separator followed by a
    /// space. Under the invariant culture, whose group separator is a comma, (1, 2, 3, 4) becomes
    /// "&lt;1, 2, 3, 4&gt;".
    /// </summary>
    public readonly string ToString(string? format, IFormatProvider? formatProvider)
    {
        // NumberFormatInfo.GetInstance falls back to the current culture when the provider is null
        // or supplies no NumberFormatInfo.
        string separator = NumberFormatInfo.GetInstance(formatProvider).NumberGroupSeparator;

        return $"<{X.ToString(format, formatProvider)}{separator} {Y.ToString(format, formatProvider)}{separator} {Z.ToString(format, formatProvider)}{separator} {W.ToString(format, formatProvider)}>";
    }

    /// <summary>
    /// Formats into a caller's char span without allocating a string; StringHelpers writes the
    /// characters and sets charsWritten.
    /// </summary>
    public readonly bool TryFormat(Span<char> destination, out int charsWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
        => StringHelpers.TryFormat<ushort4, ushort>(this, destination, out charsWritten, format, provider);

    /// <summary>
    /// The byte-span counterpart of the char overload, sent through the same helper.
    /// </summary>
    public readonly bool TryFormat(Span<byte> destination, out int bytesWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
        => StringHelpers.TryFormat<ushort4, ushort>(this, destination, out bytesWritten, format, provider);

    /// <exception cref="ArgumentNullException"/>
    /// <exception cref="FormatException"/>
    public static ushort4 Parse(string s, IFormatProvider? provider)
    {
        // The null check runs first, so a null string throws ArgumentNullException rather than the
        // FormatException that malformed text gets.
        ArgumentNullException.ThrowIfNull(s);

        // Defaults to NumberStyles.Integer, the same default the span overloads use.
        return Parse(s.AsSpan(), NumberStyles.Integer, provider);
    }

    /// <exception cref="FormatException"/>
    public static ushort4 Parse(ReadOnlySpan<char> s, IFormatProvider? provider = null)
        => Parse(s, NumberStyles.Integer, provider);

    /// <exception cref="ArgumentNullException"/>
    /// <exception cref="FormatException"/>
    public static ushort4 Parse(string s, NumberStyles style, IFormatProvider? provider)
    {
        // Same as the two-argument string overload, except that the caller chooses the
        // NumberStyles.
        ArgumentNullException.ThrowIfNull(s);

        return Parse(s.AsSpan(), style, provider);
    }

    /// <exception cref="FormatException"/>
    public static ushort4 Parse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider)
    {
        // Every Parse overload ends here; a false from TryParse becomes a FormatException that
        // quotes the input text.
        if (!TryParse(s, style, provider, out var result))
            throw new FormatException($"'{s}' is not in a valid ushort4 format.");

        return result;
    }

    /// <summary>
    /// A null string becomes an empty span through AsSpan, so null goes on to the span parser
    /// instead of throwing.
    /// </summary>
    public static bool TryParse([NotNullWhen(true)] string? s, IFormatProvider? provider, out ushort4 result)
        => TryParse(s.AsSpan(), NumberStyles.Integer, provider, out result);

    public static bool TryParse(ReadOnlySpan<char> s, IFormatProvider? provider, out ushort4 result)
        => TryParse(s, NumberStyles.Integer, provider, out result);

    public static bool TryParse([NotNullWhen(true)] string? s, NumberStyles style, IFormatProvider? provider, out ushort4 result)
        => TryParse(s.AsSpan(), style, provider, out result);

    /// <summary>
    /// Every TryParse overload funnels here; StringHelpers decides which text is accepted and fills
    /// in result.
    /// </summary>
    public static bool TryParse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider, out ushort4 result)
        => StringHelpers.TryParse<ushort4, ushort>(s, style, provider, out result);

    #endregion

    #region Properties

    /// <summary>
    /// Bytes per component, since a ushort is two bytes.
    /// </summary>
    public static int ComponentSize => 2;

    /// <summary>
    /// Component count: CopyTo and TryCopyTo compare span lengths against it, and the indexer uses
    /// it as the exclusive upper bound.
    /// </summary>
    public static int ComponentCount => 4;

    /// <summary>
    /// Explicit interface implementations, reachable only through IVector4; reads and writes go
    /// straight to the struct's own X, and the next three do the same for Y, Z and W.
    /// </summary>
    ushort IVector4<ushort4, ushort>.X { readonly get => X; set => X = value; }

    ushort IVector4<ushort4, ushort>.Y { readonly get => Y; set => Y = value; }

    ushort IVector4<ushort4, ushort>.Z { readonly get => Z; set => Z = value; }

    ushort IVector4<ushort4, ushort>.W { readonly get => W; set => W = value; }

    #endregion

    #region Creation

    /// <summary>
    /// Assigns the four arguments in order; the other constructors chain to this one.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ushort4(ushort x, ushort y, ushort z, ushort w)
    {
        X = x;
        Y = y;
        Z = z;
        W = w;
    }

    /// <summary>
    /// Broadcasts one value, so new ushort4(7) is (7, 7, 7, 7); Zero and One are built this way.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ushort4(ushort xyzw)
        : this(xyzw, xyzw, xyzw, xyzw)
    {
    }

    /// <summary>
    /// Extends a ushort3 with a fourth value: the X, Y and Z of xyz become X, Y and Z, and w
    /// becomes W.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ushort4(ushort3 xyz, ushort w)
        : this(xyz.X, xyz.Y, xyz.Z, w)
    {
    }

    /// <summary>
    /// Joins two pairs: xy fills X and Y, and zw fills Z and W.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ushort4(ushort2 xy, ushort2 zw)
        : this(xy.X, xy.Y, zw.X, zw.Y)
    {
    }

    /// <summary>
    /// Takes the first pair from xy and gives z and w separately.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ushort4(ushort2 xy, ushort z, ushort w)
        : this(xy.X, xy.Y, z, w)
    {
    }

    /// <summary>
    /// Reads the first four elements with one unaligned read over the span's memory and ignores any
    /// further elements. A span with fewer than four elements throws ArgumentOutOfRangeException
    /// before anything is read.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ushort4(ReadOnlySpan<ushort> span)
    {
        if (span.Length < 4)
            throw new ArgumentOutOfRangeException(nameof(span), "Length must be at least 4.");

        this = Unsafe.ReadUnaligned<ushort4>(ref Unsafe.As<ushort, byte>(ref MemoryMarshal.GetReference(span)));
    }

    /// <summary>
    /// Lets generic code that knows only IComponentTuple build a ushort4; the same four-element
    /// rule as the span constructor applies.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static ushort4 IComponentTuple<ushort4, ushort>.Create(ReadOnlySpan<ushort> span)
        => new(span);

    #endregion

    #region Special values

    /// <summary>
    /// Each unit vector has 1 in one component and 0 in the others; a new value is built on every
    /// access.
    /// </summary>
    public static ushort4 UnitX => new(1, 0, 0, 0);

    public static ushort4 UnitY => new(0, 1, 0, 0);

    public static ushort4 UnitZ => new(0, 0, 1, 0);

    public static ushort4 UnitW => new(0, 0, 0, 1);

    #endregion

    #region Elements

    /// <summary>
    /// Indexes 0 through 3 map to X, Y, Z and W by stepping from the address of X, so this relies
    /// on the components sitting next to each other in that order.
    /// </summary>
    public ushort this[int index]
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get
        {
            // Casting to uint folds the negative case into one comparison: -1 becomes 4294967295,
            // which is not below 4, so it throws just as 4 does.
            if ((uint)index >= ComponentCount)
                throw new ArgumentOutOfRangeException(nameof(index));

            // Unsafe.AsRef turns the readonly reference to X into a writable one only so the
            // pointer step can be taken; the getter only reads.
            return Unsafe.Add(ref Unsafe.AsRef(in X), index);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set
        {
            if ((uint)index >= ComponentCount)
                throw new ArgumentOutOfRangeException(nameof(index));

            // Writes the component in place, at the same offset the getter reads from.
            Unsafe.Add(ref X, index) = value;
        }
    }

    /// <summary>
    /// Enables tuple-style deconstruction such as var (x, y, z, w) = v, with the values in
    /// component order.
    /// </summary>
    public readonly void Deconstruct(out ushort x, out ushort y, out ushort z, out ushort w)
    {
        x = X;
        y = Y;
        z = Z;
        w = W;
    }

    #endregion

    #region Unsafe

    /// <summary>
    /// The span points into this struct's own memory, so writing span[2] changes Z, and the span is
    /// valid only while that struct is. The method is not readonly, so calling it on a readonly
    /// field makes the compiler use a defensive copy, and writes through the span then go to that
    /// copy.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public Span<ushort> AsSpan()
        => MemoryMarshal.CreateSpan(ref Unsafe.As<ushort4, ushort>(ref this), 4);

    /// <summary>
    /// Gives the same view of the struct as AsSpan but read-only; Unsafe.AsRef only drops the
    /// readonly marker needed to build the span, and the span itself allows no writes.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly ReadOnlySpan<ushort> AsReadOnlySpan()
        => MemoryMarshal.CreateReadOnlySpan(ref Unsafe.As<ushort4, ushort>(ref Unsafe.AsRef(in this)), 4);

    #endregion

    #region Algebraic

    /// <summary>
    /// Squares each component in double so nothing wraps. With all four components at 65535, the
    /// sum is 4 × 4294836225 = 17179344900 and its root is 131070, which is then narrowed to float.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly float Length()
        => (float)double.Sqrt((double)X * X + (double)Y * Y + (double)Z * Z + (double)W * W);

    /// <summary>
    /// Returns Dot(this, this), the int sum of the squared components, with no root taken: (3, 4,
    /// 0, 0) gives 25 where Length gives 5.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly int LengthSquared()
        => Dot(this, this);

    /// <summary>
    /// Subtracts in double, so a component that is larger in b gives a negative difference that
    /// squares correctly. From (0, 0, 0, 0) to (3, 4, 0, 0), the differences are -3 and -4 and the
    /// result is 5.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float Distance(ushort4 a, ushort4 b)
        => (float)double.Sqrt(
            ((double)a.X - b.X) * ((double)a.X - b.X) +
            ((double)a.Y - b.Y) * ((double)a.Y - b.Y) +
            ((double)a.Z - b.Z) * ((double)a.Z - b.Z) +
            ((double)a.W - b.W) * ((double)a.W - b.W));

    /// <summary>
    /// Each component is widened to long before subtracting, so a.X − b.X can be negative before
    /// squaring. With X 3 and 5, the term is (−2)² = 4, and 65535² does not wrap.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long DistanceSquared(ushort4 a, ushort4 b)
        => ((long)a.X - b.X) * ((long)a.X - b.X) + ((long)a.Y - b.Y) * ((long)a.Y - b.Y) + ((long)a.Z - b.Z) * ((long)a.Z - b.Z) + ((long)a.W - b.W) * ((long)a.W - b.W);

    /// <summary>
    /// Each product is computed in int, because C# promotes ushort operands before multiplying: (1,
    /// 2, 3, 4)·(5, 6, 7, 8) = 5 + 12 + 21 + 32 = 70.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int Dot(ushort4 a, ushort4 b)
        => a.X * b.X + a.Y * b.Y + a.Z * b.Z + a.W * b.W;

    #endregion

    #region Binary operations

    /// <summary>
    /// Through IBinaryNumber the answer is a single bool, true only if all four components are
    /// powers of two. Zero is not a power of two, so any zero component makes the result false. The
    /// public IsPow2 returns the per-component mask instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool IBinaryNumber<ushort4>.IsPow2(ushort4 value)
        => ushort.IsPow2(value.X) && ushort.IsPow2(value.Y) && ushort.IsPow2(value.Z) && ushort.IsPow2(value.W);

    /// <summary>
    /// Takes the floor of the base-2 logarithm per component: 8 gives 3, 9 also gives 3, and 0
    /// gives 0 by ushort.Log2's convention.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort4 Log2(ushort4 value)
        => new(ushort.Log2(value.X), ushort.Log2(value.Y), ushort.Log2(value.Z), ushort.Log2(value.W));

    /// <summary>
    /// Bitwise operators on ushort promote to int, so each result is cast back. &amp;, | and ^ of
    /// two 16-bit values never set higher bits, so this cast drops nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort4 operator &(ushort4 a, ushort4 b)
        => new((ushort)(a.X & b.X), (ushort)(a.Y & b.Y), (ushort)(a.Z & b.Z), (ushort)(a.W & b.W));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort4 operator |(ushort4 a, ushort4 b)
        => new((ushort)(a.X | b.X), (ushort)(a.Y | b.Y), (ushort)(a.Z | b.Z), (ushort)(a.W | b.W));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort4 operator ^(ushort4 a, ushort4 b)
        => new((ushort)(a.X ^ b.X), (ushort)(a.Y ^ b.Y), (ushort)(a.Z ^ b.Z), (ushort)(a.W ^ b.W));

    /// <summary>
    /// Here the cast matters: ~ on the promoted int also sets the upper bits, and the cast keeps
    /// only the low 16, so ~0 gives 65535 and ~65535 gives 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort4 operator ~(ushort4 value)
        => new((ushort)~value.X, (ushort)~value.Y, (ushort)~value.Z, (ushort)~value.W);

    #endregion

    #region Bit operations

    /// <summary>
    /// Returns one bool per component: (1, 6, 8, 0) gives (true, false, true, false).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsPow2(ushort4 value)
        => new(ushort.IsPow2(value.X), ushort.IsPow2(value.Y), ushort.IsPow2(value.Z), ushort.IsPow2(value.W));

    /// <summary>
    /// Counts the set bits in each component: 7 gives 3 and 65535 gives 16.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort4 PopCount(ushort4 value)
        => new(ushort.PopCount(value.X), ushort.PopCount(value.Y), ushort.PopCount(value.Z), ushort.PopCount(value.W));

    /// <summary>
    /// Counts within 16 bits, not 32, so 1 gives 15 and 0 gives 16.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort4 LeadingZeroCount(ushort4 value)
        => new(ushort.LeadingZeroCount(value.X), ushort.LeadingZeroCount(value.Y), ushort.LeadingZeroCount(value.Z), ushort.LeadingZeroCount(value.W));

    /// <summary>
    /// Counts trailing zeros per component: 8 gives 3 and 0 gives 16.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort4 TrailingZeroCount(ushort4 value)
        => new(ushort.TrailingZeroCount(value.X), ushort.TrailingZeroCount(value.Y), ushort.TrailingZeroCount(value.Z), ushort.TrailingZeroCount(value.W));

    /// <summary>
    /// Rotates every component by the same amount within its own 16 bits, so bits shifted out on
    /// the left come back in on the right: 32768 rotated left by 1 gives 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort4 RotateLeft(ushort4 value, int rotateAmount)
        => new(ushort.RotateLeft(value.X, rotateAmount), ushort.RotateLeft(value.Y, rotateAmount), ushort.RotateLeft(value.Z, rotateAmount), ushort.RotateLeft(value.W, rotateAmount));

    /// <summary>
    /// Mirror of RotateLeft: 1 rotated right by 1 gives 32768.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort4 RotateRight(ushort4 value, int rotateAmount)
        => new(ushort.RotateRight(value.X, rotateAmount), ushort.RotateRight(value.Y, rotateAmount), ushort.RotateRight(value.Z, rotateAmount), ushort.RotateRight(value.W, rotateAmount));

    #endregion

    #region Generic math

    /// <summary>
    /// Builds a fresh broadcast value on each access; Zero and One serve as the additive and
    /// multiplicative identities and as the step used by ++ and --.
    /// </summary>
    public static ushort4 Zero
        => new(0);

    public static ushort4 One
        => new(1);

    static ushort4 IAdditiveIdentity<ushort4, ushort4>.AdditiveIdentity
        => Zero;

    static ushort4 IMultiplicativeIdentity<ushort4, ushort4>.MultiplicativeIdentity
        => One;

    /// <summary>
    /// The components are binary integers, so the radix is 2.
    /// </summary>
    static int INumberBase<ushort4>.Radix => 2;

    /// <summary>
    /// No component can be negative, so the absolute value is the vector itself.
    /// </summary>
    static ushort4 INumberBase<ushort4>.Abs(ushort4 value)
        => value;

    /// <summary>
    /// Every combination of four ushort values is a distinct value, so every vector counts as
    /// canonical. No complex, imaginary, infinite, NaN or subnormal values exist, so the checks for
    /// those return false.
    /// </summary>
    static bool INumberBase<ushort4>.IsCanonical(ushort4 value)
        => true;

    static bool INumberBase<ushort4>.IsComplexNumber(ushort4 value)
        => false;

    static bool INumberBase<ushort4>.IsImaginaryNumber(ushort4 value)
        => false;

    /// <summary>
    /// Through INumberBase the whole vector is even only when the low bit of every component is
    /// clear, so (2, 4, 6, 7) is not even. The public IsEvenInteger returns the per-component mask
    /// instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<ushort4>.IsEvenInteger(ushort4 value)
        => (value.X & 1) == 0 && (value.Y & 1) == 0 && (value.Z & 1) == 0 && (value.W & 1) == 0;

    /// <summary>
    /// Likewise requires all four components to be odd, so a vector that mixes odd and even
    /// components, such as (1, 2, 3, 5), is neither even nor odd through this interface.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<ushort4>.IsOddInteger(ushort4 value)
        => (value.X & 1) == 1 && (value.Y & 1) == 1 && (value.Z & 1) == 1 && (value.W & 1) == 1;

    /// <summary>
    /// Unsigned components are never negative, so this is false, and IsPositive is true for every
    /// vector, the zero vector included.
    /// </summary>
    static bool INumberBase<ushort4>.IsNegative(ushort4 value)
        => false;

    static bool INumberBase<ushort4>.IsPositive(ushort4 value)
        => true;

    static bool INumberBase<ushort4>.IsFinite(ushort4 value)
        => true;

    static bool INumberBase<ushort4>.IsInfinity(ushort4 value)
        => false;

    static bool INumberBase<ushort4>.IsNegativeInfinity(ushort4 value)
        => false;

    static bool INumberBase<ushort4>.IsPositiveInfinity(ushort4 value)
        => false;

    /// <summary>
    /// Integer components make every vector both an integer and a real number.
    /// </summary>
    static bool INumberBase<ushort4>.IsInteger(ushort4 value)
        => true;

    static bool INumberBase<ushort4>.IsRealNumber(ushort4 value)
        => true;

    static bool INumberBase<ushort4>.IsNaN(ushort4 value)
        => false;

    /// <summary>
    /// Here normal means that no component is zero, so (1, 2, 3, 0) is not normal.
    /// </summary>
    static bool INumberBase<ushort4>.IsNormal(ushort4 value)
        => value.X != 0 && value.Y != 0 && value.Z != 0 && value.W != 0;

    static bool INumberBase<ushort4>.IsSubnormal(ushort4 value)
        => false;

    /// <summary>
    /// For unsigned components the magnitude equals the value, so the magnitude forms reduce to
    /// per-component Max or Min, and the Number forms need no NaN handling.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort4 MaxMagnitude(ushort4 a, ushort4 b)
        => Max(a, b);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort4 MaxMagnitudeNumber(ushort4 a, ushort4 b)
        => Max(a, b);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort4 MinMagnitude(ushort4 a, ushort4 b)
        => Min(a, b);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort4 MinMagnitudeNumber(ushort4 a, ushort4 b)
        => Min(a, b);

    /// <summary>
    /// Unary minus on each component wraps modulo 65536: 1 becomes 65535 and 0 stays 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort4 Negate(ushort4 value)
        => -value;

    /// <summary>
    /// Each sum is computed in int and cast back, which in an unchecked context keeps the low 16
    /// bits, so 65535 + 1 gives 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort4 operator +(ushort4 a, ushort4 b)
        => new((ushort)(a.X + b.X), (ushort)(a.Y + b.Y), (ushort)(a.Z + b.Z), (ushort)(a.W + b.W));

    /// <summary>
    /// Differences below zero wrap the same way, so 3 - 5 gives 65534.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort4 operator -(ushort4 a, ushort4 b)
        => new((ushort)(a.X - b.X), (ushort)(a.Y - b.Y), (ushort)(a.Z - b.Z), (ushort)(a.W - b.W));

    /// <summary>
    /// This is a per-component product, not a dot product; 300 × 300 = 90000 becomes 90000 - 65536
    /// = 24464 after the cast.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort4 operator *(ushort4 a, ushort4 b)
        => new((ushort)(a.X * b.X), (ushort)(a.Y * b.Y), (ushort)(a.Z * b.Z), (ushort)(a.W * b.W));

    /// <summary>
    /// Integer division per component truncates, so 7 / 2 gives 3, and a zero component in b throws
    /// DivideByZeroException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort4 operator /(ushort4 a, ushort4 b)
        => new((ushort)(a.X / b.X), (ushort)(a.Y / b.Y), (ushort)(a.Z / b.Z), (ushort)(a.W / b.W));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort4 operator -(ushort4 a)
        => new((ushort)-a.X, (ushort)-a.Y, (ushort)-a.Z, (ushort)-a.W);

    /// <summary>
    /// Unary plus returns the vector unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort4 operator +(ushort4 a)
        => a;

    /// <summary>
    /// Each From conversion passes the incoming value to NumberConversion with a marker type
    /// (Checked, Saturating or Truncating) that selects the overflow rule; the ushort4 and ushort
    /// type arguments name the vector and component types.
    /// </summary>
    static bool INumberBase<ushort4>.TryConvertFromChecked<TOther>(TOther value, out ushort4 result)
        => NumberConversion.TryConvertFrom<ushort4, ushort, TOther, NumberConversion.Checked>(value, out result);

    static bool INumberBase<ushort4>.TryConvertToChecked<TOther>(ushort4 value, [MaybeNullWhen(false)] out TOther result)
    {
        result = default;
        return false;
    }

    static bool INumberBase<ushort4>.TryConvertFromSaturating<TOther>(TOther value, out ushort4 result)
        => NumberConversion.TryConvertFrom<ushort4, ushort, TOther, NumberConversion.Saturating>(value, out result);

    static bool INumberBase<ushort4>.TryConvertToSaturating<TOther>(ushort4 value, [MaybeNullWhen(false)] out TOther result)
    {
        result = default;
        return false;
    }

    static bool INumberBase<ushort4>.TryConvertFromTruncating<TOther>(TOther value, out ushort4 result)
        => NumberConversion.TryConvertFrom<ushort4, ushort, TOther, NumberConversion.Truncating>(value, out result);

    static bool INumberBase<ushort4>.TryConvertToTruncating<TOther>(ushort4 value, [MaybeNullWhen(false)] out TOther result)
    {
        result = default;
        return false;
    }

    /// <summary>
    /// Scalar-first multiply that forwards to operator *(ushort, ushort4).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort4 Multiply(ushort a, ushort4 b)
        => a * b;

    /// <summary>
    /// Scales every component by the same scalar, with the same wrap-around as the vector product:
    /// 40000 × 2 = 80000 gives 14464.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort4 operator *(ushort4 a, ushort b)
        => new((ushort)(a.X * b), (ushort)(a.Y * b), (ushort)(a.Z * b), (ushort)(a.W * b));

    /// <summary>
    /// Divides every component by the same scalar, truncating each result; a zero scalar throws
    /// DivideByZeroException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort4 operator /(ushort4 a, ushort b)
        => new((ushort)(a.X / b), (ushort)(a.Y / b), (ushort)(a.Z / b), (ushort)(a.W / b));

    /// <summary>
    /// Scalar-first form; it gives the same result as vector times scalar, because multiplication
    /// is commutative.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort4 operator *(ushort a, ushort4 b)
        => new((ushort)(a * b.X), (ushort)(a * b.Y), (ushort)(a * b.Z), (ushort)(a * b.W));

    /// <summary>
    /// Applies Max with min first, then Min with max, per component. If a component's min is larger
    /// than its max, max wins: value 5, min 10 and max 8 give 10 after Max, then 8 after Min.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort4 Clamp(ushort4 value, ushort4 min, ushort4 max)
        => Min(Max(value, min), max);

    /// <summary>
    /// Takes the maximum per component, so the result can mix components from both inputs: (1, 9,
    /// 0, 0) and (5, 2, 0, 0) give (5, 9, 0, 0).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort4 Max(ushort4 a, ushort4 b)
        => new(ushort.Max(a.X, b.X), ushort.Max(a.Y, b.Y), ushort.Max(a.Z, b.Z), ushort.Max(a.W, b.W));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort4 Min(ushort4 a, ushort4 b)
        => new(ushort.Min(a.X, b.X), ushort.Min(a.Y, b.Y), ushort.Min(a.Z, b.Z), ushort.Min(a.W, b.W));

    /// <summary>
    /// The INumber forms map directly to the public Max, Min and Clamp, because unsigned integers
    /// have no NaN or native-width case to handle separately.
    /// </summary>
    static ushort4 INumber<ushort4>.MaxNumber(ushort4 a, ushort4 b)
        => Max(a, b);

    static ushort4 INumber<ushort4>.MinNumber(ushort4 a, ushort4 b)
        => Min(a, b);

    /// <summary>
    /// With no negative components there is no sign to copy, so value comes back unchanged.
    /// </summary>
    static ushort4 INumber<ushort4>.CopySign(ushort4 value, ushort4 sign)
        => value;

    static ushort4 INumber<ushort4>.ClampNative(ushort4 value, ushort4 min, ushort4 max)
        => Clamp(value, min, max);

    static ushort4 INumber<ushort4>.MaxNative(ushort4 a, ushort4 b)
        => Max(a, b);

    static ushort4 INumber<ushort4>.MinNative(ushort4 a, ushort4 b)
        => Min(a, b);

    static int INumber<ushort4>.Sign(ushort4 value)
        => throw new NotSupportedException("ushort4 has no scalar sign.");

    /// <summary>
    /// Takes the remainder per component: (7, 8, 9, 10) % (3, 3, 4, 4) gives (1, 2, 1, 2), and a
    /// zero component in b throws DivideByZeroException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort4 operator %(ushort4 a, ushort4 b)
        => new((ushort)(a.X % b.X), (ushort)(a.Y % b.Y), (ushort)(a.Z % b.Z), (ushort)(a.W % b.W));

    /// <summary>
    /// The ordering members of IComparable and IComparisonOperators throw NotSupportedException, so
    /// sorting, or generic code that compares ushort4 through those interfaces, fails at run time.
    /// Code that uses &lt; or &gt; on ushort4 directly binds to the public bool4 operators instead,
    /// because explicit implementations are reachable only through the interface.
    /// </summary>
    int IComparable.CompareTo(object? obj)
        => throw new NotSupportedException("ushort4 has no total order.");

    int IComparable<ushort4>.CompareTo(ushort4 other)
        => throw new NotSupportedException("ushort4 has no total order.");

    static bool IComparisonOperators<ushort4, ushort4, bool>.operator <(ushort4 a, ushort4 b)
        => throw new NotSupportedException("ushort4 has no total order.");

    static bool IComparisonOperators<ushort4, ushort4, bool>.operator <=(ushort4 a, ushort4 b)
        => throw new NotSupportedException("ushort4 has no total order.");

    static bool IComparisonOperators<ushort4, ushort4, bool>.operator >(ushort4 a, ushort4 b)
        => throw new NotSupportedException("ushort4 has no total order.");

    static bool IComparisonOperators<ushort4, ushort4, bool>.operator >=(ushort4 a, ushort4 b)
        => throw new NotSupportedException("ushort4 has no total order.");

    /// <summary>
    /// Each comparison returns a bool4 mask: (1, 5, 3, 3) &lt; (2, 2, 3, 4) gives (true, false,
    /// false, true).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator <(ushort4 a, ushort4 b)
        => new(a.X < b.X, a.Y < b.Y, a.Z < b.Z, a.W < b.W);

    /// <summary>
    /// &lt;= and &gt;= also count equal components: (3, 3, 3, 3) &lt;= (3, 2, 4, 3) gives (true,
    /// false, true, true).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator <=(ushort4 a, ushort4 b)
        => new(a.X <= b.X, a.Y <= b.Y, a.Z <= b.Z, a.W <= b.W);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator >(ushort4 a, ushort4 b)
        => new(a.X > b.X, a.Y > b.Y, a.Z > b.Z, a.W > b.W);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator >=(ushort4 a, ushort4 b)
        => new(a.X >= b.X, a.Y >= b.Y, a.Z >= b.Z, a.W >= b.W);

    /// <summary>
    /// Tests each component for zero; the INumberBase form reduces this mask with All.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsZero(ushort4 value)
        => new(value.X == 0, value.Y == 0, value.Z == 0, value.W == 0);

    /// <summary>
    /// Through INumberBase a vector is zero only when every component is.
    /// </summary>
    static bool INumberBase<ushort4>.IsZero(ushort4 value) => IsZero(value).All;

    /// <summary>
    /// Adds one to every component.
    /// </summary>
    public static ushort4 operator ++(ushort4 value) => value + One;

    /// <summary>
    /// Subtracts one from every component.
    /// </summary>
    public static ushort4 operator --(ushort4 value) => value - One;

    #endregion

    #region Static generic math methods

    /// <summary>
    /// Per-component mask forms of the even and odd tests: (2, 4, 6, 7) gives (true, true, true,
    /// false) for IsEvenInteger.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsEvenInteger(ushort4 value)
        => new(ushort.IsEvenInteger(value.X), ushort.IsEvenInteger(value.Y), ushort.IsEvenInteger(value.Z), ushort.IsEvenInteger(value.W));

    /// <summary>
    /// For each component, the odd mask is the opposite of the even mask, so (2, 4, 6, 7) gives
    /// (false, false, false, true).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsOddInteger(ushort4 value)
        => new(ushort.IsOddInteger(value.X), ushort.IsOddInteger(value.Y), ushort.IsOddInteger(value.Z), ushort.IsOddInteger(value.W));

    #endregion

    #region Spans

    /// <inheritdoc cref="VectorPack.Pack{TUFrom,TVFrom,TUTo,TVTo}(in TVFrom,out TVTo,Func{TUFrom, TUTo})"/>
    public static ushort4 Unpack(in sbyte4 vector, Func<sbyte, ushort> elementConverter)
    {
        // Each converter overload passes the source element and vector types to VectorPack.Pack,
        // with ushort and ushort4 as the targets; elementConverter is applied per element, and the
        // filled out variable is returned.
        VectorPack.Pack<sbyte, sbyte4, ushort, ushort4>(in vector, out var result, elementConverter);

        return result;
    }

    /// <inheritdoc cref="VectorPack.Pack{TUFrom,TVFrom,TUTo,TVTo}(in TVFrom,out TVTo,Func{TUFrom, TUTo})"/>
    public static ushort4 Unpack(in byte4 vector, Func<byte, ushort> elementConverter)
    {
        VectorPack.Pack<byte, byte4, ushort, ushort4>(in vector, out var result, elementConverter);

        return result;
    }

    /// <inheritdoc cref="VectorPack.Pack{TUFrom,TVFrom,TUTo,TVTo}(in TVFrom,out TVTo,Func{TUFrom, TUTo})"/>
    public static ushort4 Unpack(in short4 vector, Func<short, ushort> elementConverter)
    {
        VectorPack.Pack<short, short4, ushort, ushort4>(in vector, out var result, elementConverter);

        return result;
    }

    /// <inheritdoc cref="VectorPack.Pack{TUFrom,TVFrom,TUTo,TVTo}(in TVFrom,out TVTo,Func{TUFrom, TUTo})"/>
    public static ushort4 Pack(in int4 vector, Func<int, ushort> elementConverter)
    {
        // Pack takes wider or floating-point sources whose values may not fit in 16 bits; what
        // happens to out-of-range values depends entirely on elementConverter.
        VectorPack.Pack<int, int4, ushort, ushort4>(in vector, out var result, elementConverter);

        return result;
    }

    /// <inheritdoc cref="VectorPack.Pack{TUFrom,TVFrom,TUTo,TVTo}(in TVFrom,out TVTo,Func{TUFrom, TUTo})"/>
    public static ushort4 Pack(in uint4 vector, Func<uint, ushort> elementConverter)
    {
        VectorPack.Pack<uint, uint4, ushort, ushort4>(in vector, out var result, elementConverter);

        return result;
    }

    /// <inheritdoc cref="VectorPack.Pack{TUFrom,TVFrom,TUTo,TVTo}(in TVFrom,out TVTo,Func{TUFrom, TUTo})"/>
    public static ushort4 Pack(in float4 vector, Func<float, ushort> elementConverter)
    {
        VectorPack.Pack<float, float4, ushort, ushort4>(in vector, out var result, elementConverter);

        return result;
    }

    /// <inheritdoc cref="VectorPack.Pack{TUFrom,TVFrom,TUTo,TVTo}(in TVFrom,out TVTo,Func{TUFrom, TUTo})"/>
    public static ushort4 Pack(in double4 vector, Func<double, ushort> elementConverter)
    {
        VectorPack.Pack<double, double4, ushort, ushort4>(in vector, out var result, elementConverter);

        return result;
    }

    /// <inheritdoc cref="VectorPack.Pack{TUFrom,TVFrom,TUTo,TVTo}(in TVFrom,out TVTo,Func{TUFrom, TUTo})"/>
    public static ushort4 Unpack(in sbyte4 vector, Numerics.Unpack.IntegerMixed mode = Numerics.Unpack.IntegerMixed.Cast)
    {
        // Each mode overload takes a ready-made converter from PackUtils and then calls the
        // converter overload, so both paths share one conversion routine; integer sources default
        // to Cast.
        var elementConverter = PackUtils.SByte.ToUShort(mode);

        return Unpack(in vector, elementConverter);
    }

    /// <inheritdoc cref="VectorPack.Pack{TUFrom,TVFrom,TUTo,TVTo}(in TVFrom,out TVTo,Func{TUFrom, TUTo})"/>
    public static ushort4 Unpack(in byte4 vector, Numerics.Unpack.Integer mode = Numerics.Unpack.Integer.Cast)
    {
        var elementConverter = PackUtils.Byte.ToUShort(mode);

        return Unpack(in vector, elementConverter);
    }

    /// <inheritdoc cref="VectorPack.Pack{TUFrom,TVFrom,TUTo,TVTo}(in TVFrom,out TVTo,Func{TUFrom, TUTo})"/>
    public static ushort4 Unpack(in short4 vector, Numerics.Unpack.IntegerMixed mode = Numerics.Unpack.IntegerMixed.Cast)
    {
        var elementConverter = PackUtils.Short.ToUShort(mode);

        return Unpack(in vector, elementConverter);
    }

    /// <inheritdoc cref="VectorPack.Pack{TUFrom,TVFrom,TUTo,TVTo}(in TVFrom,out TVTo,Func{TUFrom, TUTo})"/>
    public static ushort4 Pack(in int4 vector, Numerics.Pack.IntegerMixed mode = Numerics.Pack.IntegerMixed.Cast)
    {
        var elementConverter = PackUtils.Int.ToUShort(mode);

        return Pack(in vector, elementConverter);
    }

    /// <inheritdoc cref="VectorPack.Pack{TUFrom,TVFrom,TUTo,TVTo}(in TVFrom,out TVTo,Func{TUFrom, TUTo})"/>
    public static ushort4 Pack(in uint4 vector, Numerics.Pack.Integer mode = Numerics.Pack.Integer.Cast)
    {
        var elementConverter = PackUtils.UInt.ToUShort(mode);

        return Pack(in vector, elementConverter);
    }

    /// <inheritdoc cref="VectorPack.Pack{TUFrom,TVFrom,TUTo,TVTo}(in TVFrom,out TVTo,Func{TUFrom, TUTo})"/>
    public static ushort4 Pack(in float4 vector, Numerics.Pack.Float mode = Numerics.Pack.Float.Truncate)
    {
        // Floating-point sources default to Truncate rather than Cast.
        var elementConverter = PackUtils.Float.ToUShort(mode);

        return Pack(in vector, elementConverter);
    }

    /// <inheritdoc cref="VectorPack.Pack{TUFrom,TVFrom,TUTo,TVTo}(in TVFrom,out TVTo,Func{TUFrom, TUTo})"/>
    public static ushort4 Pack(in double4 vector, Numerics.Pack.Float mode = Numerics.Pack.Float.Truncate)
    {
        var elementConverter = PackUtils.Double.ToUShort(mode);

        return Pack(in vector, elementConverter);
    }

    /// <inheritdoc cref="VectorPack.Pack{TUFrom,TVFrom,TUTo,TVTo}(ReadOnlySpan{TVFrom},Span{TVTo},Func{TUFrom, TUTo})"/>
    public static void UnpackSpan(in ReadOnlySpan<sbyte4> source, Span<ushort4> destination, Func<sbyte, ushort> elementConverter)
        => VectorPack.Pack<sbyte, sbyte4, ushort, ushort4>(source, destination, elementConverter);

    /// <inheritdoc cref="VectorPack.Pack{TUFrom,TVFrom,TUTo,TVTo}(ReadOnlySpan{TVFrom},Span{TVTo},Func{TUFrom, TUTo})"/>
    public static void UnpackSpan(in ReadOnlySpan<byte4> source, Span<ushort4> destination, Func<byte, ushort> elementConverter)
        => VectorPack.Pack<byte, byte4, ushort, ushort4>(source, destination, elementConverter);

    /// <inheritdoc cref="VectorPack.Pack{TUFrom,TVFrom,TUTo,TVTo}(ReadOnlySpan{TVFrom},Span{TVTo},Func{TUFrom, TUTo})"/>
    public static void UnpackSpan(in ReadOnlySpan<short4> source, Span<ushort4> destination, Func<short, ushort> elementConverter)
        => VectorPack.Pack<short, short4, ushort, ushort4>(source, destination, elementConverter);

    /// <inheritdoc cref="VectorPack.Pack{TUFrom,TVFrom,TUTo,TVTo}(ReadOnlySpan{TVFrom},Span{TVTo},Func{TUFrom, TUTo})"/>
    public static void PackSpan(in ReadOnlySpan<int4> source, Span<ushort4> destination, Func<int, ushort> elementConverter)
        => VectorPack.Pack<int, int4, ushort, ushort4>(source, destination, elementConverter);

    /// <inheritdoc cref="VectorPack.Pack{TUFrom,TVFrom,TUTo,TVTo}(ReadOnlySpan{TVFrom},Span{TVTo},Func{TUFrom, TUTo})"/>
    public static void PackSpan(in ReadOnlySpan<uint4> source, Span<ushort4> destination, Func<uint, ushort> elementConverter)
        => VectorPack.Pack<uint, uint4, ushort, ushort4>(source, destination, elementConverter);

    /// <inheritdoc cref="VectorPack.Pack{TUFrom,TVFrom,TUTo,TVTo}(ReadOnlySpan{TVFrom},Span{TVTo},Func{TUFrom, TUTo})"/>
    public static void PackSpan(in ReadOnlySpan<float4> source, Span<ushort4> destination, Func<float, ushort> elementConverter)
        => VectorPack.Pack<float, float4, ushort, ushort4>(source, destination, elementConverter);

    /// <inheritdoc cref="VectorPack.Pack{TUFrom,TVFrom,TUTo,TVTo}(ReadOnlySpan{TVFrom},Span{TVTo},Func{TUFrom, TUTo})"/>
    public static void PackSpan(in ReadOnlySpan<double4> source, Span<ushort4> destination, Func<double, ushort> elementConverter)
        => VectorPack.Pack<double, double4, ushort, ushort4>(source, destination, elementConverter);

    /// <inheritdoc cref="VectorPack.Pack{TUFrom,TVFrom,TUTo,TVTo}(ReadOnlySpan{TVFrom},Span{TVTo},Func{TUFrom, TUTo})"/>
    public static void UnpackSpan(in ReadOnlySpan<sbyte4> source, Span<ushort4> destination, Unpack.IntegerMixed mode = Numerics.Unpack.IntegerMixed.Cast)
    {
        // In the span forms, the mode overloads pick the converter once and pass it on, so the
        // same converter is used for every element of source.
        var elementConverter = PackUtils.SByte.ToUShort(mode);

        UnpackSpan(in source, destination, elementConverter);
    }

    /// <inheritdoc cref="VectorPack.Pack{TUFrom,TVFrom,TUTo,TVTo}(ReadOnlySpan{TVFrom},Span{TVTo},Func{TUFrom, TUTo})"/>
    public static void UnpackSpan(in ReadOnlySpan<byte4> source, Span<ushort4> destination, Unpack.Integer mode = Numerics.Unpack.Integer.Cast)
    {
        var elementConverter = PackUtils.Byte.ToUShort(mode);

        UnpackSpan(in source, destination, elementConverter);
    }

    /// <inheritdoc cref="VectorPack.Pack{TUFrom,TVFrom,TUTo,TVTo}(ReadOnlySpan{TVFrom},Span{TVTo},Func{TUFrom, TUTo})"/>
    public static void UnpackSpan(in ReadOnlySpan<short4> source, Span<ushort4> destination, Unpack.IntegerMixed mode = Numerics.Unpack.IntegerMixed.Cast)
    {
        var elementConverter = PackUtils.Short.ToUShort(mode);

        UnpackSpan(in source, destination, elementConverter);
    }

    /// <inheritdoc cref="VectorPack.Pack{TUFrom,TVFrom,TUTo,TVTo}(ReadOnlySpan{TVFrom},Span{TVTo},Func{TUFrom, TUTo})"/>
    public static void PackSpan(in ReadOnlySpan<int4> source, Span<ushort4> destination, Pack.IntegerMixed mode = Numerics.Pack.IntegerMixed.Cast)
    {
        // Same pattern for packing spans: one converter chosen by mode, then reused for the whole
        // source.
        var elementConverter = PackUtils.Int.ToUShort(mode);

        PackSpan(in source, destination, elementConverter);
    }

    /// <inheritdoc cref="VectorPack.Pack{TUFrom,TVFrom,TUTo,TVTo}(ReadOnlySpan{TVFrom},Span{TVTo},Func{TUFrom, TUTo})"/>
    public static void PackSpan(in ReadOnlySpan<uint4> source, Span<ushort4> destination, Pack.Integer mode = Numerics.Pack.Integer.Cast)
    {
        var elementConverter = PackUtils.UInt.ToUShort(mode);

        PackSpan(in source, destination, elementConverter);
    }

    /// <inheritdoc cref="VectorPack.Pack{TUFrom,TVFrom,TUTo,TVTo}(ReadOnlySpan{TVFrom},Span{TVTo},Func{TUFrom, TUTo})"/>
    public static void PackSpan(in ReadOnlySpan<float4> source, Span<ushort4> destination, Pack.Float mode = Numerics.Pack.Float.Truncate)
    {
        // For float spans the default mode is again Truncate, matching the single-vector float
        // overload.
        var elementConverter = PackUtils.Float.ToUShort(mode);

        PackSpan(in source, destination, elementConverter);
    }

    /// <inheritdoc cref="VectorPack.Pack{TUFrom,TVFrom,TUTo,TVTo}(ReadOnlySpan{TVFrom},Span{TVTo},Func{TUFrom, TUTo})"/>
    public static void PackSpan(in ReadOnlySpan<double4> source, Span<ushort4> destination, Pack.Float mode = Numerics.Pack.Float.Truncate)
    {
        var elementConverter = PackUtils.Double.ToUShort(mode);

        PackSpan(in source, destination, elementConverter);
    }

    #endregion

    #region Swizzle

    /// <summary>
    /// Swizzle getters build a new vector from the named components in the order given; setters
    /// write the incoming components back to those slots, first to first. XZ = (7, 9) sets X to 7
    /// and Z to 9 and leaves Y and W alone. XmlIgnore keeps XmlSerializer from writing these
    /// aliases as extra elements.
    /// </summary>
    [XmlIgnore] public ushort2 XY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Y); set { X = value.X; Y = value.Y; } }

    [XmlIgnore] public ushort2 XZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Z); set { X = value.X; Z = value.Y; } }

    /// <summary>
    /// Reversed pairs swap on write: YX = (1, 2) sets Y to 1 and X to 2.
    /// </summary>
    [XmlIgnore] public ushort2 YX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, X); set { Y = value.X; X = value.Y; } }

    [XmlIgnore] public ushort2 YZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, Z); set { Y = value.X; Z = value.Y; } }

    [XmlIgnore] public ushort2 ZX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, X); set { Z = value.X; X = value.Y; } }

    [XmlIgnore] public ushort2 ZY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, Y); set { Z = value.X; Y = value.Y; } }

    [XmlIgnore] public ushort2 WY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, Y); set { W = value.X; Y = value.Y; } }

    [XmlIgnore] public ushort2 WZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, Z); set { W = value.X; Z = value.Y; } }

    [XmlIgnore] public ushort2 YW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, W); set { Y = value.X; W = value.Y; } }

    [XmlIgnore] public ushort2 ZW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, W); set { Z = value.X; W = value.Y; } }

    [XmlIgnore] public ushort2 XW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, W); set { X = value.X; W = value.Y; } }

    [XmlIgnore] public ushort2 WX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, X); set { W = value.X; X = value.Y; } }

    /// <summary>
    /// Three-component swizzles follow the same rule, and the letter missing from the name is the
    /// component left untouched; XYZ, for example, never changes W.
    /// </summary>
    [XmlIgnore] public ushort3 XYZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Y, Z); set { X = value.X; Y = value.Y; Z = value.Z; } }

    [XmlIgnore] public ushort3 XZY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Z, Y); set { X = value.X; Z = value.Y; Y = value.Z; } }

    [XmlIgnore] public ushort3 YXZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, X, Z); set { Y = value.X; X = value.Y; Z = value.Z; } }

    [XmlIgnore] public ushort3 YZX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, Z, X); set { Y = value.X; Z = value.Y; X = value.Z; } }

    [XmlIgnore] public ushort3 ZXY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, X, Y); set { Z = value.X; X = value.Y; Y = value.Z; } }

    [XmlIgnore] public ushort3 ZYX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, Y, X); set { Z = value.X; Y = value.Y; X = value.Z; } }

    [XmlIgnore] public ushort3 WYZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, Y, Z); set { W = value.X; Y = value.Y; Z = value.Z; } }

    [XmlIgnore] public ushort3 WZY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, Z, Y); set { W = value.X; Z = value.Y; Y = value.Z; } }

    [XmlIgnore] public ushort3 YWZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, W, Z); set { Y = value.X; W = value.Y; Z = value.Z; } }

    [XmlIgnore] public ushort3 YZW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, Z, W); set { Y = value.X; Z = value.Y; W = value.Z; } }

    [XmlIgnore] public ushort3 ZWY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, W, Y); set { Z = value.X; W = value.Y; Y = value.Z; } }

    [XmlIgnore] public ushort3 ZYW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, Y, W); set { Z = value.X; Y = value.Y; W = value.Z; } }

    [XmlIgnore] public ushort3 XWZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, W, Z); set { X = value.X; W = value.Y; Z = value.Z; } }

    [XmlIgnore] public ushort3 XZW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Z, W); set { X = value.X; Z = value.Y; W = value.Z; } }

    [XmlIgnore] public ushort3 WXZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, X, Z); set { W = value.X; X = value.Y; Z = value.Z; } }

    [XmlIgnore] public ushort3 WZX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, Z, X); set { W = value.X; Z = value.Y; X = value.Z; } }

    [XmlIgnore] public ushort3 ZXW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, X, W); set { Z = value.X; X = value.Y; W = value.Z; } }

    [XmlIgnore] public ushort3 ZWX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, W, X); set { Z = value.X; W = value.Y; X = value.Z; } }

    [XmlIgnore] public ushort3 XYW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Y, W); set { X = value.X; Y = value.Y; W = value.Z; } }

    [XmlIgnore] public ushort3 XWY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, W, Y); set { X = value.X; W = value.Y; Y = value.Z; } }

    [XmlIgnore] public ushort3 YXW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, X, W); set { Y = value.X; X = value.Y; W = value.Z; } }

    [XmlIgnore] public ushort3 YWX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, W, X); set { Y = value.X; W = value.Y; X = value.Z; } }

    [XmlIgnore] public ushort3 WXY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, X, Y); set { W = value.X; X = value.Y; Y = value.Z; } }

    [XmlIgnore] public ushort3 WYX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, Y, X); set { W = value.X; Y = value.Y; X = value.Z; } }

    /// <summary>
    /// Identity swizzle that reads or replaces the whole struct.
    /// </summary>
    [XmlIgnore] public ushort4 XYZW { readonly get => this; set => this = value; }

    /// <summary>
    /// Four-component swizzles are permutations, so each setter writes every component exactly
    /// once, and reading the same swizzle back returns the value just assigned: XYWZ = (1, 2, 3, 4)
    /// stores 3 in W and 4 in Z.
    /// </summary>
    [XmlIgnore] public ushort4 XYWZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Y, W, Z); set { X = value.X; Y = value.Y; W = value.Z; Z = value.W; } }

    [XmlIgnore] public ushort4 XZYW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Z, Y, W); set { X = value.X; Z = value.Y; Y = value.Z; W = value.W; } }

    [XmlIgnore] public ushort4 XZWY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Z, W, Y); set { X = value.X; Z = value.Y; W = value.Z; Y = value.W; } }

    [XmlIgnore] public ushort4 XWZY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, W, Z, Y); set { X = value.X; W = value.Y; Z = value.Z; Y = value.W; } }

    [XmlIgnore] public ushort4 YXZW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, X, Z, W); set { Y = value.X; X = value.Y; Z = value.Z; W = value.W; } }

    [XmlIgnore] public ushort4 YXWZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, X, W, Z); set { Y = value.X; X = value.Y; W = value.Z; Z = value.W; } }

    [XmlIgnore] public ushort4 YZXW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, Z, X, W); set { Y = value.X; Z = value.Y; X = value.Z; W = value.W; } }

    [XmlIgnore] public ushort4 YZWX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, Z, W, X); set { Y = value.X; Z = value.Y; W = value.Z; X = value.W; } }

    [XmlIgnore] public ushort4 YWXZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, W, X, Z); set { Y = value.X; W = value.Y; X = value.Z; Z = value.W; } }

    [XmlIgnore] public ushort4 YWZX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, W, Z, X); set { Y = value.X; W = value.Y; Z = value.Z; X = value.W; } }

    [XmlIgnore] public ushort4 ZXYW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, X, Y, W); set { Z = value.X; X = value.Y; Y = value.Z; W = value.W; } }

    [XmlIgnore] public ushort4 ZXWY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, X, W, Y); set { Z = value.X; X = value.Y; W = value.Z; Y = value.W; } }

    [XmlIgnore] public ushort4 ZYXW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, Y, X, W); set { Z = value.X; Y = value.Y; X = value.Z; W = value.W; } }

    [XmlIgnore] public ushort4 ZYWX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, Y, W, X); set { Z = value.X; Y = value.Y; W = value.Z; X = value.W; } }

    [XmlIgnore] public ushort4 ZWXY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, W, X, Y); set { Z = value.X; W = value.Y; X = value.Z; Y = value.W; } }

    [XmlIgnore] public ushort4 ZWYX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, W, Y, X); set { Z = value.X; W = value.Y; Y = value.Z; X = value.W; } }

    /// <summary>
    /// WXYZ rotates the components: for (1, 2, 3, 4) it reads (4, 1, 2, 3).
    /// </summary>
    [XmlIgnore] public ushort4 WXYZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, X, Y, Z); set { W = value.X; X = value.Y; Y = value.Z; Z = value.W; } }

    [XmlIgnore] public ushort4 WXZY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, X, Z, Y); set { W = value.X; X = value.Y; Z = value.Z; Y = value.W; } }

    [XmlIgnore] public ushort4 WYXZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, Y, X, Z); set { W = value.X; Y = value.Y; X = value.Z; Z = value.W; } }

    [XmlIgnore] public ushort4 WYZX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, Y, Z, X); set { W = value.X; Y = value.Y; Z = value.Z; X = value.W; } }

    [XmlIgnore] public ushort4 WZXY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, Z, X, Y); set { W = value.X; Z = value.Y; X = value.Z; Y = value.W; } }

    [XmlIgnore] public ushort4 WZYX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, Z, Y, X); set { W = value.X; Z = value.Y; Y = value.Z; X = value.W; } }

    /// <summary>
    /// Colour aliases: R, G, B and A read and write X, Y, Z and W, so values built with Rgb or Rgba
    /// line up with them.
    /// </summary>
    [XmlIgnore] public ushort R { readonly get => X; set => X = value; }

    [XmlIgnore] public ushort G { readonly get => Y; set => Y = value; }

    [XmlIgnore] public ushort B { readonly get => Z; set => Z = value; }

    [XmlIgnore] public ushort A { readonly get => W; set => W = value; }

    /// <summary>
    /// Colour swizzles mirror the XYZW ones and read the incoming pair through its R and G members:
    /// RG = (7, 9) sets R to 7 and G to 9.
    /// </summary>
    [XmlIgnore] public ushort2 RG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(R, G); set { R = value.R; G = value.G; } }

    [XmlIgnore] public ushort2 RB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(R, B); set { R = value.R; B = value.G; } }

    [XmlIgnore] public ushort2 GR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, R); set { G = value.R; R = value.G; } }

    [XmlIgnore] public ushort2 GB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, B); set { G = value.R; B = value.G; } }

    [XmlIgnore] public ushort2 BR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, R); set { B = value.R; R = value.G; } }

    [XmlIgnore] public ushort2 BG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, G); set { B = value.R; G = value.G; } }

    [XmlIgnore] public ushort2 AG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(A, G); set { A = value.R; G = value.G; } }

    [XmlIgnore] public ushort2 AB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(A, B); set { A = value.R; B = value.G; } }

    [XmlIgnore] public ushort2 GA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, A); set { G = value.R; A = value.G; } }

    [XmlIgnore] public ushort2 BA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, A); set { B = value.R; A = value.G; } }

    [XmlIgnore] public ushort2 RA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(R, A); set { R = value.R; A = value.G; } }

    [XmlIgnore] public ushort2 AR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(A, R); set { A = value.R; R = value.G; } }

    /// <summary>
    /// In the three-letter colour swizzles the channel left out of the name is kept as it is, so
    /// RGB never touches alpha.
    /// </summary>
    [XmlIgnore] public ushort3 RGB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(R, G, B); set { R = value.R; G = value.G; B = value.B; } }

    [XmlIgnore] public ushort3 RBG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(R, B, G); set { R = value.R; B = value.G; G = value.B; } }

    [XmlIgnore] public ushort3 GRB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, R, B); set { G = value.R; R = value.G; B = value.B; } }

    [XmlIgnore] public ushort3 GBR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, B, R); set { G = value.R; B = value.G; R = value.B; } }

    [XmlIgnore] public ushort3 BRG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, R, G); set { B = value.R; R = value.G; G = value.B; } }

    [XmlIgnore] public ushort3 BGR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, G, R); set { B = value.R; G = value.G; R = value.B; } }

    [XmlIgnore] public ushort3 AGB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(A, G, B); set { A = value.R; G = value.G; B = value.B; } }

    [XmlIgnore] public ushort3 ABG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(A, B, G); set { A = value.R; B = value.G; G = value.B; } }

    [XmlIgnore] public ushort3 GAB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, A, B); set { G = value.R; A = value.G; B = value.B; } }

    [XmlIgnore] public ushort3 GBA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, B, A); set { G = value.R; B = value.G; A = value.B; } }

    [XmlIgnore] public ushort3 BAG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, A, G); set { B = value.R; A = value.G; G = value.B; } }

    [XmlIgnore] public ushort3 BGA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, G, A); set { B = value.R; G = value.G; A = value.B; } }

    [XmlIgnore] public ushort3 RAB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(R, A, B); set { R = value.R; A = value.G; B = value.B; } }

    [XmlIgnore] public ushort3 RBA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(R, B, A); set { R = value.R; B = value.G; A = value.B; } }

    [XmlIgnore] public ushort3 ARB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(A, R, B); set { A = value.R; R = value.G; B = value.B; } }

    [XmlIgnore] public ushort3 ABR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(A, B, R); set { A = value.R; B = value.G; R = value.B; } }

    [XmlIgnore] public ushort3 BRA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, R, A); set { B = value.R; R = value.G; A = value.B; } }

    [XmlIgnore] public ushort3 BAR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, A, R); set { B = value.R; A = value.G; R = value.B; } }

    [XmlIgnore] public ushort3 RGA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(R, G, A); set { R = value.R; G = value.G; A = value.B; } }

    [XmlIgnore] public ushort3 RAG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(R, A, G); set { R = value.R; A = value.G; G = value.B; } }

    [XmlIgnore] public ushort3 GRA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, R, A); set { G = value.R; R = value.G; A = value.B; } }

    [XmlIgnore] public ushort3 GAR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, A, R); set { G = value.R; A = value.G; R = value.B; } }

    [XmlIgnore] public ushort3 ARG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(A, R, G); set { A = value.R; R = value.G; G = value.B; } }

    [XmlIgnore] public ushort3 AGR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(A, G, R); set { A = value.R; G = value.G; R = value.B; } }

    /// <summary>
    /// Whole-vector colour identity, equivalent to XYZW.
    /// </summary>
    [XmlIgnore] public ushort4 RGBA { readonly get => this; set => this = value; }

    /// <summary>
    /// The four-channel colour getters are written with XYZW names: RGAB reads X, Y, W, Z, and its
    /// setter stores value.B into A and value.A into B.
    /// </summary>
    [XmlIgnore] public ushort4 RGAB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Y, W, Z); set { R = value.R; G = value.G; A = value.B; B = value.A; } }

    [XmlIgnore] public ushort4 RBGA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Z, Y, W); set { R = value.R; B = value.G; G = value.B; A = value.A; } }

    [XmlIgnore] public ushort4 RBAG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Z, W, Y); set { R = value.R; B = value.G; A = value.B; G = value.A; } }

    [XmlIgnore] public ushort4 RAGB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, W, Y, Z); set { R = value.R; A = value.G; G = value.B; B = value.A; } }

    [XmlIgnore] public ushort4 RABG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, W, Z, Y); set { R = value.R; A = value.G; B = value.B; G = value.A; } }

    [XmlIgnore] public ushort4 GRBA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, X, Z, W); set { G = value.R; R = value.G; B = value.B; A = value.A; } }

    [XmlIgnore] public ushort4 GRAB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, X, W, Z); set { G = value.R; R = value.G; A = value.B; B = value.A; } }

    [XmlIgnore] public ushort4 GBRA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, Z, X, W); set { G = value.R; B = value.G; R = value.B; A = value.A; } }

    [XmlIgnore] public ushort4 GBAR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, Z, W, X); set { G = value.R; B = value.G; A = value.B; R = value.A; } }

    [XmlIgnore] public ushort4 GARB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, W, X, Z); set { G = value.R; A = value.G; R = value.B; B = value.A; } }

    [XmlIgnore] public ushort4 GABR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, W, Z, X); set { G = value.R; A = value.G; B = value.B; R = value.A; } }

    [XmlIgnore] public ushort4 BRGA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, X, Y, W); set { B = value.R; R = value.G; G = value.B; A = value.A; } }

    [XmlIgnore] public ushort4 BRAG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, X, W, Y); set { B = value.R; R = value.G; A = value.B; G = value.A; } }

    /// <summary>
    /// BGRA of (10, 20, 30, 40) reads as (30, 20, 10, 40), and assigning that result back through
    /// BGRA restores the original order.
    /// </summary>
    [XmlIgnore] public ushort4 BGRA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, Y, X, W); set { B = value.R; G = value.G; R = value.B; A = value.A; } }

    [XmlIgnore] public ushort4 BGAR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, Y, W, X); set { B = value.R; G = value.G; A = value.B; R = value.A; } }

    [XmlIgnore] public ushort4 BARG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, W, X, Y); set { B = value.R; A = value.G; R = value.B; G = value.A; } }

    [XmlIgnore] public ushort4 BAGR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, W, Y, X); set { B = value.R; A = value.G; G = value.B; R = value.A; } }

    /// <summary>
    /// ARGB moves alpha to the front, so (10, 20, 30, 40) reads as (40, 10, 20, 30).
    /// </summary>
    [XmlIgnore] public ushort4 ARGB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, X, Y, Z); set { A = value.R; R = value.G; G = value.B; B = value.A; } }

    [XmlIgnore] public ushort4 ARBG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, X, Z, Y); set { A = value.R; R = value.G; B = value.B; G = value.A; } }

    [XmlIgnore] public ushort4 AGRB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, Y, X, Z); set { A = value.R; G = value.G; R = value.B; B = value.A; } }

    [XmlIgnore] public ushort4 AGBR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, Y, Z, X); set { A = value.R; G = value.G; B = value.B; R = value.A; } }

    [XmlIgnore] public ushort4 ABRG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, Z, X, Y); set { A = value.R; B = value.G; R = value.B; G = value.A; } }

    /// <summary>
    /// ABGR reverses all four channels, so (10, 20, 30, 40) reads as (40, 30, 20, 10).
    /// </summary>
    [XmlIgnore] public ushort4 ABGR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, Z, Y, X); set { A = value.R; B = value.G; G = value.B; R = value.A; } }

    #endregion
}
