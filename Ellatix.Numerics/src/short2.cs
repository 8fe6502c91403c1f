using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using CommunityToolkit.HighPerformance;
using Unsafe = System.Runtime.CompilerServices.Unsafe;

namespace Ellatix.Numerics;

/// <summary>A 2-dimensional vector of <see cref="short" />.</summary>
public partial struct short2 : IVector2<short2, short>
{
  /// <summary>The scalar type's size in bytes.</summary>
  public static int ComponentSize => 2;

  /// <summary>The number of components in the vector.</summary>
  public static int ComponentCount => 2;

  /// <summary>
  /// Explicit interface access to the X field. The readonly getter lets calls on readonly instances
  /// run without a defensive copy.
  /// </summary>
  short IVector2<short2, short>.X
  {
    readonly get => X;
    set => X = value;
  }

  /// <summary>
  /// Explicit interface access to the Y field, with the same readonly getter as X.
  /// </summary>
  short IVector2<short2, short>.Y
  {
    readonly get => Y;
    set => Y = value;
  }

  /// <summary>Initializes a new instance of the <see cref="short2" /> struct from the two given components.</summary>
  /// <param name="x">The vector's X component.</param>
  /// <param name="y">The vector's Y component.</param>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public short2(short x, short y)
  {
    X = x;
    Y = y;
  }

  /// <summary>
  /// Initializes a new instance of the <see cref="short2" /> struct where all components are assigned to a single given
  /// <see cref="short" /> value.
  /// </summary>
  /// <param name="xy">The vector's X and Y components.</param>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public short2(short xy) : this(xy, xy)
  {
  }

  /// <summary>
  /// Initializes a new instance of the <see cref="short2" /> struct from the first two elemnts of a
  /// <see cref="ReadOnlySpan{Short}" />.
  /// </summary>
  /// <param name="span">The span of <see cref="short" /> values to take the values from.</param>
  /// <exception cref="ArgumentOutOfRangeException">The length of the span is less than two.</exception>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public short2(ReadOnlySpan<short> span)
  {
    // This check has to come first, because ReadUnaligned does no bounds checking and would read
    // four bytes past the end of a shorter span. An empty span fails here too.
    if (span.Length < 2)
      throw new ArgumentOutOfRangeException(nameof(span), "Length must be at least 2.");

    // Reinterprets the first two elements as X then Y, so this depends on Y directly following X
    // in memory. ReadUnaligned makes no assumption about the alignment of the span's start.
    // Elements past the second are ignored.
    this = Unsafe.ReadUnaligned<short2>(ref Unsafe.As<short, byte>(ref MemoryMarshal.GetReference(span)));
  }

  /// <summary>
  /// Explicit interface entry for IComponentTuple. It has the same at-least-two-elements rule as
  /// the span constructor.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  static short2 IComponentTuple<short2, short>.Create(ReadOnlySpan<short> span) => new(span);

  /// <summary>Gets a <see cref="short2" /> with the X component set to one and the Y component set to zero.</summary>
  public static short2 UnitX => new(1, 0);

  /// <summary>Gets a <see cref="short2" /> with the X component set to zero and the Y component set to one.</summary>
  public static short2 UnitY => new(0, 1);

  /// <summary>Gets or sets the element at the specified index. Alias to `v[index]`.</summary>
  /// <returns>The value of the element at <paramref name="index" />.</returns>
  /// <exception cref="ArgumentOutOfRangeException"><paramref name="index" /> was out of the range [0, 1].</exception>
  public short this[int index]
  {
    // Casting to uint sends negative indices to values above 2^31, so a single comparison rejects
    // both -1 and 2. Unsafe.Add then assumes Y sits one short after X. AsRef drops the readonly
    // only to get a ref; the getter never writes through it.
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    readonly get =>
      (uint)index < ComponentCount
        ? Unsafe.Add(ref Unsafe.AsRef(in X), index)
        : throw new ArgumentOutOfRangeException(nameof(index));

    // The same single unsigned range check as the getter must stay ahead of the unchecked write,
    // or an out-of-range index would write outside the struct.
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    set
    {
      if ((uint)index >= ComponentCount)
        throw new ArgumentOutOfRangeException(nameof(index));

      Unsafe.Add(ref X, index) = value;
    }
  }

  /// <summary>Deconstructs the vector into its individual components.</summary>
  /// <param name="x">The vector's <see cref="X" /> component.</param>
  /// <param name="y">The vector's <see cref="Y" /> component.</param>
  public readonly void Deconstruct(out short x, out short y)
  {
    x = X;
    y = Y;
  }

  /// <summary>Returns a <see cref="Span{Short}" /> that represents this instance.</summary>
  /// <returns>A <see cref="Span{Short}" /> that represents this instance.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public Span<short> AsSpan() =>
    MemoryMarshal.CreateSpan(ref Unsafe.As<short2, short>(ref this), ComponentCount);

  /// <summary>Returns a read-only <see cref="ReadOnlySpan{Short}" /> that represents this instance.</summary>
  /// <returns>A read-only <see cref="ReadOnlySpan{Short}" /> that represents this instance.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public readonly ReadOnlySpan<short> AsReadOnlySpan() =>
    MemoryMarshal.CreateReadOnlySpan(ref Unsafe.As<short2, short>(ref Unsafe.AsRef(in this)), ComponentCount);

  /// <summary>Copies the elements of the two-component vector to a specified destination span.</summary>
  /// <param name="destination">The destination span.</param>
  /// <exception cref="ArgumentException">
  /// <paramref name="destination" /> is shorter than the source two-component vector.
  /// </exception>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public readonly void CopyTo(Span<short> destination)
  {
    // Must stay before the write, because WriteUnaligned does no bounds checking.
    if (destination.Length < ComponentCount)
      throw new ArgumentException($"Length must be at least {ComponentCount}.", nameof(destination));

    // Writes both components as one four-byte store in X, Y order. The length check above keeps
    // this in bounds. Elements of the destination after the second are left unchanged.
    Unsafe.WriteUnaligned(
      ref Unsafe.As<short, byte>(ref MemoryMarshal.GetReference(destination)),
      this
    );
  }

  /// <summary>
  /// Copies the components of the two-component vector to the specified destination span if it is large enough.
  /// </summary>
  /// <param name="destination">The destination span.</param>
  /// <returns>
  /// <see langword="true" /> if the destination span is large enough to contain the entire <see cref="short2" />;
  /// otherwise, <see langword="false" />.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public readonly bool TryCopyTo(Span<short> destination)
  {
    // On a short destination this returns false without writing anything, rather than throwing
    // like CopyTo.
    if (destination.Length < ComponentCount)
      return false;

    Unsafe.WriteUnaligned(
      ref Unsafe.As<short, byte>(ref MemoryMarshal.GetReference(destination)),
      this
    );
    return true;
  }

  /// <summary>Retrieves the length of the vector.</summary>
  /// <returns>The length.</returns>
  /// <remarks>Consider using <see cref="LengthSquared" /> instead.</remarks>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public readonly float Length()
  {
    // The squares are summed in double. For (-32768, -32768) the sum is 2147483648, one past
    // int.MaxValue, so int arithmetic would wrap. The result is rounded to float only at the end.
    return (float)Math.Sqrt(
      (double)X * X
      + (double)Y * Y
    );
  }

  /// <summary>Retrieves the squared length of the vector.</summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public readonly int LengthSquared() => Dot(this, this);

  /// <summary>Computes the Euclidean distance between two points.</summary>
  /// <param name="a">The first point.</param>
  /// <param name="b">The second point.</param>
  /// <returns>The distance.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static float Distance(short2 a, short2 b) =>
    (float)Math.Sqrt(
      ((double)a.X - b.X) * ((double)a.X - b.X)
      + ((double)a.Y - b.Y) * ((double)a.Y - b.Y)
    );

  /// <summary>Computes the squared Euclidean distance between two points.</summary>
  /// <param name="a">The first point.</param>
  /// <param name="b">The second point.</param>
  /// <returns>The distance squared.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static long DistanceSquared(short2 a, short2 b) =>
    ((long)a.X - b.X) * ((long)a.X - b.X)
    + ((long)a.Y - b.Y) * ((long)a.Y - b.Y);

  /// <summary>Returns the dot product of two vectors.</summary>
  /// <param name="a">The first vector.</param>
  /// <param name="b">The second vector.</param>
  /// <returns>The dot product.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static int Dot(short2 a, short2 b) =>
    a.X * b.X
    + a.Y * b.Y;

  /// <summary>Returns a value that indicates whether each pair of elements in two specified vectors is equal.</summary>
  /// <param name="a">The first vector to compare.</param>
  /// <param name="b">The second vector to compare.</param>
  /// <returns>The relational result.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static bool operator ==(short2 a, short2 b) => a.X == b.X && a.Y == b.Y;

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static bool operator !=(short2 a, short2 b) => !(a == b);

  /// <summary>Returns a value that indicates whether this instance is equal to a specified object.</summary>
  /// <inheritdoc cref="object.Equals(object?)" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public override bool Equals([NotNullWhen(true)] object? obj) => obj is short2 o ? Equals(o) : default;

  /// <summary>Returns a value that indicates whether this instance is equal to another instance.</summary>
  /// <param name="other">The <see cref="short2" /> object to compare.</param>
  /// <returns>
  /// <see langword="true" /> if all components of the specified vector are equal to the current vector;
  /// otherwise, <see langword="false" />.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public readonly bool Equals(short2 other) => X.Equals(other.X) && Y.Equals(other.Y);

  /// <inheritdoc cref="object.GetHashCode()" />
  public override readonly int GetHashCode() => HashCode.Combine(X, Y);

  /// <summary>Returns the string representation of the current instance.</summary>
  /// <returns>The string representation of the current instance.</returns>
  public override readonly string ToString() =>
    ToString("G", CultureInfo.CurrentCulture);

  /// <summary>Returns the string representation of the current instance using the specified format.</summary>
  /// <param name="format">
  /// A numeric format string that defines the format of each individual component of this instance.
  /// </param>
  /// <returns> The string representation of the current instance.</returns>
  /// <exception cref="FormatException">
  /// If format is invalid or not supported by one if the <see cref="short" /> component type.
  /// </exception>
  public readonly string ToString(string? format) => ToString(format, CultureInfo.CurrentCulture);

  /// <summary>
  /// Returns the string representation of the current instance using the specified format and format
  /// provider.
  /// </summary>
  /// <param name="format">A numeric format string that defines the format for each component of this instance.</param>
  /// <param name="formatProvider">
  /// A format provider that supplies culture-specific formatting information for component of this
  /// instance.
  /// </param>
  /// <returns>The string representation of the current instance.</returns>
  /// <exception cref="FormatException">
  /// If format is invalid or not supported by one if the <see cref="short" /> component type.
  /// </exception>
  public readonly string ToString(string? format, IFormatProvider? formatProvider)
  {
    // The component separator is the culture's number group separator, followed by a space. With
    // the invariant culture, (1, 2) formats as "<1, 2>". A culture whose group separator is "."
    // gives "<1. 2>".
    string separator = NumberFormatInfo.GetInstance(formatProvider).NumberGroupSeparator;
    // ReSharper disable once UseStringInterpolation
    return string.Format(
      "<{0}{2} {1}>",
      X.ToString(format, formatProvider),
      Y.ToString(format, formatProvider),
      separator
    );
  }

  /// <inheritdoc cref="ISpanFormattable.TryFormat" />
  public readonly bool TryFormat(
    Span<char> destination,
    out int charsWritten,
    ReadOnlySpan<char> format,
    IFormatProvider? provider
  )
    => StringHelpers.TryFormat<short2, short>(this, destination, out charsWritten, format, provider);

  /// <inheritdoc cref="IUtf8SpanFormattable.TryFormat" />
  public readonly bool TryFormat(
    Span<byte> destination,
    out int bytesWritten,
    ReadOnlySpan<char> format,
    IFormatProvider? provider
  )
    => StringHelpers.TryFormat<short2, short>(this, destination, out bytesWritten, format, provider);

  /// <summary>Parses a vector from a string using the provided format provider.</summary>
  /// <param name="s">The string to parse.</param>
  /// <param name="provider">The format provider to use when parsing the string.</param>
  /// <returns>The parsed vector.</returns>
  /// <inheritdoc cref="Parse(ReadOnlySpan{char}, IFormatProvider?)" />
  public static short2 Parse(string s, IFormatProvider? provider)
  {
    // string.AsSpan on null returns an empty span. Without this check a null string would surface
    // as a FormatException instead of ArgumentNullException.
    ArgumentNullException.ThrowIfNull(s);
    // NumberStyles.Integer is used here, allowing a leading sign and surrounding white space in
    // each component, but no group separators or decimals.
    return Parse(s.AsSpan(), NumberStyles.Integer, provider);
  }

  /// <summary>
  /// Parses a vector from a character span using an optional format provider.
  /// </summary>
  /// <param name="s">The character span to parse.</param>
  /// <param name="provider">An optional format provider to use for parsing. If null, uses current culture.</param>
  /// <returns>A short2 parsed from the input span.</returns>
  /// <exception cref="FormatException">'s' is not in a valid short2 format. (message only)</exception>
  public static short2 Parse(ReadOnlySpan<char> s, IFormatProvider? provider = null)
    => Parse(s, NumberStyles.Integer, provider);

  /// <summary>
  /// Parses a string representation of a vector using the specified number styles and format provider.
  /// </summary>
  /// <param name="s">The string representation to parse.</param>
  /// <param name="style">
  /// A bitwise combination of enumeration values that indicates the style elements permitted in
  /// <paramref name="s" />.
  /// </param>
  /// <param name="provider">
  /// An object that supplies culture-specific parsing information about <paramref name="s" />.
  /// </param>
  /// <returns>The parsed vector.</returns>
  /// <inheritdoc cref="Parse(ReadOnlySpan{char}, NumberStyles, IFormatProvider?)" />
  public static short2 Parse(string s, NumberStyles style, IFormatProvider provider)
  {
    // Same null rule as the other string overload, so null is reported as ArgumentNullException
    // rather than as a format failure.
    ArgumentNullException.ThrowIfNull(s);
    return Parse(s.AsSpan(), style, provider);
  }

  /// <summary>Parses a character span into a vector value using the specified number style and format provider.</summary>
  /// <param name="s">The character span to parse.</param>
  /// <param name="style">The style of numbers expected in the input span.</param>
  /// <param name="provider">The format provider to use for parsing, or null to use the current culture.</param>
  /// <returns>The parsed vector value.</returns>
  /// <exception cref="FormatException">'s' is not in a valid short2 format. (message only)</exception>
  public static short2 Parse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider)
    => TryParse(s, style, provider, out var result)
         ? result
         : throw new FormatException($"'{s}' is not in a valid short2 format.");

  /// <summary>
  /// Tries to parse a vector from a string. A return value indicates whether the parsing succeeded.
  /// </summary>
  /// <param name="s">The string to parse.</param>
  /// <param name="provider">The format provider to use when parsing the string.</param>
  /// <param name="result">
  /// When this method returns, contains the parsed vector if the parsing succeeded,
  /// or the default value if it failed.
  /// </param>
  /// <returns>
  /// <see langword="true" /> if parsing was successful; otherwise, <see langword="false" />.
  /// </returns>
  /// <inheritdoc cref="TryParse(ReadOnlySpan{char}, IFormatProvider?, out short2)" />
  public static bool TryParse([NotNullWhen(true)] string? s, IFormatProvider? provider, out short2 result)
    => TryParse(s.AsSpan(), NumberStyles.Integer, provider, out result);

  /// <summary>
  /// Tries to parse a vector from a character span using the specified format provider.
  /// </summary>
  /// <param name="s">The character span to parse.</param>
  /// <param name="provider">The format provider to use when parsing.</param>
  /// <param name="result">
  /// When this method returns, contains the parsed vector if the parsing succeeded,
  /// or the default value if it failed.
  /// </param>
  /// <returns>
  /// <see langword="true" /> if parsing was successful; otherwise, <see langword="false" />.
  /// </returns>
  public static bool TryParse(ReadOnlySpan<char> s, IFormatProvider? provider, out short2 result)
    => TryParse(s, NumberStyles.Integer, provider, out result);

  /// <summary>Attempts to parse a vector from a string using the specified number style and format provider.</summary>
  /// <param name="s">The string to parse.</param>
  /// <param name="style">
  /// A bitwise combination of enumeration values that indicates the style elements permitted in <paramref name="s" />.
  /// </param>
  /// <param name="provider">
  /// An object that supplies culture-specific parsing information about <paramref name="s" />.
  /// </param>
  /// <param name="result">
  /// When this method returns, contains the parsed vector if the parsing succeeded,
  /// or the default value if it failed.
  /// </param>
  /// <returns>true if parsing was successful; otherwise, false.</returns>
  /// <inheritdoc cref="TryParse(ReadOnlySpan{char}, NumberStyles, IFormatProvider?, out short2)" />
  public static bool TryParse([NotNullWhen(true)] string? s, NumberStyles style, IFormatProvider? provider, out short2 result)
    => TryParse(s.AsSpan(), style, provider, out result);

  /// <summary>
  /// Tries to parse a vector from a character span using the specified number style and format provider.
  /// </summary>
  /// <param name="s">The character span to parse.</param>
  /// <param name="style">
  /// A bitwise combination of enumeration values that indicates the style elements permitted in <paramref name="s" />.
  /// </param>
  /// <param name="provider">
  /// An object that supplies culture-specific parsing information about <paramref name="s" />.
  /// </param>
  /// <param name="result">
  /// When this method returns, contains the parsed vector if the parsing was successful;
  /// otherwise contains the default value.
  /// </param>
  /// <returns>true if parsing was successful; otherwise false.</returns>
  public static bool TryParse(ReadOnlySpan<char> s,NumberStyles style, IFormatProvider? provider, out short2 result)
    => StringHelpers.TryParse<short2, short>(s, style, provider, out result);

  /// <inheritdoc cref="IBinaryInteger{TSelf}.LeadingZeroCount(TSelf)" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static short2 LeadingZeroCount(short2 value) =>
    new(
      short.LeadingZeroCount(value.X),
      short.LeadingZeroCount(value.Y)
    );

  /// <inheritdoc cref="IBinaryInteger{TSelf}.TrailingZeroCount(TSelf)" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static short2 TrailingZeroCount(short2 value) =>
    new(
      short.TrailingZeroCount(value.X),
      short.TrailingZeroCount(value.Y)
    );

  /// <inheritdoc cref="IBinaryInteger{TSelf}.RotateLeft(TSelf, int)" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static short2 RotateLeft(short2 value, int rotateAmount) =>
    new(
      short.RotateLeft(value.X, rotateAmount),
      short.RotateLeft(value.Y, rotateAmount)
    );

  /// <inheritdoc cref="IBinaryInteger{TSelf}.RotateRight(TSelf, int)" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static short2 RotateRight(short2 value, int rotateAmount) =>
    new(
      short.RotateRight(value.X, rotateAmount),
      short.RotateRight(value.Y, rotateAmount)
    );

  /// <summary>Returns a new vector whose components are the log2 value of each of the specified component.</summary>
  /// <param name="value">A vector.</param>
  /// <returns>A vector whose components are the log2 values of the components of value.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static short2 Log2(short2 value) =>
    new(
      short.Log2(value.X),
      short.Log2(value.Y)
    );

  /// <summary>Returns the bitwise-and of two values.</summary>
  /// <param name="a">The vector to bitwise-and with `b`.</param>
  /// <param name="b">The vector to bitwise-and with `a`.</param>
  /// <returns>The bitwise-and of `a` and `b`.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static short2 operator &(short2 a, short2 b) => new((short)(a.X & b.X), (short)(a.Y & b.Y));

  /// <summary>Returns the bitwise-or of two values.</summary>
  /// <param name="a">The vector to bitwise-or with `b`.</param>
  /// <param name="b">The vector to bitwise-or with `a`.</param>
  /// <returns>The bitwise-or of `a` and `b`.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static short2 operator |(short2 a, short2 b) => new((short)(a.X | b.X), (short)(a.Y | b.Y));

  /// <summary>Returns the exclusive-or of two values.</summary>
  /// <param name="a">The vector to exclusive-or with `b`.</param>
  /// <param name="b">The vector to exclusive-or with `a`.</param>
  /// <returns>The exclusive-or of `a` and `b`.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static short2 operator ^(short2 a, short2 b) => new((short)(a.X ^ b.X), (short)(a.Y ^ b.Y));

  /// <summary>Returns the ones-complement of a value.</summary>
  /// <param name="value">The vector to complement.</param>
  /// <returns>The ones-complement of `value`.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static short2 operator ~(short2 value) => new((short)~value.X, (short)~value.Y);

  /// <summary>
  /// The interface form has to return one bool, so it is true only when both components are powers
  /// of two. short.IsPow2 is false for zero and negatives, so (4, 0) gives false. The public IsPow2
  /// returns per-component results instead.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  static bool IBinaryNumber<short2>.IsPow2(short2 value) => short.IsPow2(value.X) && short.IsPow2(value.Y);

  /// <inheritdoc cref="IBinaryNumber{TSelf}.IsPow2(TSelf)" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static bool2 IsPow2(short2 value) =>
    new(
      short.IsPow2(value.X),
      short.IsPow2(value.Y)
    );

  /// <inheritdoc cref="IBinaryNumber{TSelf}.PopCount(TSelf)" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static short2 PopCount(short2 value) =>
    new(
      short.PopCount(value.X),
      short.PopCount(value.Y)
    );

  /// <summary>Returns a vector whose elements are set to zero.</summary>
  public static short2 Zero => new(0);

  /// <summary>Returns a vector whose elements are set to one.</summary>
  public static short2 One => new(1);

  /// <summary>
  /// Zero is (0, 0), the identity for component-wise addition.
  /// </summary>
  static short2 IAdditiveIdentity<short2, short2>.AdditiveIdentity => Zero;

  /// <summary>
  /// Multiplication is component-wise, so the identity is (1, 1), not a unit vector.
  /// </summary>
  static short2 IMultiplicativeIdentity<short2, short2>.MultiplicativeIdentity => One;

  /// <summary>
  /// Components are two's-complement binary integers.
  /// </summary>
  static int INumberBase<short2>.Radix => 2;

  /// <summary>
  /// Conversion into short2 goes through NumberConversion with the checked policy. What counts as
  /// success, and whether a scalar fills both components, is decided there.
  /// </summary>
  static bool INumberBase<short2>.TryConvertFromChecked<TOther>(TOther value, out short2 result) =>
    NumberConversion.TryConvertFrom<short2, short, TOther, NumberConversion.Checked>(value, out result);

  /// <summary>
  /// Always reports failure with a default result. In generic math, CreateChecked into another type
  /// then depends on that type's TryConvertFromChecked accepting short2; if neither side converts,
  /// CreateChecked throws NotSupportedException.
  /// </summary>
  static bool INumberBase<short2>.TryConvertToChecked<TOther>(short2 value, [MaybeNullWhen(false)] out TOther result)
  {
    // An out parameter must be assigned even on failure, so this yields (0, 0).
    result = default;
    return false;
  }

  /// <summary>
  /// Same entry point as the checked conversion, with the saturating policy.
  /// </summary>
  static bool INumberBase<short2>.TryConvertFromSaturating<TOther>(TOther value, out short2 result) =>
    NumberConversion.TryConvertFrom<short2, short, TOther, NumberConversion.Saturating>(value, out result);

  /// <summary>
  /// Always fails, like the checked variant. Conversion out of short2 via CreateSaturating is left
  /// to the target type.
  /// </summary>
  static bool INumberBase<short2>.TryConvertToSaturating<TOther>(short2 value, [MaybeNullWhen(false)] out TOther result)
  {
    result = default;
    return false;
  }

  /// <summary>
  /// Same entry point as the checked conversion, with the truncating policy.
  /// </summary>
  static bool INumberBase<short2>.TryConvertFromTruncating<TOther>(TOther value, out short2 result) =>
    NumberConversion.TryConvertFrom<short2, short, TOther, NumberConversion.Truncating>(value, out result);

  /// <summary>
  /// Always fails, like the other TryConvertTo methods. Conversion out of short2 via
  /// CreateTruncating is left to the target type.
  /// </summary>
  static bool INumberBase<short2>.TryConvertToTruncating<TOther>(short2 value, [MaybeNullWhen(false)] out TOther result)
  {
    result = default;
    return false;
  }

  /// <summary>Returns a vector whose components are the absolute values of each of the specified vector’s components.</summary>
  /// <param name="value">A vector.</param>
  /// <returns>The vector.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static short2 Abs(short2 value)
    => new(WrappingAbs(value.X), WrappingAbs(value.Y));

  /// <summary>
  /// Unlike short.Abs, this never throws. short.MinValue is its own result.
  /// </summary>
  private static short WrappingAbs(short value)
  {
    // The negation is done in int and then cast back to short, so it wraps instead of throwing.
    // Abs(-32768) gives 32768 in int, which casts back to -32768, while every other value gives
    // its true magnitude.
    return value < 0 ? (short)-value : value;
  }

  /// <summary>
  /// Every bit pattern of two shorts is a distinct value, so all values are canonical.
  /// </summary>
  static bool INumberBase<short2>.IsCanonical(short2 value) => true;

  static bool INumberBase<short2>.IsComplexNumber(short2 value) => false;

  static bool INumberBase<short2>.IsImaginaryNumber(short2 value) => false;

  /// <summary>
  /// Collapses to one bool: true only if both components are even. The public IsEvenInteger returns
  /// bool2.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  static bool INumberBase<short2>.IsEvenInteger(short2 value) => (value.X & 1) == 0 && (value.Y & 1) == 0;

  /// <summary>
  /// For negatives, &amp; 1 still yields 1 in two's complement (-3 &amp; 1 is 1). A mixed vector
  /// such as (2, 3) is neither even nor odd under these two methods.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  static bool INumberBase<short2>.IsOddInteger(short2 value) => (value.X & 1) == 1 && (value.Y & 1) == 1;

  /// <summary>
  /// True only when both components are below zero. (1, -1) is neither negative nor positive here.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  static bool INumberBase<short2>.IsNegative(short2 value) => value.X < 0 && value.Y < 0;

  /// <summary>
  /// Zero counts as positive, so (0, 0) is positive.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  static bool INumberBase<short2>.IsPositive(short2 value) => value.X >= 0 && value.Y >= 0;

  /// <summary>
  /// Integers have no infinity, NaN or subnormals, so the fixed answers that follow hold for every
  /// value.
  /// </summary>
  static bool INumberBase<short2>.IsFinite(short2 value) => true;

  static bool INumberBase<short2>.IsInfinity(short2 value) => false;

  static bool INumberBase<short2>.IsNegativeInfinity(short2 value) => false;

  static bool INumberBase<short2>.IsPositiveInfinity(short2 value) => false;

  static bool INumberBase<short2>.IsInteger(short2 value) => true;

  static bool INumberBase<short2>.IsRealNumber(short2 value) => true;

  static bool INumberBase<short2>.IsNaN(short2 value) => false;

  /// <summary>
  /// Nonzero in both components. (0, 5) is not normal.
  /// </summary>
  static bool INumberBase<short2>.IsNormal(short2 value) => value.X != 0 && value.Y != 0;

  static bool INumberBase<short2>.IsSubnormal(short2 value) => false;

  /// <summary>
  /// Per component. On equal magnitudes short.MaxMagnitude prefers the non-negative value, so -5
  /// against 5 yields 5.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static short2 MaxMagnitude(short2 a, short2 b) => new(short.MaxMagnitude(a.X, b.X), short.MaxMagnitude(a.Y, b.Y));

  /// <summary>
  /// Integers have no NaN, so this matches MaxMagnitude exactly.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static short2 MaxMagnitudeNumber(short2 a, short2 b) =>
    new(short.MaxMagnitude(a.X, b.X), short.MaxMagnitude(a.Y, b.Y));

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static short2 MinMagnitude(short2 a, short2 b) => new(short.MinMagnitude(a.X, b.X), short.MinMagnitude(a.Y, b.Y));

  /// <summary>
  /// Integers have no NaN, so this matches MinMagnitude exactly.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static short2 MinMagnitudeNumber(short2 a, short2 b) =>
    new(short.MinMagnitude(a.X, b.X), short.MinMagnitude(a.Y, b.Y));

  /// <summary>
  /// Goes through unary minus, which wraps per component: (-32768, 5) gives (-32768, -5).
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static short2 Negate(short2 value) => -value;

  /// <inheritdoc cref="IAdditionOperators{TSelf,TOther,TResult}.op_Addition(TSelf,TOther)" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static short2 operator +(short2 a, short2 b) => new((short)(a.X + b.X), (short)(a.Y + b.Y));

  /// <inheritdoc cref="ISubtractionOperators{TSelf,TOther,TResult}.op_Subtraction(TSelf,TOther)" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static short2 operator -(short2 a, short2 b) => new((short)(a.X - b.X), (short)(a.Y - b.Y));

  /// <inheritdoc cref="IMultiplyOperators{TSelf,TOther,TResult}.op_Multiply(TSelf,TOther)" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static short2 operator *(short2 a, short2 b) => new((short)(a.X * b.X), (short)(a.Y * b.Y));

  /// <inheritdoc cref="IDivisionOperators{TSelf,TOther,TResult}.op_Division(TSelf,TOther)" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static short2 operator /(short2 a, short2 b) => new((short)(a.X / b.X), (short)(a.Y / b.Y));

  /// <inheritdoc cref="IUnaryNegationOperators{TSelf,TResult}.op_UnaryNegation(TSelf)" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static short2 operator -(short2 a) => new((short)(-a.X), (short)(-a.Y));

  /// <inheritdoc cref="IUnaryPlusOperators{TSelf,TResult}.op_UnaryPlus(TSelf)" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static short2 operator +(short2 a) => a;

  /// <inheritdoc cref="IMultiplyOperators{TSelf,TOther,TResult}.op_Multiply(TSelf,TOther)" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static short2 Multiply(short a, short2 b) => a * b;

  /// <inheritdoc cref="IMultiplyOperators{TSelf,TOther,TResult}.op_Multiply(TSelf,TOther)" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static short2 operator *(short2 a, short b) => new((short)(a.X * b), (short)(a.Y * b));

  /// <inheritdoc cref="IDivisionOperators{TSelf,TOther,TResult}.op_Division(TSelf,TOther)" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static short2 operator /(short2 a, short b) => new((short)(a.X / b), (short)(a.Y / b));

  /// <inheritdoc cref="IMultiplyOperators{TSelf,TOther,TResult}.op_Multiply(TSelf,TOther)" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static short2 operator *(short a, short2 b) => new((short)(a * b.X), (short)(a * b.Y));

  /// <inheritdoc cref="INumber{TSelf}.Clamp" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static short2 Clamp(short2 value, short2 min, short2 max) =>
    Min(Max(value, min), max);

  /// <inheritdoc cref="INumber{TSelf}.Max" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static short2 Max(short2 a, short2 b) => new(short.Max(a.X, b.X), short.Max(a.Y, b.Y));

  /// <summary>
  /// Returns a vector whose elements are the minimum of the corresponding elements in two
  /// specified vectors.
  /// </summary>
  /// <param name="a">The first vector.</param>
  /// <param name="b">The second vector.</param>
  /// <returns>The value of the lesser of the two.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static short2 Min(short2 a, short2 b) => new(short.Min(a.X, b.X), short.Min(a.Y, b.Y));

  /// <summary>
  /// Without NaN, MaxNumber and Max agree.
  /// </summary>
  static short2 INumber<short2>.MaxNumber(short2 a, short2 b) => Max(a, b);

  /// <summary>
  /// Without NaN, MinNumber and Min agree.
  /// </summary>
  static short2 INumber<short2>.MinNumber(short2 a, short2 b) => Min(a, b);

  /// <summary>
  /// short.CopySign does not wrap the way Abs does. A component of -32768 paired with a sign of
  /// zero or above has no positive short result and throws OverflowException. A sign of zero counts
  /// as positive.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static short2 CopySign(short2 value, short2 sign) =>
    new(short.CopySign(value.X, sign.X), short.CopySign(value.Y, sign.Y));

  /// <summary>
  /// Clamp applies Max before Min, so when min exceeds max in a component, max wins in that
  /// component.
  /// </summary>
  static short2 INumber<short2>.ClampNative(short2 value, short2 min, short2 max) => Clamp(value, min, max);

  static short2 INumber<short2>.MaxNative(short2 a, short2 b) => Max(a, b);

  static short2 INumber<short2>.MinNative(short2 a, short2 b) => Min(a, b);

  /// <summary>
  /// A vector has no single sign, so generic code calling INumber.Sign on short2 throws. For
  /// per-component tests, use IsNegative or IsPositive.
  /// </summary>
  static int INumber<short2>.Sign(short2 value) => throw new NotSupportedException($"{nameof(short2)} has no scalar sign.");

  /// <inheritdoc cref="IModulusOperators{TSelf,TOther,TResult}.op_Modulus(TSelf,TOther)" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static short2 operator %(short2 a, short2 b) => new((short)(a.X % b.X), (short)(a.Y % b.Y));

  /// <summary>
  /// A vector has no total order, so IComparable throws. Sorting or Comparer&lt;short2&gt;.Default
  /// on short2 values fails at run time.
  /// </summary>
  int IComparable.CompareTo(object? obj) => throw new NotSupportedException($"{nameof(short2)} has no total order.");

  /// <summary>
  /// Throws for the same reason as the non-generic CompareTo.
  /// </summary>
  int IComparable<short2>.CompareTo(short2 other) => throw new NotSupportedException($"{nameof(short2)} has no total order.");

  /// <summary>
  /// Reached only through generic code constrained on IComparisonOperators. Direct use of &lt; on
  /// short2 binds to the public operator below, which returns a per-component bool2.
  /// </summary>
  static bool IComparisonOperators<short2, short2, bool>.operator <(short2 a, short2 b) => throw new NotSupportedException($"{nameof(short2)} has no total order.");

  /// <summary>
  /// Throws for the same reason as the other interface comparison operators. The public &lt;=
  /// returns bool2 instead.
  /// </summary>
  static bool IComparisonOperators<short2, short2, bool>.operator <=(short2 a, short2 b) => throw new NotSupportedException($"{nameof(short2)} has no total order.");

  /// <summary>
  /// Throws for the same reason as the other interface comparison operators. The public &gt;
  /// returns bool2 instead.
  /// </summary>
  static bool IComparisonOperators<short2, short2, bool>.operator >(short2 a, short2 b) => throw new NotSupportedException($"{nameof(short2)} has no total order.");

  /// <summary>
  /// Throws for the same reason as the other interface comparison operators. The public &gt;=
  /// returns bool2 instead.
  /// </summary>
  static bool IComparisonOperators<short2, short2, bool>.operator >=(short2 a, short2 b) => throw new NotSupportedException($"{nameof(short2)} has no total order.");

  /// <inheritdoc cref="IComparisonOperators{TSelf,TOther,TResult}.op_LessThan(TSelf,TOther)" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static bool2 operator <(short2 a, short2 b) => new(a.X < b.X, a.Y < b.Y);

  /// <inheritdoc cref="IComparisonOperators{TSelf,TOther,TResult}.op_LessThanOrEqual(TSelf,TOther)" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static bool2 operator <=(short2 a, short2 b) => new(a.X <= b.X, a.Y <= b.Y);

  /// <inheritdoc cref="IComparisonOperators{TSelf,TOther,TResult}.op_GreaterThan(TSelf,TOther)" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static bool2 operator >(short2 a, short2 b) => new(a.X > b.X, a.Y > b.Y);

  /// <inheritdoc cref="IComparisonOperators{TSelf,TOther,TResult}.op_GreaterThanOrEqual(TSelf,TOther)" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static bool2 operator >=(short2 a, short2 b) => new(a.X >= b.X, a.Y >= b.Y);
  /// <summary>Returns a vector whose elements are the result of whether the corresponding elements in a specified vector are equal to zero.</summary>
  /// <param name="value">The vector to compare.</param>
  /// <returns>The element-wise comparison.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static bool2 IsZero(short2 value) => new(value.X == 0, value.Y == 0);

  /// <summary>
  /// Through INumberBase a vector is zero only when every component is.
  /// </summary>
  static bool INumberBase<short2>.IsZero(short2 value) => IsZero(value).All;

  /// <summary>
  /// Adds one to every component.
  /// </summary>
  public static short2 operator ++(short2 value) => value + One;

  /// <summary>
  /// Subtracts one from every component.
  /// </summary>
  public static short2 operator --(short2 value) => value - One;

  /// <summary>Returns a vector whose elements are the result of whether the corresponding elements in a specified vector are [even integer value](https://en.wikipedia.org/wiki/Integer).</summary>
  /// <param name="value">The vector to compare.</param>
  /// <returns>The element-wise comparison.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static bool2 IsEvenInteger(short2 value) => new(short.IsEvenInteger(value.X), short.IsEvenInteger(value.Y));

  /// <summary>Returns a vector whose elements are the result of whether the corresponding elements in a specified vector are [odd integer value](https://en.wikipedia.org/wiki/Integer).</summary>
  /// <param name="value">The vector to compare.</param>
  /// <returns>The element-wise comparison.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static bool2 IsOddInteger(short2 value) => new(short.IsOddInteger(value.X), short.IsOddInteger(value.Y));

  /// <summary>Returns a vector whose elements are the result of whether the corresponding elements in a specified vector are negative.</summary>
  /// <param name="value">The vector to compare.</param>
  /// <returns>The element-wise comparison.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static bool2 IsNegative(short2 value) => new(short.IsNegative(value.X), short.IsNegative(value.Y));

  /// <summary>Returns a vector whose elements are the result of whether the corresponding elements in a specified vector are positive.</summary>
  /// <param name="value">The vector to compare.</param>
  /// <returns>The element-wise comparison.</returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static bool2 IsPositive(short2 value) => new(short.IsPositive(value.X), short.IsPositive(value.Y));

  /// <summary>Gets a <see cref="short2" /> with all components set to negative one.</summary>
  public static short2 NegativeOne => new(-1);

  /// <summary>
  /// Creates a new vector by casting or converting each element of the given vector.
  /// </summary>
  /// <param name="vector">The source vector to unpack.</param>
  /// <param name="elementConverter">A delegate that converts an individual source element to its unpacked form.</param>
  /// <returns>A vector with each element converted by the specified delegate.</returns>
  public static short2 Unpack(
    scoped in sbyte2 vector,
    Func<sbyte, short> elementConverter
  )
  {
    // The converter is applied to each component in turn. The same VectorPack.Pack call serves
    // both the widening Unpack and the narrowing Pack overloads.
    VectorPack.Pack<sbyte, sbyte2, short, short2>(
      vector,
      out var result,
      elementConverter
    );
    return result;
  }

  /// <summary>
  /// Creates a new vector by casting or converting each element of the given vector.
  /// </summary>
  /// <param name="vector">The source vector to unpack.</param>
  /// <param name="elementConverter">A delegate that converts an individual source element to its unpacked form.</param>
  /// <returns>A vector with each element converted by the specified delegate.</returns>
  public static short2 Unpack(
    scoped in byte2 vector,
    Func<byte, short> elementConverter
  )
  {
    VectorPack.Pack<byte, byte2, short, short2>(
      vector,
      out var result,
      elementConverter
    );
    return result;
  }

  /// <summary>
  /// Creates a new vector by casting or converting each element of the given vector.
  /// </summary>
  /// <param name="vector">The source vector to pack.</param>
  /// <param name="elementConverter">A delegate that converts an individual source element to its packed form.</param>
  /// <returns>A vector with each element converted by the specified delegate.</returns>
  public static short2 Pack(
    scoped in ushort2 vector,
    Func<ushort, short> elementConverter
  )
  {
    // Narrowing from ushort. Values above 32767 are handled entirely by the converter delegate.
    VectorPack.Pack<ushort, ushort2, short, short2>(
      vector,
      out var result,
      elementConverter
    );
    return result;
  }

  /// <summary>
  /// Creates a new vector by casting or converting each element of the given vector.
  /// </summary>
  /// <param name="vector">The source vector to pack.</param>
  /// <param name="elementConverter">A delegate that converts an individual source element to its packed form.</param>
  /// <returns>A vector with each element converted by the specified delegate.</returns>
  public static short2 Pack(
    scoped in int2 vector,
    Func<int, short> elementConverter
  )
  {
    // Narrowing from int. Range handling for values outside short is decided by the converter.
    VectorPack.Pack<int, int2, short, short2>(
      vector,
      out var result,
      elementConverter
    );
    return result;
  }

  /// <summary>
  /// Creates a new vector by casting or converting each element of the given vector.
  /// </summary>
  /// <param name="vector">The source vector to pack.</param>
  /// <param name="elementConverter">A delegate that converts an individual source element to its packed form.</param>
  /// <returns>A vector with each element converted by the specified delegate.</returns>
  public static short2 Pack(
    scoped in uint2 vector,
    Func<uint, short> elementConverter
  )
  {
    VectorPack.Pack<uint, uint2, short, short2>(
      vector,
      out var result,
      elementConverter
    );
    return result;
  }

  /// <summary>
  /// Creates a new vector by casting or converting each element of the given vector.
  /// </summary>
  /// <param name="vector">The source vector to pack.</param>
  /// <param name="elementConverter">A delegate that converts an individual source element to its packed form.</param>
  /// <returns>A vector with each element converted by the specified delegate.</returns>
  public static short2 Pack(
    scoped in float2 vector,
    Func<float, short> elementConverter
  )
  {
    // From float. Rounding and out-of-range handling are left to the converter.
    VectorPack.Pack<float, float2, short, short2>(
      vector,
      out var result,
      elementConverter
    );
    return result;
  }

  /// <summary>
  /// Creates a new vector by casting or converting each element of the given vector.
  /// </summary>
  /// <param name="vector">The source vector to pack.</param>
  /// <param name="elementConverter">A delegate that converts an individual source element to its packed form.</param>
  /// <returns>A vector with each element converted by the specified delegate.</returns>
  public static short2 Pack(
    scoped in double2 vector,
    Func<double, short> elementConverter
  )
  {
    VectorPack.Pack<double, double2, short, short2>(
      vector,
      out var result,
      elementConverter
    );
    return result;
  }

  /// <summary>
  /// Creates a new vector by casting or converting each element of the given vector.
  /// </summary>
  /// <param name="vector">The source vector to unpack.</param>
  /// <param name="mode">The mode or algorithm used to perform the unpack operation for each element.</param>
  /// <returns>A vector with each element converted by the specified method.</returns>
  public static short2 Unpack(
    scoped in sbyte2 vector,
    Unpack.Integer mode = Ellatix.Numerics.Unpack.Integer.Cast
  ) =>
    Unpack(vector, PackUtils.SByte.ToShort(mode));

  /// <summary>
  /// Creates a new vector by casting or converting each element of the given vector.
  /// </summary>
  /// <param name="vector">The source vector to unpack.</param>
  /// <param name="mode">The mode or algorithm used to perform the unpack operation for each element.</param>
  /// <returns>A vector with each element converted by the specified method.</returns>
  public static short2 Unpack(
    scoped in byte2 vector,
    Unpack.IntegerMixed mode = Ellatix.Numerics.Unpack.IntegerMixed.Cast
  ) =>
    Unpack(vector, PackUtils.Byte.ToShort(mode));

  /// <summary>
  /// Creates a new vector by casting or converting each element of the given vector.
  /// </summary>
  /// <param name="vector">The source vector to pack.</param>
  /// <param name="mode">The mode or algorithm used to perform the pack operation for each element.</param>
  /// <returns>A vector with each element converted by the specified method.</returns>
  public static short2 Pack(
    scoped in ushort2 vector,
    Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast
  ) =>
    Pack(vector, PackUtils.UShort.ToShort(mode));

  /// <summary>
  /// Creates a new vector by casting or converting each element of the given vector.
  /// </summary>
  /// <param name="vector">The source vector to pack.</param>
  /// <param name="mode">The mode or algorithm used to perform the pack operation for each element.</param>
  /// <returns>A vector with each element converted by the specified method.</returns>
  public static short2 Pack(
    scoped in int2 vector,
    Pack.Integer mode = Ellatix.Numerics.Pack.Integer.Cast
  ) =>
    Pack(vector, PackUtils.Int.ToShort(mode));

  /// <summary>
  /// Creates a new vector by casting or converting each element of the given vector.
  /// </summary>
  /// <param name="vector">The source vector to pack.</param>
  /// <param name="mode">The mode or algorithm used to perform the pack operation for each element.</param>
  /// <returns>A vector with each element converted by the specified method.</returns>
  public static short2 Pack(
    scoped in uint2 vector,
    Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast
  ) =>
    Pack(vector, PackUtils.UInt.ToShort(mode));

  /// <summary>
  /// Creates a new vector by casting or converting each element of the given vector.
  /// </summary>
  /// <param name="vector">The source vector to pack.</param>
  /// <param name="mode">The mode or algorithm used to perform the pack operation for each element.</param>
  /// <returns>A vector with each element converted by the specified method.</returns>
  public static short2 Pack(
    scoped in float2 vector,
    Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate
  ) =>
    Pack(vector, PackUtils.Float.ToShort(mode));

  /// <summary>
  /// Creates a new vector by casting or converting each element of the given vector.
  /// </summary>
  /// <param name="vector">The source vector to pack.</param>
  /// <param name="mode">The mode or algorithm used to perform the pack operation for each element.</param>
  /// <returns>A vector with each element converted by the specified method.</returns>
  public static short2 Pack(
    scoped in double2 vector,
    Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate
  ) =>
    Pack(vector, PackUtils.Double.ToShort(mode));

  /// <summary>
  /// Copies vectors by casting or converting each element to a proper output type.
  /// </summary>
  /// <param name="source">The source span.</param>
  /// <param name="destination">The destination span.</param>
  /// <param name="elementConverter">A delegate that converts an individual source element to its output form.</param>
  public static void UnpackSpan(
    scoped in ReadOnlySpan<sbyte2> source,
    Span<short2> destination,
    Func<sbyte, short> elementConverter
  ) =>
    VectorPack.Pack<sbyte, sbyte2, short, short2>(
      source,
      destination,
      elementConverter
    );

  /// <summary>
  /// Copies vectors by casting or converting each element to a proper output type.
  /// </summary>
  /// <param name="source">The source span.</param>
  /// <param name="destination">The destination span.</param>
  /// <param name="elementConverter">A delegate that converts an individual source element to its output form.</param>
  public static void UnpackSpan(
    scoped in ReadOnlySpan<byte2> source,
    Span<short2> destination,
    Func<byte, short> elementConverter
  ) =>
    VectorPack.Pack<byte, byte2, short, short2>(
      source,
      destination,
      elementConverter
    );

  /// <summary>
  /// Copies vectors by casting or converting each element to a proper output type.
  /// </summary>
  /// <param name="source">The source span.</param>
  /// <param name="destination">The destination span.</param>
  /// <param name="elementConverter">A delegate that converts an individual source element to its output form.</param>
  public static void PackSpan(
    scoped in ReadOnlySpan<ushort2> source,
    Span<short2> destination,
    Func<ushort, short> elementConverter
  ) =>
    VectorPack.Pack<ushort, ushort2, short, short2>(
      source,
      destination,
      elementConverter
    );

  /// <summary>
  /// Copies vectors by casting or converting each element to a proper output type.
  /// </summary>
  /// <param name="source">The source span.</param>
  /// <param name="destination">The destination span.</param>
  /// <param name="elementConverter">A delegate that converts an individual source element to its output form.</param>
  public static void PackSpan(
    scoped in ReadOnlySpan<int2> source,
    Span<short2> destination,
    Func<int, short> elementConverter
  ) =>
    VectorPack.Pack<int, int2, short, short2>(
      source,
      destination,
      elementConverter
    );

  /// <summary>
  /// Copies vectors by casting or converting each element to a proper output type.
  /// </summary>
  /// <param name="source">The source span.</param>
  /// <param name="destination">The destination span.</param>
  /// <param name="elementConverter">A delegate that converts an individual source element to its output form.</param>
  public static void PackSpan(
    scoped in ReadOnlySpan<uint2> source,
    Span<short2> destination,
    Func<uint, short> elementConverter
  ) =>
    VectorPack.Pack<uint, uint2, short, short2>(
      source,
      destination,
      elementConverter
    );

  /// <summary>
  /// Copies vectors by casting or converting each element to a proper output type.
  /// </summary>
  /// <param name="source">The source span.</param>
  /// <param name="destination">The destination span.</param>
  /// <param name="elementConverter">A delegate that converts an individual source element to its output form.</param>
  public static void PackSpan(
    scoped in ReadOnlySpan<float2> source,
    Span<short2> destination,
    Func<float, short> elementConverter
  ) =>
    VectorPack.Pack<float, float2, short, short2>(
      source,
      destination,
      elementConverter
    );

  /// <summary>
  /// Copies vectors by casting or converting each element to a proper output type.
  /// </summary>
  /// <param name="source">The source span.</param>
  /// <param name="destination">The destination span.</param>
  /// <param name="elementConverter">A delegate that converts an individual source element to its output form.</param>
  public static void PackSpan(
    scoped in ReadOnlySpan<double2> source,
    Span<short2> destination,
    Func<double, short> elementConverter
  ) =>
    VectorPack.Pack<double, double2, short, short2>(
      source,
      destination,
      elementConverter
    );

  /// <summary>
  /// Copies vectors by casting or converting each element to a proper output type.
  /// </summary>
  /// <param name="source">The source span.</param>
  /// <param name="destination">The destination span.</param>
  /// <param name="mode">The mode or algorithm used to perform the unpack operation for each element.</param>
  public static void UnpackSpan(
    scoped in ReadOnlySpan<sbyte2> source,
    Span<short2> destination,
    Unpack.Integer mode = Ellatix.Numerics.Unpack.Integer.Cast
  ) =>
    UnpackSpan(source, destination, PackUtils.SByte.ToShort(mode));

  /// <summary>
  /// Copies vectors by casting or converting each element to a proper output type.
  /// </summary>
  /// <param name="source">The source span.</param>
  /// <param name="destination">The destination span.</param>
  /// <param name="mode">The mode or algorithm used to perform the unpack operation for each element.</param>
  public static void UnpackSpan(
    scoped in ReadOnlySpan<byte2> source,
    Span<short2> destination,
    Unpack.IntegerMixed mode = Ellatix.Numerics.Unpack.IntegerMixed.Cast
  ) =>
    UnpackSpan(source, destination, PackUtils.Byte.ToShort(mode));

  /// <summary>
  /// Copies vectors by casting or converting each element to a proper output type.
  /// </summary>
  /// <param name="source">The source span.</param>
  /// <param name="destination">The destination span.</param>
  /// <param name="mode">The mode or algorithm used to perform the pack operation for each element.</param>
  public static void PackSpan(
    scoped in ReadOnlySpan<ushort2> source,
    Span<short2> destination,
    Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast
  ) =>
    PackSpan(source, destination, PackUtils.UShort.ToShort(mode));

  /// <summary>
  /// Copies vectors by casting or converting each element to a proper output type.
  /// </summary>
  /// <param name="source">The source span.</param>
  /// <param name="destination">The destination span.</param>
  /// <param name="mode">The mode or algorithm used to perform the pack operation for each element.</param>
  public static void PackSpan(
    scoped in ReadOnlySpan<int2> source,
    Span<short2> destination,
    Pack.Integer mode = Ellatix.Numerics.Pack.Integer.Cast
  ) =>
    PackSpan(source, destination, PackUtils.Int.ToShort(mode));

  /// <summary>
  /// Copies vectors by casting or converting each element to a proper output type.
  /// </summary>
  /// <param name="source">The source span.</param>
  /// <param name="destination">The destination span.</param>
  /// <param name="mode">The mode or algorithm used to perform the pack operation for each element.</param>
  public static void PackSpan(
    scoped in ReadOnlySpan<uint2> source,
    Span<short2> destination,
    Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast
  ) =>
    PackSpan(source, destination, PackUtils.UInt.ToShort(mode));

  /// <summary>
  /// Copies vectors by casting or converting each element to a proper output type.
  /// </summary>
  /// <param name="source">The source span.</param>
  /// <param name="destination">The destination span.</param>
  /// <param name="mode">The mode or algorithm used to perform the pack operation for each element.</param>
  public static void PackSpan(
    scoped in ReadOnlySpan<float2> source,
    Span<short2> destination,
    Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate
  ) =>
    PackSpan(source, destination, PackUtils.Float.ToShort(mode));

  /// <summary>
  /// Copies vectors by casting or converting each element to a proper output type.
  /// </summary>
  /// <param name="source">The source span.</param>
  /// <param name="destination">The destination span.</param>
  /// <param name="mode">The mode or algorithm used to perform the pack operation for each element.</param>
  public static void PackSpan(
    scoped in ReadOnlySpan<double2> source,
    Span<short2> destination,
    Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate
  ) =>
    PackSpan(source, destination, PackUtils.Double.ToShort(mode));

  /// <summary>X and Y components of the vector.</summary>
  [XmlIgnore]
  public short2 XY
  {
    // The getter returns a copy. The setter replaces both components at once.
    readonly get => this;
    set => this = value;
  }

  /// <summary>Y and X components of the vector.</summary>
  [XmlIgnore]
  public short2 YX
  {
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    readonly get => new(Y, X);
    // value is a separate copy, so v.YX = v swaps the components correctly without a temporary.
    set
    {
      Y = value.X;
      X = value.Y;
    }
  }

  /// <summary>R | Alias for <see cref="X" />.</summary>
  [XmlIgnore]
  public short R
  {
    readonly get => X;
    set => X = value;
  }

  /// <summary>G | Alias for <see cref="Y" />.</summary>
  [XmlIgnore]
  public short G
  {
    readonly get => Y;
    set => Y = value;
  }

  /// <summary>Alias for <see cref="XY" />.</summary>
  [XmlIgnore]
  public short2 RG
  {
    // Same as XY. Reading yields a copy, and writing replaces both components.
    readonly get => this;
    set => this = value;
  }

  /// <summary>Alias for <see cref="YX" />.</summary>
  [XmlIgnore]
  public short2 GR
  {
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    readonly get => new(Y, X);
    // Same swap as the YX setter. R and G write straight to X and Y.
    set
    {
      G = value.R;
      R = value.G;
    }
  }
}
