using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Ellatix.Numerics;

/// <summary>
/// Represents a 2-tuple of <see cref="ushort" />
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 2 * sizeof(ushort))]
public partial struct ushort2
    : ISpanFormattable,
        IUtf8SpanFormattable,
        IComparable

{
    #region Equality and Hash Code

    /// <summary>
    /// Copies the components of the current instance to a specified buffer.
    /// </summary>
    /// <param name="destination">The span to copy the vector to.</param>
    /// <exception cref="ArgumentException"> The number of components in
    /// this vector is greater than the number of elements
    /// that destination span can contain.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly void CopyTo(Span<ushort> destination)
    {
        // A longer span is accepted, and only its first two elements are written. A short span
        // throws ArgumentException here, while the span constructor throws
        // ArgumentOutOfRangeException for the same condition.
        if (destination.Length < ComponentCount)
        {
            throw new ArgumentException("Length must be at least 2.", nameof(destination));
        }

        // WriteUnaligned stores all four bytes in one write and checks no bounds, so the length
        // test above must come first. Elements past the second are left as they were. The
        // unaligned form assumes no alignment beyond that of a ushort.
        Unsafe.WriteUnaligned(
            ref Unsafe.As<ushort, byte>(ref MemoryMarshal.GetReference(destination)),
            this);
    }

    /// <summary>
    /// Copies the components of the current instance to a specified buffer.
    /// </summary>
    /// <param name="destination">The span to copy the vector to.</param>
    /// <returns>true if the copy succeeded; otherwise false.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool TryCopyTo(Span<ushort> destination)
    {
        // Uses the same length rule as CopyTo, but a short span returns false and leaves
        // destination untouched.
        if (destination.Length < ComponentCount)
        {
            return false;
        }

        Unsafe.WriteUnaligned(
            ref Unsafe.As<ushort, byte>(ref MemoryMarshal.GetReference(destination)),
            this);

        return true;
    }

    /// <inheritdoc />
    public override readonly int GetHashCode() => HashCode.Combine(X, Y);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool Equals(ushort2 other) => X.Equals(other.X) && Y.Equals(other.Y);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override readonly bool Equals([NotNullWhen(true)] object? obj) => obj is ushort2 a && Equals(a);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator ==(ushort2 a, ushort2 b) => a.X == b.X && a.Y == b.Y;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator !=(ushort2 a, ushort2 b) => !(a == b);

    #endregion

    #region Formatting

    /// <inheritdoc />
    public override readonly string ToString() => ToString("G", CultureInfo.CurrentCulture);

    /// <inheritdoc />
    public readonly string ToString(string? format)
    {
        // A null format is passed through unchanged, and ushort.ToString treats null like "G".
        return ToString(format, CultureInfo.CurrentCulture);
    }

    /// <inheritdoc />
    public readonly string ToString(string? format, IFormatProvider? formatProvider)
    {
        // The separator is the provider's NumberGroupSeparator rather than a fixed comma, so the
        // text depends on culture. With the invariant culture, (3, 4) gives "<3, 4>".
        var separator = NumberFormatInfo.GetInstance(formatProvider).NumberGroupSeparator;
        // Both components are formatted with the same format string and provider, and a space
        // always follows the separator.
        return $"<{X.ToString(format, formatProvider)}{separator} {Y.ToString(format, formatProvider)}>";
    }

    /// <inheritdoc />
    public readonly bool TryFormat(Span<char> destination, out int charsWritten, ReadOnlySpan<char> format, IFormatProvider?
        provider)
    {
        // ToString above builds its text by itself rather than through this helper, so a change to
        // the layout in one place must be mirrored in the other.
        return StringHelpers.TryFormat<ushort2, ushort>(this, destination, out charsWritten, format, provider);
    }

    /// <inheritdoc />
    public readonly bool TryFormat(Span<byte> destination, out int bytesWritten, ReadOnlySpan<char> format, IFormatProvider?
        provider)
    {
        // The UTF-8 overload goes through the same helper as the char overload, so the char and
        // UTF-8 forms share one implementation.
        return StringHelpers.TryFormat<ushort2, ushort>(this, destination, out bytesWritten, format, provider);
    }

    #endregion

    #region Parsing

    /// <inheritdoc />
    public static ushort2 Parse(string s, IFormatProvider? provider)
    {
        // Unlike TryParse, the string overloads of Parse reject null up front, because AsSpan
        // would otherwise turn null into empty input.
        ArgumentNullException.ThrowIfNull(s);

        // The default is NumberStyles.Integer, which allows leading and trailing white space and a
        // leading sign, but no decimal point or group separators.
        return Parse(s.AsSpan(), NumberStyles.Integer, provider);
    }

    /// <inheritdoc />
    public static ushort2 Parse(ReadOnlySpan<char> s, IFormatProvider? provider = null)
    {
        return Parse(s, NumberStyles.Integer, provider);
    }

    /// <inheritdoc />
    public static ushort2 Parse(
        string s,
        NumberStyles style,
        IFormatProvider? provider)
    {
        ArgumentNullException.ThrowIfNull(s);

        return Parse(s.AsSpan(), style, provider);
    }

    /// <inheritdoc />
    public static ushort2 Parse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider)
    {
        // Every Parse overload funnels into TryParse, so the accepted input is defined in one
        // place. A failure becomes a FormatException that quotes the input.
        if (!TryParse(s, style, provider, out var result))
        {
            throw new FormatException($"'{s}' is not in a valid ushort2 format.");
        }

        return result;
    }

    /// <inheritdoc />
    public static bool TryParse(
        [NotNullWhen(true)] string? s,
        IFormatProvider? provider,
        out ushort2 result)
    {
        // A null string becomes an empty span here rather than throwing, so null reaches the
        // helper as empty input instead of raising ArgumentNullException.
        return TryParse(s.AsSpan(), NumberStyles.Integer, provider, out result);
    }

    /// <inheritdoc />
    public static bool TryParse(ReadOnlySpan<char> s, IFormatProvider? provider, out ushort2 result)
    {
        return TryParse(s, NumberStyles.Integer, provider, out result);
    }

    /// <inheritdoc />
    public static bool TryParse(
        [NotNullWhen(true)] string? s,
        NumberStyles style,
        IFormatProvider? provider,
        out ushort2 result)
    {
        return TryParse(s.AsSpan(), style, provider, out result);
    }

    /// <inheritdoc />
    public static bool TryParse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider, out ushort2 result)
    {
        // All parse overloads end here, and style and provider are passed through unchanged.
        return StringHelpers.TryParse<ushort2, ushort>(s, style, provider, out result);
    }

    #endregion

    #region Arithmetic

    /// <summary>
    /// The number of bytes it takes to store a single element of this vector. E.g., for a <see cref="float4" />, this
    /// will be <c>4</c>.
    /// </summary>
    public static int ComponentSize => 2;

    /// <summary>
    /// Defines the number of components in this vector.
    /// </summary>
    public static int ComponentCount => 2;

    /// <inheritdoc />
    ushort IVector2<ushort2, ushort>.X
    {
        readonly get => X;
        set => X = value;
    }

    /// <inheritdoc />
    ushort IVector2<ushort2, ushort>.Y
    {
        readonly get => Y;
        set => Y = value;
    }

    /// <summary>
    /// Creates a new <see cref="ushort2" /> from the given components.
    /// </summary>
    /// <param name="x">The X component.</param>
    /// <param name="y">The Y component.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ushort2(ushort x, ushort y)
    {
        X = x;
        Y = y;
    }

    /// <summary>
    /// Creates a new <see cref="ushort2" /> with both components set to <paramref name="xy" />.
    /// </summary>
    /// <param name="xy">The value of both components.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ushort2(ushort xy) : this(xy, xy)
    {
    }

    /// <summary>
    /// Creates a new <see cref="ushort2" /> by copying the first <see cref="ComponentCount" /> elements of the
    /// given <paramref name="span" />.
    /// </summary>
    /// <param name="span">The span to copy the values from.</param>
    /// <exception cref="ArgumentOutOfRangeException">
    /// <paramref name="span" /> is smaller than <see cref="ComponentCount" />.
    /// </exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ushort2(ReadOnlySpan<ushort> span)
    {
        if (span.Length < 2)
        {
            throw new ArgumentOutOfRangeException(nameof(span), "Length must be at least 2.");
        }
        // One unaligned load takes X from span[0] and Y from span[1], and any extra elements are
        // ignored. The length check above is what keeps the load inside the span.
        this = Unsafe.ReadUnaligned<ushort2>(in Unsafe.As<ushort, byte>(ref MemoryMarshal.GetReference(span)));
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static ushort2 IComponentTuple<ushort2, ushort>.Create(ReadOnlySpan<ushort> span) => new(span);

    /// <summary>
    /// Unit vector for the X axis.
    /// </summary>
    public static ushort2 UnitX => new(1, 0);

    /// <summary>
    /// Unit vector for the Y axis.
    /// </summary>
    public static ushort2 UnitY => new(0, 1);

    /// <summary>
    /// Allows indexing <c>this</c> <see cref="ushort2" /> as if it were an array of <see cref="ushort" />.
    /// </summary>
    public ushort this[int index]
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get
        {
            // Casting to uint folds the negative case into one comparison: -1 becomes 4294967295,
            // which fails the test just as 2 does.
            if ((uint)index >= ComponentCount)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            // The indexer reads at an offset from X, which relies on the sequential four-byte
            // layout putting Y directly after X. Unsafe.Add does no bounds check, so the range
            // test above is the only guard. AsRef(in X) is needed to get a ref inside a readonly
            // getter, and only a read goes through it.
            ref var start = ref Unsafe.AsRef(in X);

            return Unsafe.Add(ref start, index);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set
        {
            // Uses the same single unsigned comparison as the getter, and it must stay ahead of
            // the unchecked write below.
            if ((uint)index >= ComponentCount)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            // Follows the same offset rule as the getter: index 0 writes X and index 1 writes Y.
            ref var start = ref X;

            Unsafe.Add(ref start, index) = value;
        }
    }

    /// <inheritdoc />
    public readonly void Deconstruct(out ushort x, out ushort y)
    {
        x = X;
        y = Y;

    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public Span<ushort> AsSpan()
    {
        // The span aliases this instance's storage, so writing span[1] changes Y. When called on a
        // copy, such as a value returned from a property, only that copy changes. The span must
        // not be used once the storage it points at is gone.
        return MemoryMarshal.CreateSpan(ref Unsafe.As<ushort2, ushort>(ref this), 2);
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly ReadOnlySpan<ushort> AsReadOnlySpan()
    {
        // AsRef(in this) only supplies the ref that CreateReadOnlySpan requires; nothing is
        // written through it. The same lifetime rule as AsSpan applies.
        return MemoryMarshal.CreateReadOnlySpan(in Unsafe.As<ushort2, ushort>(ref Unsafe.AsRef(in this)),
            2);
    }

    #endregion

    #region Swizzling and Shuffling

    /// <summary>
    /// Gets or sets the components in X, Y order.
    /// </summary>
    [XmlIgnore]
    public ushort2 XY
    {
        readonly get => this;
        // Assigning this replaces both components in one step, which makes XY the identity view.
        set => this = value;
    }

    /// <summary>
    /// Gets or sets the components in Y, X order.
    /// </summary>
    [XmlIgnore]
    public ushort2 YX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, X);
        // value is a copy, so v.YX = v still swaps correctly even though Y is written before X is
        // read back. For example, (1, 2) becomes (2, 1).
        set
        {
            Y = value.X;
            X = value.Y;
        }
    }

    /// <summary>
    /// Gets or sets the first component as a color channel.
    /// </summary>
    [XmlIgnore]
    public ushort R
    {
        // R holds no storage of its own; writing R writes X.
        readonly get => X;
        set => X = value;
    }

    /// <summary>
    /// Gets or sets the second component as a color channel.
    /// </summary>
    [XmlIgnore]
    public ushort G
    {
        // G holds no storage of its own; writing G writes Y.
        readonly get => Y;
        set => Y = value;
    }

    /// <summary>
    /// Gets or sets the components in R, G order.
    /// </summary>
    [XmlIgnore]
    public ushort2 RG
    {
        readonly get => this;
        // RG is the same storage as XY. R and G are aliases for X and Y, so the colour view and
        // the positional view can never disagree.
        set => this = value;
    }

    /// <summary>
    /// Gets or sets the components in G, R order.
    /// </summary>
    [XmlIgnore]
    public ushort2 GR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, X);
        // The same copy rule as YX applies: v.GR = v turns (1, 2) into (2, 1).
        set
        {
            G = value.R;
            R = value.G;
        }
    }

    #endregion

    #region Arithmetic

    /// <summary>
    /// Computes the length of a vector.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly float Length() => (float)double.Sqrt((double)X * X + (double)Y * Y);

    /// <summary>
    /// Computes the squared length of a vector.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly int LengthSquared() => Dot(this, this);

    /// <summary>
    /// Returns the Euclidean distance between the two given points.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float Distance(ushort2 a, ushort2 b) => (float)double.Sqrt(
        ((double)a.X - b.X) * ((double)a.X - b.X) +
        ((double)a.Y - b.Y) * ((double)a.Y - b.Y));

    /// <summary>
    /// Returns the squared distance between the two given points.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long DistanceSquared(ushort2 a, ushort2 b) =>
        ((long)a.X - b.X) * ((long)a.X - b.X) +
        ((long)a.Y - b.Y) * ((long)a.Y - b.Y);

    /// <summary>
    /// Gets the Dot product of two vectors.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int Dot(ushort2 a, ushort2 b) => a.X * b.X + a.Y * b.Y;

    #endregion

    #region Mathematical

    #region Native First

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool IBinaryNumber<ushort2>.IsPow2(ushort2 value) =>
        ushort.IsPow2(value.X) && ushort.IsPow2(value.Y);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort2 Log2(ushort2 value) => new(ushort.Log2(value.X), ushort.Log2(value.Y));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort2 operator &(ushort2 a, ushort2 b) => new((ushort)(a.X & b.X), (ushort)(a.Y & b.Y));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort2 operator |(ushort2 a, ushort2 b) => new((ushort)(a.X | b.X), (ushort)(a.Y | b.Y));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort2 operator ^(ushort2 a, ushort2 b) => new((ushort)(a.X ^ b.X), (ushort)(a.Y ^ b.Y));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort2 operator ~(ushort2 value) => new((ushort)~value.X, (ushort)~value.Y);

    #endregion

    #region Object First

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 IsPow2(ushort2 value) => new(ushort.IsPow2(value.X), ushort.IsPow2(value.Y));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort2 PopCount(ushort2 value) => new(ushort.PopCount(value.X), ushort.PopCount(value.Y));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort2 LeadingZeroCount(ushort2 value) =>
        new(ushort.LeadingZeroCount(value.X), ushort.LeadingZeroCount(value.Y));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort2 TrailingZeroCount(ushort2 value) => new(
        ushort.TrailingZeroCount(value.X), ushort.TrailingZeroCount(value.Y));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort2 RotateLeft(ushort2 value, int rotateAmount) => new(
        ushort.RotateLeft(value.X, rotateAmount), ushort.RotateLeft(value.Y, rotateAmount));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort2 RotateRight(ushort2 value, int rotateAmount) => new(
        ushort.RotateRight(value.X, rotateAmount), ushort.RotateRight(value.Y, rotateAmount));

    #endregion

    #endregion

    #region Numeric Interfaces

    #region Basic Interfaces

    /// <inheritdoc />
    public static ushort2 Zero => new(0);

    /// <inheritdoc />
    public static ushort2 One => new(1);

    /// <inheritdoc />
    static ushort2 IAdditiveIdentity<ushort2, ushort2>.AdditiveIdentity => Zero;

    /// <inheritdoc />
    static ushort2 IMultiplicativeIdentity<ushort2, ushort2>.MultiplicativeIdentity => One;

    #endregion

    #region Base Number

    /// <inheritdoc />
    static int INumberBase<ushort2>.Radix => 2;

    /// <inheritdoc />
    static ushort2 INumberBase<ushort2>.Abs(ushort2 value) => value;

    /// <inheritdoc />
    static bool INumberBase<ushort2>.IsCanonical(ushort2 value) => true;

    /// <inheritdoc />
    static bool INumberBase<ushort2>.IsComplexNumber(ushort2 value) => false;

    /// <inheritdoc />
    static bool INumberBase<ushort2>.IsImaginaryNumber(ushort2 value) => false;

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<ushort2>.IsEvenInteger(ushort2 value) =>
        (value.X & 1) == 0 && (value.Y & 1) == 0;

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<ushort2>.IsOddInteger(ushort2 value) =>
        (value.X & 1) == 1 && (value.Y & 1) == 1;

    /// <inheritdoc />
    static bool INumberBase<ushort2>.IsNegative(ushort2 value) => false;

    /// <inheritdoc />
    static bool INumberBase<ushort2>.IsPositive(ushort2 value) => true;

    /// <inheritdoc />
    static bool INumberBase<ushort2>.IsFinite(ushort2 value) => true;

    /// <inheritdoc />
    static bool INumberBase<ushort2>.IsInfinity(ushort2 value) => false;

    /// <inheritdoc />
    static bool INumberBase<ushort2>.IsNegativeInfinity(ushort2 value) => false;

    /// <inheritdoc />
    static bool INumberBase<ushort2>.IsPositiveInfinity(ushort2 value) => false;

    /// <inheritdoc />
    static bool INumberBase<ushort2>.IsInteger(ushort2 value) => true;

    /// <inheritdoc />
    static bool INumberBase<ushort2>.IsRealNumber(ushort2 value) => true;

    /// <inheritdoc />
    static bool INumberBase<ushort2>.IsNaN(ushort2 value) => false;

    /// <inheritdoc />
    static bool INumberBase<ushort2>.IsNormal(ushort2 value) => (value.X != 0) && (value.Y != 0);

    /// <inheritdoc />
    static bool INumberBase<ushort2>.IsSubnormal(ushort2 value) => false;

    #endregion

    #region Number

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort2 MaxMagnitude(ushort2 a, ushort2 b) => Max(a, b);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort2 MaxMagnitudeNumber(ushort2 a, ushort2 b) => Max(a, b);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort2 MinMagnitude(ushort2 a, ushort2 b) => Min(a, b);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort2 MinMagnitudeNumber(ushort2 a, ushort2 b) => Min(a, b);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort2 Negate(ushort2 value) => -value;

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort2 operator +(ushort2 a, ushort2 b) => new((ushort)(a.X + b.X), (ushort)(a.Y + b.Y));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort2 operator -(ushort2 a, ushort2 b) => new((ushort)(a.X - b.X), (ushort)(a.Y - b.Y));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort2 operator *(ushort2 a, ushort2 b) => new((ushort)(a.X * b.X), (ushort)(a.Y * b.Y));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort2 operator /(ushort2 a, ushort2 b) => new((ushort)(a.X / b.X), (ushort)(a.Y / b.Y));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort2 operator -(ushort2 a) => new((ushort)(0 - a.X), (ushort)(0 - a.Y));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort2 operator +(ushort2 a) => a;

    /// <inheritdoc />
    static bool INumberBase<ushort2>.TryConvertFromChecked<TOther>(TOther value, out ushort2 result) =>
        NumberConversion.TryConvertFrom<ushort2, ushort, TOther, NumberConversion.Checked>(value, out result);

    /// <inheritdoc />
    static bool INumberBase<ushort2>.TryConvertToChecked<TOther>(
        ushort2 value,
        [MaybeNullWhen(false)] out TOther result)
    {
        result = default;

        return false;
    }

    /// <inheritdoc />
    static bool INumberBase<ushort2>.TryConvertFromSaturating<TOther>(TOther value, out ushort2 result) =>
        NumberConversion.TryConvertFrom<ushort2, ushort, TOther, NumberConversion.Saturating>(value, out result);

    /// <inheritdoc />
    static bool INumberBase<ushort2>.TryConvertToSaturating<TOther>(
        ushort2 value,
        [MaybeNullWhen(false)] out TOther result)
    {
        result = default;

        return false;
    }

    /// <inheritdoc />
    static bool INumberBase<ushort2>.TryConvertFromTruncating<TOther>(TOther value, out ushort2 result) =>
        NumberConversion.TryConvertFrom<ushort2, ushort, TOther, NumberConversion.Truncating>(value, out result);

    /// <inheritdoc />
    static bool INumberBase<ushort2>.TryConvertToTruncating<TOther>(
        ushort2 value,
        [MaybeNullWhen(false)] out TOther result)
    {
        result = default;

        return false;
    }

    #endregion

    #region Number - Commutativity

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort2 Multiply(ushort a, ushort2 b) => a * b;

    #endregion

    #endregion

    #region Convenience Functions

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort2 operator *(ushort2 a, ushort b) => new((ushort)(a.X * b), (ushort)(a.Y * b));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort2 operator /(ushort2 a, ushort b) => new((ushort)(a.X / b), (ushort)(a.Y / b));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort2 operator *(ushort a, ushort2 b) => new((ushort)(a * b.X), (ushort)(a * b.Y));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort2 Clamp(ushort2 value, ushort2 min, ushort2 max) => Min(Max(value, min), max);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort2 Max(ushort2 a, ushort2 b) => new(ushort.Max(a.X, b.X), ushort.Max(a.Y, b.Y));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort2 Min(ushort2 a, ushort2 b) => new(ushort.Min(a.X, b.X), ushort.Min(a.Y, b.Y));

    /// <inheritdoc />
    static ushort2 INumber<ushort2>.MaxNumber(ushort2 a, ushort2 b) => Max(a, b);

    /// <inheritdoc />
    static ushort2 INumber<ushort2>.MinNumber(ushort2 a, ushort2 b) => Min(a, b);

    /// <inheritdoc />
    static ushort2 INumber<ushort2>.CopySign(ushort2 value, ushort2 sign) => value;

    /// <inheritdoc />
    static ushort2 INumber<ushort2>.ClampNative(ushort2 value, ushort2 min, ushort2 max) =>
        Clamp(value, min, max);

    /// <inheritdoc />
    static ushort2 INumber<ushort2>.MaxNative(ushort2 a, ushort2 b) => Max(a, b);

    /// <inheritdoc />
    static ushort2 INumber<ushort2>.MinNative(ushort2 a, ushort2 b) => Min(a, b);

    /// <inheritdoc />
    static int INumber<ushort2>.Sign(ushort2 value) => throw new NotSupportedException("ushort2 has no scalar sign.");

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort2 operator %(ushort2 a, ushort2 b) => new((ushort)(a.X % b.X), (ushort)(a.Y % b.Y));

    #endregion

    #region Comparison and Equality

    /// <inheritdoc />
    int IComparable.CompareTo(object? obj) => throw new NotSupportedException("ushort2 has no total order.");
    /// <summary>
    /// IComparable&lt;ushort2&gt; throws for the same reason, so sorting a collection of ushort2
    /// with the default comparer fails instead of using some arbitrary order.
    /// </summary>
    int IComparable<ushort2>.CompareTo(ushort2 other) => throw new NotSupportedException("ushort2 has no total order.");
    /// <summary>
    /// Generic code that compares through INumber or IComparisonOperators always gets
    /// NotSupportedException. The public &lt;, &lt;=, &gt; and &gt;= operators below compare each
    /// component and return bool2 instead. A single answer is not possible: (1, 5) against (2, 3)
    /// is less in X but greater in Y.
    /// </summary>
    static bool IComparisonOperators<ushort2, ushort2, bool>.operator <(ushort2 a, ushort2 b) => throw new NotSupportedException("ushort2 has no total order.");
    static bool IComparisonOperators<ushort2, ushort2, bool>.operator <=(ushort2 a, ushort2 b) => throw new NotSupportedException("ushort2 has no total order.");
    static bool IComparisonOperators<ushort2, ushort2, bool>.operator >(ushort2 a, ushort2 b) => throw new NotSupportedException("ushort2 has no total order.");
    static bool IComparisonOperators<ushort2, ushort2, bool>.operator >=(ushort2 a, ushort2 b) => throw new NotSupportedException("ushort2 has no total order.");

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 operator <(ushort2 a, ushort2 b) => new(a.X < b.X, a.Y < b.Y);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 operator <=(ushort2 a, ushort2 b) => new(a.X <= b.X, a.Y <= b.Y);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 operator >(ushort2 a, ushort2 b) => new(a.X > b.X, a.Y > b.Y);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 operator >=(ushort2 a, ushort2 b) => new(a.X >= b.X, a.Y >= b.Y);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 IsZero(ushort2 value) => new(value.X == 0, value.Y == 0);

    /// <summary>
    /// Through INumberBase a vector is zero only when every component is.
    /// </summary>
    static bool INumberBase<ushort2>.IsZero(ushort2 value) => IsZero(value).All;

    /// <summary>
    /// Adds one to every component.
    /// </summary>
    public static ushort2 operator ++(ushort2 value) => value + One;

    /// <summary>
    /// Subtracts one from every component.
    /// </summary>
    public static ushort2 operator --(ushort2 value) => value - One;

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 IsEvenInteger(ushort2 value) =>
        new(ushort.IsEvenInteger(value.X), ushort.IsEvenInteger(value.Y));

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 IsOddInteger(ushort2 value) =>
        new(ushort.IsOddInteger(value.X), ushort.IsOddInteger(value.Y));
    #endregion

    #region Pack and Unpack

    /// <summary>
    /// Unpacks a packed <see cref="sbyte2" /> into a new instance using the specified converter.
    /// </summary>
    public static ushort2 Unpack(in sbyte2 vector, Func<sbyte, ushort> elementConverter)
    {
        // Both Unpack and Pack go through VectorPack.Pack. Unpack is used for sources whose
        // elements are no wider than ushort (sbyte, byte, short). The converter decides how each
        // element maps, including negative values.
        VectorPack.Pack<sbyte, sbyte2, ushort, ushort2>(in vector, out var result, elementConverter);
        return result;
    }

    /// <summary>
    /// Unpacks a packed <see cref="byte2" /> into a new instance using the specified converter.
    /// </summary>
    public static ushort2 Unpack(in byte2 vector, Func<byte, ushort> elementConverter)
    {
        VectorPack.Pack<byte, byte2, ushort, ushort2>(in vector, out var result, elementConverter);
        return result;
    }

    /// <summary>
    /// Unpacks a packed <see cref="short2" /> into a new instance using the specified converter.
    /// </summary>
    public static ushort2 Unpack(in short2 vector, Func<short, ushort> elementConverter)
    {
        VectorPack.Pack<short, short2, ushort, ushort2>(in vector, out var result, elementConverter);
        return result;
    }

    /// <summary>
    /// Packs a <see cref="int2" /> into a new <see cref="ushort2" /> using the specified converter.
    /// </summary>
    public static ushort2 Pack(in int2 vector, Func<int, ushort> elementConverter)
    {
        // Pack is used for sources with wider elements (int, uint, float, double). The converter
        // decides what happens to values outside 0 to 65535.
        VectorPack.Pack<int, int2, ushort, ushort2>(in vector, out var result, elementConverter);
        return result;
    }

    /// <summary>
    /// Packs a <see cref="uint2" /> into a new <see cref="ushort2" /> using the specified converter.
    /// </summary>
    public static ushort2 Pack(in uint2 vector, Func<uint, ushort> elementConverter)
    {
        VectorPack.Pack<uint, uint2, ushort, ushort2>(in vector, out var result, elementConverter);
        return result;
    }

    /// <summary>
    /// Packs a <see cref="float2" /> into a new <see cref="ushort2" /> using the specified converter.
    /// </summary>
    public static ushort2 Pack(in float2 vector, Func<float, ushort> elementConverter)
    {
        VectorPack.Pack<float, float2, ushort, ushort2>(in vector, out var result, elementConverter);
        return result;
    }

    /// <summary>
    /// Packs a <see cref="double2" /> into a new <see cref="ushort2" /> using the specified converter.
    /// </summary>
    public static ushort2 Pack(in double2 vector, Func<double, ushort> elementConverter)
    {
        VectorPack.Pack<double, double2, ushort, ushort2>(in vector, out var result, elementConverter);
        return result;
    }

    /// <summary>
    /// Unpacks a packed <see cref="sbyte2" /> into a new instance using the specified mode.
    /// </summary>
    public static ushort2 Unpack(in sbyte2 vector, Unpack.IntegerMixed mode = Ellatix.Numerics.Unpack.IntegerMixed.Cast)
    {
        // The mode is turned into a single element converter and handed to the delegate overload.
        // Signed sources (sbyte, short, int) take IntegerMixed modes, while unsigned sources
        // (byte, uint) take Integer modes.
        return Unpack(in vector, PackUtils.SByte.ToUShort(mode));
    }

    /// <summary>
    /// Unpacks a packed <see cref="byte2" /> into a new instance using the specified mode.
    /// </summary>
    public static ushort2 Unpack(in byte2 vector, Unpack.Integer mode = Ellatix.Numerics.Unpack.Integer.Cast)
    {
        return Unpack(in vector, PackUtils.Byte.ToUShort(mode));
    }

    /// <summary>
    /// Unpacks a packed <see cref="short2" /> into a new instance using the specified mode.
    /// </summary>
    public static ushort2 Unpack(in short2 vector, Unpack.IntegerMixed mode = Ellatix.Numerics.Unpack.IntegerMixed.Cast)
    {
        return Unpack(in vector, PackUtils.Short.ToUShort(mode));
    }

    /// <summary>
    /// Packs a <see cref="int2" /> into a new <see cref="ushort2" /> using the specified mode.
    /// </summary>
    public static ushort2 Pack(in int2 vector, Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast)
    {
        return Pack(in vector, PackUtils.Int.ToUShort(mode));
    }

    /// <summary>
    /// Packs a <see cref="uint2" /> into a new <see cref="ushort2" /> using the specified mode.
    /// </summary>
    public static ushort2 Pack(in uint2 vector, Pack.Integer mode = Ellatix.Numerics.Pack.Integer.Cast)
    {
        return Pack(in vector, PackUtils.UInt.ToUShort(mode));
    }

    /// <summary>
    /// Packs a <see cref="float2" /> into a new <see cref="ushort2" /> using the specified mode.
    /// </summary>
    public static ushort2 Pack(in float2 vector, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate)
    {
        // Float sources default to Truncate instead of Cast, and they have their own Float mode
        // set.
        return Pack(in vector, PackUtils.Float.ToUShort(mode));
    }

    /// <summary>
    /// Packs a <see cref="double2" /> into a new <see cref="ushort2" /> using the specified mode.
    /// </summary>
    public static ushort2 Pack(in double2 vector, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate)
    {
        // Double sources use the same Float modes as float, and their converter comes from
        // PackUtils.Double.
        return Pack(in vector, PackUtils.Double.ToUShort(mode));
    }

    /// <summary>
    /// Unpacks a span of packed <see cref="sbyte2" /> into <see cref="ushort2" /> using the specified converter.
    /// </summary>
    public static void UnpackSpan(
        in ReadOnlySpan<sbyte2> source,
        Span<ushort2> destination,
        Func<sbyte, ushort> elementConverter)
    {
        // Span conversion uses the same VectorPack routine as the single-value overloads, applied
        // to each element from source into destination.
        VectorPack.Pack<sbyte, sbyte2, ushort, ushort2>(source, destination, elementConverter);
    }

    /// <summary>
    /// Unpacks a span of packed <see cref="byte2" /> into <see cref="ushort2" /> using the specified converter.
    /// </summary>
    public static void UnpackSpan(
        in ReadOnlySpan<byte2> source,
        Span<ushort2> destination,
        Func<byte, ushort> elementConverter)
    {
        VectorPack.Pack<byte, byte2, ushort, ushort2>(source, destination, elementConverter);
    }

    /// <summary>
    /// Unpacks a span of packed <see cref="short2" /> into <see cref="ushort2" /> using the specified converter.
    /// </summary>
    public static void UnpackSpan(
        in ReadOnlySpan<short2> source,
        Span<ushort2> destination,
        Func<short, ushort> elementConverter)
    {
        VectorPack.Pack<short, short2, ushort, ushort2>(source, destination, elementConverter);
    }

    /// <summary>
    /// Packs a span of <see cref="int2" /> into packed <see cref="ushort2" /> using the specified converter.
    /// </summary>
    public static void PackSpan(
        in ReadOnlySpan<int2> source,
        Span<ushort2> destination,
        Func<int, ushort> elementConverter)
    {
        // The converter is called per element, so its cost and its range handling apply to every
        // int2 in source.
        VectorPack.Pack<int, int2, ushort, ushort2>(source, destination, elementConverter);
    }

    /// <summary>
    /// Packs a span of <see cref="uint2" /> into packed <see cref="ushort2" /> using the specified converter.
    /// </summary>
    public static void PackSpan(
        in ReadOnlySpan<uint2> source,
        Span<ushort2> destination,
        Func<uint, ushort> elementConverter)
    {
        VectorPack.Pack<uint, uint2, ushort, ushort2>(source, destination, elementConverter);
    }

    /// <summary>
    /// Packs a span of <see cref="float2" /> into packed <see cref="ushort2" /> using the specified converter.
    /// </summary>
    public static void PackSpan(
        in ReadOnlySpan<float2> source,
        Span<ushort2> destination,
        Func<float, ushort> elementConverter)
    {
        VectorPack.Pack<float, float2, ushort, ushort2>(source, destination, elementConverter);
    }

    /// <summary>
    /// Packs a span of <see cref="double2" /> into packed <see cref="ushort2" /> using the specified converter.
    /// </summary>
    public static void PackSpan(
        in ReadOnlySpan<double2> source,
        Span<ushort2> destination,
        Func<double, ushort> elementConverter)
    {
        VectorPack.Pack<double, double2, ushort, ushort2>(source, destination, elementConverter);
    }

    /// <summary>
    /// Unpacks a span of packed <see cref="sbyte2" /> into <see cref="ushort2" /> using the specified mode.
    /// </summary>
    public static void UnpackSpan(
        in ReadOnlySpan<sbyte2> source,
        Span<ushort2> destination,
        Unpack.IntegerMixed mode = Ellatix.Numerics.Unpack.IntegerMixed.Cast)
    {
        // The mode is resolved to one converter for the whole span, not once per element.
        UnpackSpan(in source, destination, PackUtils.SByte.ToUShort(mode));
    }

    /// <summary>
    /// Unpacks a span of packed <see cref="byte2" /> into <see cref="ushort2" /> using the specified mode.
    /// </summary>
    public static void UnpackSpan(
        in ReadOnlySpan<byte2> source,
        Span<ushort2> destination,
        Unpack.Integer mode = Ellatix.Numerics.Unpack.Integer.Cast)
    {
        UnpackSpan(in source, destination, PackUtils.Byte.ToUShort(mode));
    }

    /// <summary>
    /// Unpacks a span of packed <see cref="short2" /> into <see cref="ushort2" /> using the specified mode.
    /// </summary>
    public static void UnpackSpan(
        in ReadOnlySpan<short2> source,
        Span<ushort2> destination,
        Unpack.IntegerMixed mode = Ellatix.Numerics.Unpack.IntegerMixed.Cast)
    {
        UnpackSpan(in source, destination, PackUtils.Short.ToUShort(mode));
    }

    /// <summary>
    /// Packs a span of <see cref="int2" /> into packed <see cref="ushort2" /> using the specified mode.
    /// </summary>
    public static void PackSpan(
        in ReadOnlySpan<int2> source,
        Span<ushort2> destination,
        Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast)
    {
        // Signed int sources take IntegerMixed modes, matching the single-value Pack overload.
        PackSpan(in source, destination, PackUtils.Int.ToUShort(mode));
    }

    /// <summary>
    /// Packs a span of <see cref="uint2" /> into packed <see cref="ushort2" /> using the specified mode.
    /// </summary>
    public static void PackSpan(
        in ReadOnlySpan<uint2> source,
        Span<ushort2> destination,
        Pack.Integer mode = Ellatix.Numerics.Pack.Integer.Cast)
    {
        PackSpan(in source, destination, PackUtils.UInt.ToUShort(mode));
    }

    /// <summary>
    /// Packs a span of <see cref="float2" /> into packed <see cref="ushort2" /> using the specified mode.
    /// </summary>
    public static void PackSpan(
        in ReadOnlySpan<float2> source,
        Span<ushort2> destination,
        Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate)
    {
        PackSpan(in source, destination, PackUtils.Float.ToUShort(mode));
    }

    /// <summary>
    /// Packs a span of <see cref="double2" /> into packed <see cref="ushort2" /> using the specified mode.
    /// </summary>
    public static void PackSpan(
        in ReadOnlySpan<double2> source,
        Span<ushort2> destination,
        Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate)
    {
        PackSpan(in source, destination, PackUtils.Double.ToUShort(mode));
    }


    #endregion
}
