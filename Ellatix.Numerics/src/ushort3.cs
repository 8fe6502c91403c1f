using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Ellatix.Numerics;

public partial struct ushort3 : IVector3<ushort3, ushort>, IComponentTuple<ushort3, ushort>, IBinaryNumber<ushort3>, ISpanFormattable, IUtf8SpanFormattable
{
    /// <summary>Creates new <see cref="ushort3"/> with provided values that represent RGB color.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort3 Rgb(ushort r, ushort g, ushort b) => new(r, g, b);

    /// <summary>Creates new <see cref="ushort3"/> with provided values that represent RGB color where each channel is the same.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort3 Grayscale(ushort v) => new(v, v, v);

    /// <summary>Copies the contents of this vector into a destination <see cref="System.Span{T}"/> starting at index 0.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly void CopyTo(System.Span<ushort> destination)
    {
        if (destination.Length < ComponentCount) throw new ArgumentException("Length must be at least 3.", nameof(destination));
        // The whole struct is written as raw bytes over the first three elements. This only works
        // because X, Y and Z sit next to each other in declaration order with no padding. The
        // write itself is not bounds-checked, so the length test above must stay before it.
        // Elements past index 2 are left as they were.
        Unsafe.WriteUnaligned(ref Unsafe.As<ushort, byte>(ref MemoryMarshal.GetReference(destination)), this);
    }

    /// <summary>Copies the contents of this vector into a destination <see cref="System.Span{T}"/> starting at index 0.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool TryCopyTo(System.Span<ushort> destination)
    {
        if (destination.Length < ComponentCount) return false;

        // This is the same raw six-byte write as CopyTo, reached only after the length test. On
        // failure the destination is not touched at all.
        Unsafe.WriteUnaligned(ref Unsafe.As<ushort, byte>(ref MemoryMarshal.GetReference(destination)), this);
        return true;
    }
    

    /// <summary>
    /// HashCode.Combine is seeded per process, so hash values differ between runs and must not be
    /// stored. Equal vectors still hash equally within one process.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override readonly int GetHashCode() => HashCode.Combine(X, Y, Z);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool Equals(ushort3 other) => X.Equals(other.X) && Y.Equals(other.Y) && Z.Equals(other.Z);

    /// <summary>
    /// Only a boxed ushort3 can compare equal; null or any other type gives false.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override readonly bool Equals([NotNullWhen(true)] object? obj) => obj is ushort3 a && Equals(a);

    [SpecialName, MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator ==(ushort3 a, ushort3 b) => a.X == b.X && a.Y == b.Y && a.Z == b.Z;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator !=(ushort3 a, ushort3 b) => !(a == b);

    /// <summary>
    /// The current culture is used here, so the separator can change with the thread's culture.
    /// Pass a provider for text that must be parsed back elsewhere.
    /// </summary>
    public override readonly string ToString() => ToString("G", CultureInfo.CurrentCulture);

    public readonly string ToString(string? format) => ToString(format, CultureInfo.CurrentCulture);

    public readonly string ToString(string? format, IFormatProvider? formatProvider)
    {
        // The provider's group separator plus a space divides the components, so the invariant
        // culture gives "<1, 2, 3>". A null provider resolves to the current culture's number
        // format.
        var separator = NumberFormatInfo.GetInstance(formatProvider).NumberGroupSeparator;
        return $"<{X.ToString(format, formatProvider)}{separator} {Y.ToString(format, formatProvider)}{separator} {Z.ToString(format, formatProvider)}>";
    }

    /// <summary>
    /// Formatting into a span is done by StringHelpers and does not go through ToString.
    /// </summary>
    public readonly bool TryFormat(Span<char> destination, out int charsWritten, ReadOnlySpan<char> format, IFormatProvider? provider) => StringHelpers.TryFormat<ushort3, ushort>(this, destination, out charsWritten, format, provider);

    public readonly bool TryFormat(Span<byte> destination, out int bytesWritten, ReadOnlySpan<char> format, IFormatProvider? provider) => StringHelpers.TryFormat<ushort3, ushort>(this, destination, out bytesWritten, format, provider);

    public static ushort3 Parse(string s, IFormatProvider? provider)
    {
        // Without this check, a null string would become an empty span through AsSpan. It would
        // then fail as a FormatException rather than an ArgumentNullException.
        ArgumentNullException.ThrowIfNull(s);
        return Parse(s.AsSpan(), NumberStyles.Integer, provider);
    }

    /// <summary>
    /// NumberStyles.Integer is the default style, the same default the scalar ushort parser uses.
    /// </summary>
    public static ushort3 Parse(ReadOnlySpan<char> s, IFormatProvider? provider = null) => Parse(s, NumberStyles.Integer, provider);

    public static ushort3 Parse(string s, NumberStyles style, IFormatProvider? provider)
    {
        ArgumentNullException.ThrowIfNull(s);
        return Parse(s.AsSpan(), style, provider);
    }

    /// <summary>
    /// Any parse failure becomes a FormatException that quotes the input text.
    /// </summary>
    public static ushort3 Parse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider) => TryParse(s, style, provider, out var result) ? result : throw new FormatException($"'{s}' is not in a valid {nameof(ushort3)} format.");

    /// <summary>
    /// A null string is not rejected here. AsSpan turns it into an empty span, and that is what the
    /// parser receives.
    /// </summary>
    public static bool TryParse([NotNullWhen(true)] string? s, IFormatProvider? provider, out ushort3 result) => TryParse(s.AsSpan(), NumberStyles.Integer, provider, out result);

    public static bool TryParse(ReadOnlySpan<char> s, IFormatProvider? provider, out ushort3 result) => TryParse(s, NumberStyles.Integer, provider, out result);

    public static bool TryParse([NotNullWhen(true)] string? s, NumberStyles style, IFormatProvider? provider, out ushort3 result) => TryParse(s.AsSpan(), style, provider, out result);

    public static bool TryParse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider, out ushort3 result) => StringHelpers.TryParse<ushort3, ushort>(s, style, provider, out result);

    /// <summary>Always returns <c>2</c>.</summary>
    public static int ComponentSize => sizeof(ushort);

    /// <summary>Always returns <c>3</c>.</summary>
    public static int ComponentCount => 3;

    /// <summary>
    /// Declaration order is the memory order. The span copies, the span constructor and the indexer
    /// all depend on it: index 0 is X, 1 is Y and 2 is Z. Reordering or inserting a field changes
    /// what each of them reads and writes.
    /// </summary>
    public ushort X;
    public ushort Y;
    public ushort Z;

    /// <summary>
    /// Explicit implementations let generic code constrained on IVector3 read and write the same
    /// fields.
    /// </summary>
    ushort IVector3<ushort3, ushort>.X { readonly get => X; set => X = value; }
    ushort IVector3<ushort3, ushort>.Y { readonly get => Y; set => Y = value; }
    ushort IVector3<ushort3, ushort>.Z { readonly get => Z; set => Z = value; }

    #region Tuple

    /// <summary>Creates new <see cref="ushort3"/> with provided values.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ushort3(ushort x, ushort y, ushort z)
    {
        X = x;
        Y = y;
        Z = z;
    }

    /// <summary>Creates new <see cref="ushort3"/> with provided values.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ushort3(ushort xyz) : this(xyz, xyz, xyz) { }

    /// <summary>Creates new <see cref="ushort3"/> with provided values.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ushort3(ushort2 xy, ushort z) : this(xy.X, xy.Y, z) { }

    /// <summary>Creates new <see cref="ushort3"/> from span of at least three elements.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ushort3(ReadOnlySpan<ushort> span)
    {
        if (span.Length < 3) throw new ArgumentOutOfRangeException(nameof(span), "Length must be at least 3.");
        // Six bytes are read from the start of the span as one ushort3, so elements past index 2
        // are ignored. The read is not bounds-checked, which is why the length test must come
        // first.
        this = Unsafe.ReadUnaligned<ushort3>(in Unsafe.As<ushort, byte>(ref MemoryMarshal.GetReference(span)));
    }

    /// <summary>
    /// This shares the span constructor's length check, so spans shorter than three throw.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static ushort3 IComponentTuple<ushort3, ushort>.Create(ReadOnlySpan<ushort> span) => new(span);

    #endregion

    #region Constants

    /// <summary>Returns <see cref="ushort3"/> with <see cref="X"/> set to <c>1</c> and <see cref="Y"/>, and <see cref="Z"/> set to zero.</summary>
    public static ushort3 UnitX => new(1, 0, 0);

    /// <summary>Returns <see cref="ushort3"/> with <see cref="Y"/> set to <c>1</c> and <see cref="X"/>, and <see cref="Z"/> set to zero.</summary>
    public static ushort3 UnitY => new(0, 1, 0);

    /// <summary>Returns <see cref="ushort3"/> with <see cref="Z"/> set to <c>1</c> and <see cref="X"/>, and <see cref="Y"/> set to zero.</summary>
    public static ushort3 UnitZ => new(0, 0, 1);

    #endregion

    #region Vector

    /// <summary>Returns element at specific index.</summary>
    public ushort this[int index]
    {
        // Casting to uint turns a negative index into a large value, so one comparison rejects
        // both ends; -1 becomes 4294967295 and fails. The element is reached by offsetting from X,
        // which relies on the field order.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => (uint)index < ComponentCount ? Unsafe.Add(ref Unsafe.AsRef(in X), index) : throw new ArgumentOutOfRangeException(nameof(index));
        // The setter keeps the same bounds rule as the getter. An out-of-range write throws and
        // leaves the vector unchanged.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { if ((uint)index < ComponentCount) Unsafe.Add(ref X, index) = value; else throw new ArgumentOutOfRangeException(nameof(index)); }
    }

    /// <summary>Deconstructs <see cref="ushort3"/> into a tuple of its components.</summary>
    public readonly void Deconstruct(out ushort x, out ushort y, out ushort z)
    {
        x = X;
        y = Y;
        z = Z;
    }

    /// <summary>Allocation free conversion to <see cref="System.Span{T}"/>.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public System.Span<ushort> AsSpan() => MemoryMarshal.CreateSpan(ref Unsafe.As<ushort3, ushort>(ref this), ComponentCount);

    /// <summary>Allocation free conversion to <see cref="System.ReadOnlySpan{T}"/>.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly System.ReadOnlySpan<ushort> AsReadOnlySpan() => MemoryMarshal.CreateReadOnlySpan(in Unsafe.As<ushort3, ushort>(ref Unsafe.AsRef(in this)), ComponentCount);

    #region Vector

    /// <summary>Returns length (norm) of this vector.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly float Length() => (float)(Math.Sqrt((double)X * X + (double)Y * Y + (double)Z * Z));

    /// <summary>Returns dot product of this vector with itself.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly int LengthSquared() => Dot(this, this);

    /// <summary>Computes the Euclidean distance between the two given points.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float Distance(ushort3 a, ushort3 b) => (float)(Math.Sqrt(((double)a.X - (double)b.X) * ((double)a.X - (double)b.X) + ((double)a.Y - (double)b.Y) * ((double)a.Y - (double)b.Y) + ((double)a.Z - (double)b.Z) * ((double)a.Z - (double)b.Z)));

    /// <summary>Computes the squared Euclidean distance between the two given points.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long DistanceSquared(ushort3 a, ushort3 b) => ((long)a.X - b.X) * ((long)a.X - b.X) + ((long)a.Y - b.Y) * ((long)a.Y - b.Y) + ((long)a.Z - b.Z) * ((long)a.Z - b.Z);

    /// <summary>Dot product of two vectors.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int Dot(ushort3 a, ushort3 b) => a.X * b.X + a.Y * b.Y + a.Z * b.Z;

    /// <summary>Returns a vector that is the cross product of this vector with another vector.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort3 Cross(ushort3 a, ushort3 b)
    {
        // Each term is computed in int and then cast, so a negative result keeps only its low 16
        // bits. Cross((1,0,0),(0,1,0)) gives (0,0,1). Cross((0,1,0),(1,0,0)) gives (0,0,65535) in
        // an unchecked context instead of -1.
        return new(
            (ushort)(a.Y * b.Z - a.Z * b.Y),
            (ushort)(a.Z * b.X - a.X * b.Z),
            (ushort)(a.X * b.Y - a.Y * b.X)
        );
    }

    #endregion

    #region Integer

    /// <summary>Returns whether or not a value is a power of two.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool IBinaryNumber<ushort3>.IsPow2(ushort3 value)
    {
        // This gives a single answer for the whole vector: true only when all three components are
        // powers of two. Zero is not a power of two, so any zero component gives false. The public
        // IsPow2 below returns a flag per component instead.
        return ushort.IsPow2(value.X) && ushort.IsPow2(value.Y) && ushort.IsPow2(value.Z);
    }

    /// <summary>Returns the base 2 integer log of a specified value, rounded towards zero.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort3 Log2(ushort3 value)
    {
        // Each component rounds down, so (1,8,1000) gives (0,3,9). ushort.Log2 returns 0 for 0, so
        // 0 and 1 both map to 0.
        return new(
            ushort.Log2(value.X),
            ushort.Log2(value.Y),
            ushort.Log2(value.Z)
        );
    }

    /// <summary>Performs a vector bitwise and on two values.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort3 operator &(ushort3 a, ushort3 b)
    {
        return new(
            (ushort)(a.X & b.X),
            (ushort)(a.Y & b.Y),
            (ushort)(a.Z & b.Z)
        );
    }

    /// <summary>Performs a vector bitwise or on two values.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort3 operator |(ushort3 a, ushort3 b)
    {
        return new(
            (ushort)(a.X | b.X),
            (ushort)(a.Y | b.Y),
            (ushort)(a.Z | b.Z)
        );
    }

    /// <summary>Performs a vector exclusive-or on two values.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort3 operator ^(ushort3 a, ushort3 b)
    {
        return new(
            (ushort)(a.X ^ b.X),
            (ushort)(a.Y ^ b.Y),
            (ushort)(a.Z ^ b.Z)
        );
    }

    /// <summary>Computes the ones-complement of a vector.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort3 operator ~(ushort3 value)
    {
        // The complement is taken in int, which sets the high bits. The cast keeps the low 16
        // bits, so ~0 gives 65535.
        return new(
            (ushort)~value.X,
            (ushort)~value.Y,
            (ushort)~value.Z
        );
    }

    /// <summary>Returns a vector whose elements indicate whether the corresponding element in the given vector is a power of two.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsPow2(ushort3 value)
    {
        return new(
            ushort.IsPow2(value.X),
            ushort.IsPow2(value.Y),
            ushort.IsPow2(value.Z)
        );
    }

    /// <summary>Computes a vector whose elements are the results of popcnting the corresponding elements in the given vector.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort3 PopCount(ushort3 value)
    {
        return new(
            ushort.PopCount(value.X),
            ushort.PopCount(value.Y),
            ushort.PopCount(value.Z)
        );
    }

    /// <summary>Computes a vector whose elements are the results of leading zero counting (`lzcnt`) the corresponding elements in the given vector.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort3 LeadingZeroCount(ushort3 value)
    {
        // Zeros are counted within 16 bits, so a zero component gives 16 and 1 gives 15.
        return new(
            ushort.LeadingZeroCount(value.X),
            ushort.LeadingZeroCount(value.Y),
            ushort.LeadingZeroCount(value.Z)
        );
    }

    /// <summary>Computes a vector whose elements are the results of trailing zero counting (`tzcnt`) the corresponding elements in the given vector.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort3 TrailingZeroCount(ushort3 value)
    {
        // A zero component gives 16.
        return new(
            ushort.TrailingZeroCount(value.X),
            ushort.TrailingZeroCount(value.Y),
            ushort.TrailingZeroCount(value.Z)
        );
    }

    /// <summary>Computes a vector whose elements are the results of rotating the bits of the corresponding elements in the given vector left by the specified amount.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort3 RotateLeft(ushort3 value, int rotateAmount)
    {
        // The same amount applies to every component and is taken modulo 16. So 17 rotates by 1,
        // and 16 returns the input unchanged.
        return new(
            ushort.RotateLeft(value.X, rotateAmount),
            ushort.RotateLeft(value.Y, rotateAmount),
            ushort.RotateLeft(value.Z, rotateAmount)
        );
    }

    /// <summary>Computes a vector whose elements are the results of rotating the bits of the corresponding elements in the given vector right by the specified amount.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort3 RotateRight(ushort3 value, int rotateAmount)
    {
        return new(
            ushort.RotateRight(value.X, rotateAmount),
            ushort.RotateRight(value.Y, rotateAmount),
            ushort.RotateRight(value.Z, rotateAmount)
        );
    }

    /// <summary>Gets <inheritdoc cref="IAdditiveIdentity{TSelf, TResult}.AdditiveIdentity" path="/summary"/></summary>
    public static ushort3 Zero => new(0);

    /// <summary>Gets <inheritdoc cref="IMultiplicativeIdentity{TSelf, TResult}.MultiplicativeIdentity" path="/summary"/></summary>
    public static ushort3 One => new(1);

    /// <summary>
    /// Zero and One fill all three components, so One is the identity for component-wise
    /// multiplication.
    /// </summary>
    static ushort3 IAdditiveIdentity<ushort3, ushort3>.AdditiveIdentity => Zero;

    static ushort3 IMultiplicativeIdentity<ushort3, ushort3>.MultiplicativeIdentity => One;

    static int INumberBase<ushort3>.Radix => 2;

    /// <summary>
    /// Components are unsigned, so the absolute value is the value itself.
    /// </summary>
    static ushort3 INumberBase<ushort3>.Abs(ushort3 value) => value;

    static bool INumberBase<ushort3>.IsCanonical(ushort3 value) => true;

    static bool INumberBase<ushort3>.IsComplexNumber(ushort3 value) => false;

    static bool INumberBase<ushort3>.IsImaginaryNumber(ushort3 value) => false;

    /// <summary>
    /// This is true only when all three components are even, so (2,4,6) is even but (2,3,4) is
    /// neither even nor odd. The public IsEvenInteger returns a flag per component.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<ushort3>.IsEvenInteger(ushort3 value)
    {
        return (value.X & 1u) == 0 && (value.Y & 1u) == 0 && (value.Z & 1u) == 0;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<ushort3>.IsOddInteger(ushort3 value)
    {
        // This is true only when all three components are odd.
        return (value.X & 1u) == 1 && (value.Y & 1u) == 1 && (value.Z & 1u) == 1;
    }

    static bool INumberBase<ushort3>.IsNegative(ushort3 value) => false;

    /// <summary>
    /// Every component is unsigned, so zero also counts as positive, as it does for the scalar
    /// ushort.
    /// </summary>
    static bool INumberBase<ushort3>.IsPositive(ushort3 value) => true;

    static bool INumberBase<ushort3>.IsFinite(ushort3 value) => true;

    static bool INumberBase<ushort3>.IsInfinity(ushort3 value) => false;

    static bool INumberBase<ushort3>.IsNegativeInfinity(ushort3 value) => false;

    static bool INumberBase<ushort3>.IsPositiveInfinity(ushort3 value) => false;

    static bool INumberBase<ushort3>.IsInteger(ushort3 value) => true;

    static bool INumberBase<ushort3>.IsRealNumber(ushort3 value) => true;

    static bool INumberBase<ushort3>.IsNaN(ushort3 value) => false;

    /// <summary>
    /// This is true only when no component is zero, matching the scalar rule that zero is not
    /// normal.
    /// </summary>
    static bool INumberBase<ushort3>.IsNormal(ushort3 value) => value.X != 0 && value.Y != 0 && value.Z != 0;

    static bool INumberBase<ushort3>.IsSubnormal(ushort3 value) => false;

    /// <summary>
    /// For unsigned components magnitude equals value, so this is the per-component Max. The result
    /// can match neither input: X and Y of (1,5) and (3,2) give (3,5).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort3 MaxMagnitude(ushort3 a, ushort3 b) => Max(a, b);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort3 MaxMagnitudeNumber(ushort3 a, ushort3 b) => Max(a, b);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort3 MinMagnitude(ushort3 a, ushort3 b) => Min(a, b);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort3 MinMagnitudeNumber(ushort3 a, ushort3 b) => Min(a, b);

    /// <summary>
    /// Negation wraps per component like unary minus, so -(1,0,2) is (65535,0,65534).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort3 Negate(ushort3 value) => -value;

    [MethodImpl(MethodImplOptions.AggressiveInlining), SpecialName]
    public static ushort3 operator +(ushort3 a, ushort3 b)
    {
        // The sum is formed in int and cast back to 16 bits, so in an unchecked context 65535 + 1
        // becomes 0.
        return new(
            (ushort)(a.X + b.X),
            (ushort)(a.Y + b.Y),
            (ushort)(a.Z + b.Z)
        );
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining), SpecialName]
    public static ushort3 operator -(ushort3 a, ushort3 b)
    {
        // In an unchecked context, 0 - 1 becomes 65535 rather than going negative.
        return new(
            (ushort)(a.X - b.X),
            (ushort)(a.Y - b.Y),
            (ushort)(a.Z - b.Z)
        );
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining), SpecialName]
    public static ushort3 operator *(ushort3 a, ushort3 b)
    {
        // In an unchecked context, 300 * 300 = 90000 keeps its low 16 bits and becomes 24464.
        return new(
            (ushort)(a.X * b.X),
            (ushort)(a.Y * b.Y),
            (ushort)(a.Z * b.Z)
        );
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining), SpecialName]
    public static ushort3 operator /(ushort3 a, ushort3 b)
    {
        // Integer division truncates, so 7 / 2 is 3. A zero in any component of b throws
        // DivideByZeroException, even if the other components are fine.
        return new(
            (ushort)(a.X / b.X),
            (ushort)(a.Y / b.Y),
            (ushort)(a.Z / b.Z)
        );
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining), SpecialName]
    public static ushort3 operator -(ushort3 a)
    {
        // Subtracting from 0u keeps the arithmetic unsigned, and the cast keeps the low 16 bits.
        // So 1 becomes 65535 and 0 stays 0.
        return new(
            (ushort)(0u - a.X),
            (ushort)(0u - a.Y),
            (ushort)(0u - a.Z)
        );
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort3 operator +(ushort3 a) => a;

    /// <summary>
    /// Conversion into ushort3 is left to NumberConversion. The Checked, Saturating and Truncating
    /// type arguments select the mode there.
    /// </summary>
    static bool INumberBase<ushort3>.TryConvertFromChecked<TOther>(TOther value, out ushort3 result) => NumberConversion.TryConvertFrom<ushort3, ushort, TOther, NumberConversion.Checked>(value, out result);

    /// <summary>
    /// This always reports failure with a default result. Converting from ushort3 through the
    /// generic number APIs therefore succeeds only if the target type's own TryConvertFrom handles
    /// ushort3.
    /// </summary>
    static bool INumberBase<ushort3>.TryConvertToChecked<TOther>(ushort3 value, [MaybeNullWhen(false)] out TOther result)
    {
        result = default;
        return false;
    }

    static bool INumberBase<ushort3>.TryConvertFromSaturating<TOther>(TOther value, out ushort3 result) => NumberConversion.TryConvertFrom<ushort3, ushort, TOther, NumberConversion.Saturating>(value, out result);

    static bool INumberBase<ushort3>.TryConvertToSaturating<TOther>(ushort3 value, [MaybeNullWhen(false)] out TOther result)
    {
        result = default;
        return false;
    }

    static bool INumberBase<ushort3>.TryConvertFromTruncating<TOther>(TOther value, out ushort3 result) => NumberConversion.TryConvertFrom<ushort3, ushort, TOther, NumberConversion.Truncating>(value, out result);

    static bool INumberBase<ushort3>.TryConvertToTruncating<TOther>(ushort3 value, [MaybeNullWhen(false)] out TOther result)
    {
        result = default;
        return false;
    }

    /// <summary>Multiplies each element of a vector by a scalar.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort3 Multiply(ushort a, ushort3 b) => a * b;

    /// <summary>Multiplies each element of a vector by a scalar.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining), SpecialName]
    public static ushort3 operator *(ushort3 a, ushort b)
    {
        // Each product is cast back to 16 bits, so 1000 * 100 becomes 34464 in an unchecked
        // context.
        return new(
            (ushort)(a.X * b),
            (ushort)(a.Y * b),
            (ushort)(a.Z * b)
        );
    }

    /// <summary>Divides each element of a vector by a scalar.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining), SpecialName]
    public static ushort3 operator /(ushort3 a, ushort b)
    {
        // A zero scalar throws DivideByZeroException.
        return new(
            (ushort)(a.X / b),
            (ushort)(a.Y / b),
            (ushort)(a.Z / b)
        );
    }

    /// <summary>Multiplies each element of a vector by a scalar.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort3 operator *(ushort a, ushort3 b)
    {
        return new(
            (ushort)(a * b.X),
            (ushort)(a * b.Y),
            (ushort)(a * b.Z)
        );
    }

    /// <summary>Returns a new vector whose values are derived by clamping the corresponding values in this instance to a specified minimum and maximum value.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort3 Clamp(ushort3 value, ushort3 min, ushort3 max) => Min(Max(value, min), max);

    /// <summary>Computes element-wise <see cref="ushort.Max(ushort, ushort)"/> on each corresponding elements in each vector.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort3 Max(ushort3 a, ushort3 b)
    {
        return new(
            ushort.Max(a.X, b.X),
            ushort.Max(a.Y, b.Y),
            ushort.Max(a.Z, b.Z)
        );
    }

    /// <summary>Computes element-wise <see cref="ushort.Min(ushort, ushort)"/> on each corresponding elements in each vector.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort3 Min(ushort3 a, ushort3 b)
    {
        return new(
            ushort.Min(a.X, b.X),
            ushort.Min(a.Y, b.Y),
            ushort.Min(a.Z, b.Z)
        );
    }

    static ushort3 INumber<ushort3>.MaxNumber(ushort3 a, ushort3 b) => Max(a, b);

    static ushort3 INumber<ushort3>.MinNumber(ushort3 a, ushort3 b) => Min(a, b);

    /// <summary>
    /// No component can be negative, so the sign source has nothing to copy.
    /// </summary>
    static ushort3 INumber<ushort3>.CopySign(ushort3 value, ushort3 sign) => value;

    /// <summary>
    /// This forwards to Clamp, which applies Max then Min per component. Where min exceeds max the
    /// result is max, and nothing throws.
    /// </summary>
    static ushort3 INumber<ushort3>.ClampNative(ushort3 value, ushort3 min, ushort3 max) => Clamp(value, min, max);

    static ushort3 INumber<ushort3>.MaxNative(ushort3 a, ushort3 b) => Max(a, b);

    static ushort3 INumber<ushort3>.MinNative(ushort3 a, ushort3 b) => Min(a, b);

    /// <summary>
    /// A vector has no single sign, so generic code that calls INumber.Sign on ushort3 throws.
    /// </summary>
    static int INumber<ushort3>.Sign(ushort3 value) => throw new NotSupportedException("ushort3 has no scalar sign.");

    /// <summary>
    /// A zero component in b throws DivideByZeroException; 7 % 3 is 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining), SpecialName]
    public static ushort3 operator %(ushort3 a, ushort3 b) => new(
        (ushort)(a.X % b.X),
        (ushort)(a.Y % b.Y),
        (ushort)(a.Z % b.Z)
    );

    /// <summary>
    /// Sorting, or Comparer&lt;ushort3&gt;.Default, reaches these methods and throws
    /// NotSupportedException, because comparing component by component gives no single order.
    /// </summary>
    int IComparable.CompareTo(object? obj) => throw new NotSupportedException("ushort3 has no total order.");

    int IComparable<ushort3>.CompareTo(ushort3 other) => throw new NotSupportedException("ushort3 has no total order.");

    /// <summary>
    /// The interface comparison operators throw, so code written against INumber gets no silent
    /// ordering. A direct a &lt; b in non-generic code binds to the public bool3 operators below
    /// instead.
    /// </summary>
    static bool IComparisonOperators<ushort3, ushort3, bool>.operator <(ushort3 a, ushort3 b) => throw new NotSupportedException("ushort3 has no total order.");

    static bool IComparisonOperators<ushort3, ushort3, bool>.operator <=(ushort3 a, ushort3 b) => throw new NotSupportedException("ushort3 has no total order.");

    static bool IComparisonOperators<ushort3, ushort3, bool>.operator >(ushort3 a, ushort3 b) => throw new NotSupportedException("ushort3 has no total order.");

    static bool IComparisonOperators<ushort3, ushort3, bool>.operator >=(ushort3 a, ushort3 b) => throw new NotSupportedException("ushort3 has no total order.");

    /// <summary>
    /// Each component is compared separately, giving one flag per component; (1,5,3) &lt; (2,5,1)
    /// gives (true,false,false).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining), SpecialName]
    public static bool3 operator <(ushort3 a, ushort3 b) => new(a.X < b.X, a.Y < b.Y, a.Z < b.Z);

    [MethodImpl(MethodImplOptions.AggressiveInlining), SpecialName]
    public static bool3 operator <=(ushort3 a, ushort3 b) => new(a.X <= b.X, a.Y <= b.Y, a.Z <= b.Z);

    [MethodImpl(MethodImplOptions.AggressiveInlining), SpecialName]
    public static bool3 operator >(ushort3 a, ushort3 b) => new(a.X > b.X, a.Y > b.Y, a.Z > b.Z);

    [MethodImpl(MethodImplOptions.AggressiveInlining), SpecialName]
    public static bool3 operator >=(ushort3 a, ushort3 b) => new(a.X >= b.X, a.Y >= b.Y, a.Z >= b.Z);

    #endregion

    #region Bool

    /// <summary>Returns <see cref="bool3"/> (true if value at specific index is zero, false otherwise).</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsZero(ushort3 value)
    {
        return new(
            value.X == 0u,
            value.Y == 0u,
            value.Z == 0u
        );
    }

    /// <summary>
    /// Through INumberBase a vector is zero only when every component is.
    /// </summary>
    static bool INumberBase<ushort3>.IsZero(ushort3 value) => IsZero(value).All;

    /// <summary>
    /// Adds one to every component.
    /// </summary>
    public static ushort3 operator ++(ushort3 value) => value + One;

    /// <summary>
    /// Subtracts one from every component.
    /// </summary>
    public static ushort3 operator --(ushort3 value) => value - One;

    /// <summary>Compares a specified vector to determine whether each value is an even number.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsEvenInteger(ushort3 value)
    {
        return new(
            ushort.IsEvenInteger(value.X),
            ushort.IsEvenInteger(value.Y),
            ushort.IsEvenInteger(value.Z)
        );
    }

    /// <summary>Compares a specified vector to determine whether each value is an odd number.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsOddInteger(ushort3 value)
    {
        return new(
            ushort.IsOddInteger(value.X),
            ushort.IsOddInteger(value.Y),
            ushort.IsOddInteger(value.Z)
        );
    }

    #endregion

    #region Elements conversions

    /// <summary>Allocation free element conversion.</summary>
    public static ushort3 Unpack(in sbyte3 vector, Func<sbyte, ushort> elementConverter)
    {
        VectorPack.Pack(in vector, out ushort3 result, elementConverter);
        return result;
    }

    /// <summary>Allocation free element conversion.</summary>
    public static ushort3 Unpack(in byte3 vector, Func<byte, ushort> elementConverter)
    {
        VectorPack.Pack(in vector, out ushort3 result, elementConverter);
        return result;
    }

    /// <summary>Allocation free element conversion.</summary>
    public static ushort3 Unpack(in short3 vector, Func<short, ushort> elementConverter)
    {
        VectorPack.Pack(in vector, out ushort3 result, elementConverter);
        return result;
    }

    /// <summary>Allocation free element conversion.</summary>
    public static ushort3 Pack(in int3 vector, Func<int, ushort> elementConverter)
    {
        VectorPack.Pack(in vector, out ushort3 result, elementConverter);
        return result;
    }

    /// <summary>Allocation free element conversion.</summary>
    public static ushort3 Pack(in uint3 vector, Func<uint, ushort> elementConverter)
    {
        VectorPack.Pack(in vector, out ushort3 result, elementConverter);
        return result;
    }

    /// <summary>Allocation free element conversion.</summary>
    public static ushort3 Pack(in float3 vector, Func<float, ushort> elementConverter)
    {
        VectorPack.Pack(in vector, out ushort3 result, elementConverter);
        return result;
    }

    /// <summary>Allocation free element conversion.</summary>
    public static ushort3 Pack(in double3 vector, Func<double, ushort> elementConverter)
    {
        VectorPack.Pack(in vector, out ushort3 result, elementConverter);
        return result;
    }

    /// <summary>Allocation free element conversion of <see cref="sbyte3"/> into <see cref="ushort3"/>.</summary>
    public static ushort3 Unpack(in sbyte3 vector, Unpack.IntegerMixed mode = Ellatix.Numerics.Unpack.IntegerMixed.Cast) => Unpack(in vector, PackUtils.SByte.ToUShort(mode));

    /// <summary>Allocation free element conversion of <see cref="byte3"/> into <see cref="ushort3"/>.</summary>
    public static ushort3 Unpack(in byte3 vector, Unpack.Integer mode = Ellatix.Numerics.Unpack.Integer.Cast) => Unpack(in vector, PackUtils.Byte.ToUShort(mode));

    /// <summary>Allocation free element conversion of <see cref="short3"/> into <see cref="ushort3"/>.</summary>
    public static ushort3 Unpack(in short3 vector, Unpack.IntegerMixed mode = Ellatix.Numerics.Unpack.IntegerMixed.Cast) => Unpack(in vector, PackUtils.Short.ToUShort(mode));

    /// <summary>Allocation free element conversion of <see cref="int3"/> into <see cref="ushort3"/>.</summary>
    public static ushort3 Pack(in int3 vector, Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast) => Pack(in vector, PackUtils.Int.ToUShort(mode));

    /// <summary>Allocation free element conversion of <see cref="uint3"/> into <see cref="ushort3"/>.</summary>
    public static ushort3 Pack(in uint3 vector, Pack.Integer mode = Ellatix.Numerics.Pack.Integer.Cast) => Pack(in vector, PackUtils.UInt.ToUShort(mode));

    /// <summary>Allocation free element conversion of <see cref="float3"/> into <see cref="ushort3"/>.</summary>
    public static ushort3 Pack(in float3 vector, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate) => Pack(in vector, PackUtils.Float.ToUShort(mode));

    /// <summary>Allocation free element conversion of <see cref="double3"/> into <see cref="ushort3"/>.</summary>
    public static ushort3 Pack(in double3 vector, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate) => Pack(in vector, PackUtils.Double.ToUShort(mode));

    /// <summary>Allocation free element conversion of a span up to the length of <paramref name="source"/> or <paramref name="destination"/>, whichever is shortest.</summary>
    public static void UnpackSpan(in System.ReadOnlySpan<sbyte3> source, System.Span<ushort3> destination, Func<sbyte, ushort> elementConverter)
    {
        VectorPack.Pack(source, destination, elementConverter);
    }

    /// <summary>Allocation free element conversion of a span up to the length of <paramref name="source"/> or <paramref name="destination"/>, whichever is shortest.</summary>
    public static void UnpackSpan(in System.ReadOnlySpan<byte3> source, System.Span<ushort3> destination, Func<byte, ushort> elementConverter)
    {
        VectorPack.Pack(source, destination, elementConverter);
    }

    /// <summary>Allocation free element conversion of a span up to the length of <paramref name="source"/> or <paramref name="destination"/>, whichever is shortest.</summary>
    public static void UnpackSpan(in System.ReadOnlySpan<short3> source, System.Span<ushort3> destination, Func<short, ushort> elementConverter)
    {
        VectorPack.Pack(source, destination, elementConverter);
    }

    /// <summary>Allocation free element conversion of a span up to the length of <paramref name="source"/> or <paramref name="destination"/>, whichever is shortest.</summary>
    public static void PackSpan(in System.ReadOnlySpan<int3> source, System.Span<ushort3> destination, Func<int, ushort> elementConverter)
    {
        VectorPack.Pack(source, destination, elementConverter);
    }

    /// <summary>Allocation free element conversion of a span up to the length of <paramref name="source"/> or <paramref name="destination"/>, whichever is shortest.</summary>
    public static void PackSpan(in System.ReadOnlySpan<uint3> source, System.Span<ushort3> destination, Func<uint, ushort> elementConverter)
    {
        VectorPack.Pack(source, destination, elementConverter);
    }

    /// <summary>Allocation free element conversion of a span up to the length of <paramref name="source"/> or <paramref name="destination"/>, whichever is shortest.</summary>
    public static void PackSpan(in System.ReadOnlySpan<float3> source, System.Span<ushort3> destination, Func<float, ushort> elementConverter)
    {
        VectorPack.Pack(source, destination, elementConverter);
    }

    /// <summary>Allocation free element conversion of a span up to the length of <paramref name="source"/> or <paramref name="destination"/>, whichever is shortest.</summary>
    public static void PackSpan(in System.ReadOnlySpan<double3> source, System.Span<ushort3> destination, Func<double, ushort> elementConverter)
    {
        VectorPack.Pack(source, destination, elementConverter);
    }

    /// <summary>Allocation free element conversion of a span up to the length of <paramref name="source"/> or <paramref name="destination"/>, whichever is shortest.</summary>
    public static void UnpackSpan(in System.ReadOnlySpan<sbyte3> source, System.Span<ushort3> destination, Unpack.IntegerMixed mode = Ellatix.Numerics.Unpack.IntegerMixed.Cast) => UnpackSpan(in source, destination, PackUtils.SByte.ToUShort(mode));

    /// <summary>Allocation free element conversion of a span up to the length of <paramref name="source"/> or <paramref name="destination"/>, whichever is shortest.</summary>
    public static void UnpackSpan(in System.ReadOnlySpan<byte3> source, System.Span<ushort3> destination, Unpack.Integer mode = Ellatix.Numerics.Unpack.Integer.Cast) => UnpackSpan(in source, destination, PackUtils.Byte.ToUShort(mode));

    /// <summary>Allocation free element conversion of a span up to the length of <paramref name="source"/> or <paramref name="destination"/>, whichever is shortest.</summary>
    public static void UnpackSpan(in System.ReadOnlySpan<short3> source, System.Span<ushort3> destination, Unpack.IntegerMixed mode = Ellatix.Numerics.Unpack.IntegerMixed.Cast) => UnpackSpan(in source, destination, PackUtils.Short.ToUShort(mode));

    /// <summary>Allocation free element conversion of a span up to the length of <paramref name="source"/> or <paramref name="destination"/>, whichever is shortest.</summary>
    public static void PackSpan(in System.ReadOnlySpan<int3> source, System.Span<ushort3> destination, Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast) => PackSpan(in source, destination, PackUtils.Int.ToUShort(mode));

    /// <summary>Allocation free element conversion of a span up to the length of <paramref name="source"/> or <paramref name="destination"/>, whichever is shortest.</summary>
    public static void PackSpan(in System.ReadOnlySpan<uint3> source, System.Span<ushort3> destination, Pack.Integer mode = Ellatix.Numerics.Pack.Integer.Cast) => PackSpan(in source, destination, PackUtils.UInt.ToUShort(mode));

    /// <summary>Allocation free element conversion of a span up to the length of <paramref name="source"/> or <paramref name="destination"/>, whichever is shortest.</summary>
    public static void PackSpan(in System.ReadOnlySpan<float3> source, System.Span<ushort3> destination, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate) => PackSpan(in source, destination, PackUtils.Float.ToUShort(mode));

    /// <summary>Allocation free element conversion of a span up to the length of <paramref name="source"/> or <paramref name="destination"/>, whichever is shortest.</summary>
    public static void PackSpan(in System.ReadOnlySpan<double3> source, System.Span<ushort3> destination, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate) => PackSpan(in source, destination, PackUtils.Double.ToUShort(mode));

    #endregion

    #region Swizzle properties

    /// <summary>
    /// XmlIgnore keeps XmlSerializer from writing these views next to the X, Y and Z fields.
    /// Otherwise the data would be duplicated, and the views would overwrite fields on reading.
    /// Setters deconstruct the ushort2 in the listed order, so XY = (1,2) sets X to 1 and Y to 2.
    /// </summary>
    [XmlIgnore] public ushort2 XY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set => (X, Y) = value; }
    [XmlIgnore] public ushort2 XZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set => (X, Z) = value; }
    /// <summary>
    /// The order is reversed: YX = (1,2) sets Y to 1 and X to 2.
    /// </summary>
    [XmlIgnore] public ushort2 YX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set => (Y, X) = value; }
    [XmlIgnore] public ushort2 YZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set => (Y, Z) = value; }
    [XmlIgnore] public ushort2 ZX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set => (Z, X) = value; }
    [XmlIgnore] public ushort2 ZY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set => (Z, Y) = value; }

    [XmlIgnore] public ushort3 XYZ { readonly get => this; set => this = value; }
    /// <summary>
    /// The getter and setter use the same component order, so reading a swizzle and writing it back
    /// leaves the vector unchanged.
    /// </summary>
    [XmlIgnore] public ushort3 XZY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Z, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set => (X, Z, Y) = value; }
    [XmlIgnore] public ushort3 YXZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, X, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set => (Y, X, Z) = value; }
    [XmlIgnore] public ushort3 YZX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, Z, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set => (Y, Z, X) = value; }
    [XmlIgnore] public ushort3 ZXY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, X, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set => (Z, X, Y) = value; }
    [XmlIgnore] public ushort3 ZYX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, Y, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set => (Z, Y, X) = value; }

    #endregion

    #region Color properties

    /// <summary>
    /// R, G and B are other names for X, Y and Z and share their storage, so writing R changes X.
    /// </summary>
    [XmlIgnore] public ushort R { readonly get => X; set => X = value; }
    [XmlIgnore] public ushort G { readonly get => Y; set => Y = value; }
    [XmlIgnore] public ushort B { readonly get => Z; set => Z = value; }

    #endregion

    #region Color swizzle properties

    /// <summary>
    /// These setters go through R, G and B, so they write the X, Y and Z fields.
    /// </summary>
    [XmlIgnore] public ushort2 RG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(R, G); [MethodImpl(MethodImplOptions.AggressiveInlining)] set => (R, G) = value; }
    [XmlIgnore] public ushort2 RB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(R, B); [MethodImpl(MethodImplOptions.AggressiveInlining)] set => (R, B) = value; }
    [XmlIgnore] public ushort2 GR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, R); [MethodImpl(MethodImplOptions.AggressiveInlining)] set => (G, R) = value; }
    [XmlIgnore] public ushort2 GB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, B); [MethodImpl(MethodImplOptions.AggressiveInlining)] set => (G, B) = value; }
    [XmlIgnore] public ushort2 BR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, R); [MethodImpl(MethodImplOptions.AggressiveInlining)] set => (B, R) = value; }
    [XmlIgnore] public ushort2 BG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, G); [MethodImpl(MethodImplOptions.AggressiveInlining)] set => (B, G) = value; }

    [XmlIgnore] public ushort3 RGB { readonly get => this; set => this = value; }
    /// <summary>
    /// The getter reads X, Z and Y, which are R, B and G under their other names.
    /// </summary>
    [XmlIgnore] public ushort3 RBG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Z, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set => (R, B, G) = value; }
    [XmlIgnore] public ushort3 GRB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, X, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set => (G, R, B) = value; }
    [XmlIgnore] public ushort3 GBR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, Z, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set => (G, B, R) = value; }
    [XmlIgnore] public ushort3 BRG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, X, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set => (B, R, G) = value; }
    [XmlIgnore] public ushort3 BGR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, Y, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set => (B, G, R) = value; }

    #endregion

    #endregion
}
