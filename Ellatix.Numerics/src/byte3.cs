using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using CommunityToolkit.HighPerformance;

namespace Ellatix.Numerics;

/// <summary>
/// A structure encapsulating three <see cref="byte" /> values.
/// </summary>
[Serializable, StructLayout(LayoutKind.Sequential)]
public partial struct byte3 : ISpanFormattable, IUtf8SpanFormattable, IVector3<byte3, byte>
{
    #region constructors

    /// <summary>
    /// Creates an RGB color from the specified <see cref="byte" />-values for red, green and blue.
    /// </summary>
    /// <param name="r">The red value</param>
    /// <param name="g">The green value</param>
    /// <param name="b">The blue value</param>
    /// <returns>The corresponding <see cref="byte3" />-value.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 Rgb(byte r, byte g, byte b) => new byte3(r, g, b);

    /// <summary>
    /// Creates an RGB color from the specified <see cref="byte" />-value that is assigned to red, green and blue.
    /// </summary>
    /// <param name="v">The value for red, green and blue.</param>
    /// <returns>The corresponding <see cref="byte3" />-value.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 Grayscale(byte v) => new byte3(v, v, v);

    /// <summary>
    /// Creates an RGB color from the specified hexadecimal value.
    /// </summary>
    /// <param name="hex">The int to use for rgb</param>
    /// <returns>A new <see cref="byte3" /> instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 Hex(uint hex)
    {
        // Each shift moves one channel into the low byte, and the cast keeps only those 8 bits, so
        // 0xFF8040 gives R 0xFF, G 0x80, B 0x40. Bits 24 to 31 are dropped: 0x11223344 gives R
        // 0x22, G 0x33, B 0x44.
        return new byte3(
            (byte) (hex >> 16),
            (byte) (hex >> 8),
            (byte) hex);
    }

    /// <summary>
    /// Creates an RGB color from the specified hexadecimal value.
    /// </summary>
    /// <param name="hex">The int to use for rgb</param>
    /// <returns>A new <see cref="byte3" /> instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 HexColor(uint hex) => Hex(hex);

    /// <summary>
    /// Creates an RGB color from the specified hexadecimal string.
    /// </summary>
    /// <param name="hex">String in the format of 0xRRGGBB (not including alpha)</param>
    /// <returns>The color corresponding to <paramref name="hex" />.</returns>
    public static byte3 Hex(ReadOnlySpan<char> hex)
    {
        // Only a lowercase "0x" followed by six characters gets through. An uppercase "0X", a
        // missing prefix or any other length throws FormatException before parsing starts.
        if (hex.Length != 8 || hex[0] != '0' || hex[1] != 'x')
            throw new FormatException("Invalid hex format");

        // Six hex digits never exceed 0xFFFFFF, so uint.Parse cannot overflow here and the top
        // byte passed on is always zero. Digits in either case are accepted, so ToHexString output
        // such as "0xFF8040" parses back to the same color. NumberStyles.HexNumber also allows
        // white space at either end of the six characters: "0x FF80 " gives R 0x00, G 0xFF, B
        // 0x80.
        return Hex(uint.Parse(hex[2..], System.Globalization.NumberStyles.HexNumber));
    }

    /// <summary>
    /// Creates an RGB color from the specified hexadecimal string.
    /// </summary>
    /// <param name="hex">String in the format of 0xRRGGBB (not including alpha)</param>
    /// <returns>The color corresponding to <paramref name="hex" />.</returns>
    public static byte3 HexColor(ReadOnlySpan<char> hex) => Hex(hex);

    /// <summary>
    /// Gets the hexadecimal color value in the format 0xRRGGBB.
    /// </summary>
    public readonly string ToHexString() => $"0x{R:X2}{G:X2}{B:X2}";

    /// <summary>
    /// Copies value of this vector markup into a given span.
    /// </summary>
    /// <param name="destination">The span to write to.</param>
    /// <exception cref="System.ArgumentException">If destination does not have at least 3 elements.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly void CopyTo(Span<byte> destination)
    {
        // Throws before any byte is written, so a short destination is left untouched.
        if (destination.Length < ComponentCount)
        {
            throw new ArgumentException("Length must be at least 3.", nameof(destination));
        }

        // WriteUnaligned copies the whole struct, not a fixed count. The length check above is
        // enough only while the struct's size equals ComponentCount: three bytes, with X, Y and Z
        // in that order. Unaligned access lets destination start at any byte offset.
        Unsafe.WriteUnaligned(ref Unsafe.As<byte, byte>(ref MemoryMarshal.GetReference(destination)), this);
    }

    /// <summary>
    /// Copies value of this vector markup into a given span.
    /// </summary>
    /// <param name="destination">The span to write to.</param>
    /// <returns><c>true</c> if copy is succeeded; otherwise, <c>false</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool TryCopyTo(Span<byte> destination)
    {
        // Returns false before writing anything, leaving a short destination untouched.
        if (destination.Length < ComponentCount)
        {
            return false;
        }

        Unsafe.WriteUnaligned(ref Unsafe.As<byte, byte>(ref MemoryMarshal.GetReference(destination)), this);
        return true;
    }
    #endregion

    #region object equality

    /// <summary>
    /// Hashes the same three components that Equals compares, so equal values always hash equal.
    /// </summary>
    public override readonly int GetHashCode() => HashCode.Combine(X, Y, Z);

    /// <param name="other">The other value to test equality against.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool Equals(byte3 other)
        => X.Equals(other.X) && Y.Equals(other.Y) && Z.Equals(other.Z);

    /// <param name="obj">The other object to test equality against.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override readonly bool Equals([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] object? obj)
        => obj is byte3 v && Equals(v);

    /// <summary>
    /// Tests whether <paramref name="a" /> equals <paramref name="b" /> for equality.
    /// </summary>
    /// <param name="a">The first value to test.</param>
    /// <param name="b">The second value to test.</param>
    /// <returns>True if the values are equal, false otherwise.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator ==(byte3 a, byte3 b)
        => a.X == b.X
        && a.Y == b.Y
        && a.Z == b.Z;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator !=(byte3 a, byte3 b) => !(a == b);

    #endregion

    #region formatting

    /// <inheritdoc cref="object.ToString()"/>
    public override readonly string ToString()
        => ToString("G", System.Globalization.CultureInfo.CurrentCulture);

    /// <inheritdoc cref="ToString(string, IFormatProvider)"/>
    public readonly string ToString(string format)
        => ToString(format, System.Globalization.CultureInfo.CurrentCulture);

    /// <inheritdoc cref="IFormattable.ToString(string, IFormatProvider)"/>
    public readonly string ToString(string? format, IFormatProvider? formatProvider)
    {
        // The separator is the provider's NumberGroupSeparator, with a null provider meaning the
        // current culture. en-US gives "<255, 128, 0>", while a culture whose group separator is
        // "." gives "<255. 128. 0>".
        var separator = System.Globalization.NumberFormatInfo.GetInstance(formatProvider).NumberGroupSeparator;
        // format is applied to each component on its own, so "X2" gives "<FF, 80, 00>".
        return $"<{X.ToString(format, formatProvider)}{separator} {Y.ToString(format, formatProvider)}{separator} {Z.ToString(format, formatProvider)}>";
    }

    /// <inheritdoc cref="ISpanFormattable.TryFormat(Span{char}, out int, ReadOnlySpan{char}, IFormatProvider?)"/>
    public readonly bool TryFormat(Span<char> destination, out int charsWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
        => StringHelpers.TryFormat<byte3, byte>(this, destination, out charsWritten, format, provider);

    /// <inheritdoc cref="IUtf8SpanFormattable.TryFormat(Span{byte}, out int, ReadOnlySpan{char}, IFormatProvider?)"/>
    public readonly bool TryFormat(Span<byte> destination, out int bytesWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
        => StringHelpers.TryFormat<byte3, byte>(this, destination, out bytesWritten, format, provider);

    /// <summary>
    /// Parses a vector from the specified string using the specified provider for culture information.
    /// </summary>
    /// <param name="s">The string to be parsed</param>
    /// <param name="provider">The provider for culture information during parsing, or null if they should be inferred from the string itself.</param>
    /// <returns>The parsed value.</returns>
    public static byte3 Parse(string s, IFormatProvider? provider)
    {
        // The TryParse overloads turn a null string into an empty span. Parse instead rejects null
        // here with ArgumentNullException.
        ArgumentNullException.ThrowIfNull(s);
        // Without an explicit style, parsing uses NumberStyles.Integer.
        return Parse(s.AsSpan(), System.Globalization.NumberStyles.Integer, provider);
    }

    /// <summary>
    /// Parses a vector from the specified string using the specified provider for culture information.
    /// </summary>
    /// <param name="s">The string to be parsed</param>
    /// <param name="provider">The provider for culture information during parsing, or null if they should be inferred from the string itself.</param>
    /// <returns>The parsed value.</returns>
    public static byte3 Parse(ReadOnlySpan<char> s, IFormatProvider? provider = null)
        => Parse(s, System.Globalization.NumberStyles.Integer, provider);

    /// <summary>
    /// Parses a vector from a string using the specified number style and specified provider for culture information.
    /// </summary>
    /// <param name="s">The string to parse for a value</param>
    /// <param name="style">The number style to allow while parsing</param>
    /// <param name="provider">The provider for culture information during parsing, or null if they should be inferred from the string itself.</param>
    /// <returns>The parsed value.</returns>
    public static byte3 Parse(string s, System.Globalization.NumberStyles style, IFormatProvider? provider)
    {
        ArgumentNullException.ThrowIfNull(s);
        return Parse(s.AsSpan(), style, provider);
    }

    /// <summary>
    /// Parses a vector from a string using the specified number style and specified provider for culture information.
    /// </summary>
    /// <param name="s">The string to parse for a value</param>
    /// <param name="style">The number style to allow while parsing</param>
    /// <param name="provider">The provider for culture information during parsing, or null if they should be inferred from the string itself.</param>
    /// <returns>The parsed value.</returns>
    public static byte3 Parse(ReadOnlySpan<char> s, System.Globalization.NumberStyles style, IFormatProvider? provider)
    {
        // Any TryParse failure, including an empty span, becomes a FormatException whose message
        // quotes the input.
        if (!TryParse(s, style, provider, out byte3 result))
            throw new FormatException($"'{s.ToString()}' is not in a valid {nameof(byte3)} format.");

        return result;
    }

    /// <summary>
    /// Attempts to parse a vector from the specified string using the specified provider for culture information.
    /// </summary>
    /// <param name="s">The string to be parsed</param>
    /// <param name="provider">The provider for culture information during parsing, or null if they should be inferred from the string itself.</param>
    /// <param name="result">The parsed value.</param>
    /// <returns><c>true</c> if the parse was successful; otherwise, <c>false</c>.</returns>
    public static bool TryParse(
        
        [System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string? s,
        IFormatProvider? provider,
        out byte3 result)
        => TryParse(s.AsSpan(), System.Globalization.NumberStyles.Integer, provider, out result);

    /// <summary>
    /// Attempts to parse a vector from the specified string using the specified provider for culture information.
    /// </summary>
    /// <param name="s">The string to be parsed</param>
    /// <param name="provider">The provider for culture information during parsing, or null if they should be inferred from the string itself.</param>
    /// <param name="result">The parsed value.</param>
    /// <returns><c>true</c> if the parse was successful; otherwise, <c>false</c>.</returns>
    public static bool TryParse(
        ReadOnlySpan<char> s,
        IFormatProvider? provider,
        out byte3 result)
        => TryParse(s, System.Globalization.NumberStyles.Integer, provider, out result);

    /// <summary>
    /// Attempts to parse a vector from a string using the specified number style and specified provider for culture information.
    /// </summary>
    /// <param name="s">The string to parse for a value</param>
    /// <param name="style">The number style to allow while parsing</param>
    /// <param name="provider">The provider for culture information during parsing, or null if they should be inferred from the string itself.</param>
    /// <param name="result">The parsed value.</param>
    /// <returns><c>true</c> if the parse was successful; otherwise, <c>false</c>.</returns>
    public static bool TryParse(
        [System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string? s,
        System.Globalization.NumberStyles style,
        IFormatProvider? provider,
        out byte3 result)
        => TryParse(s.AsSpan(), style, provider, out result);

    /// <summary>
    /// Attempts to parse a vector from a string using the specified number style and specified provider for culture information.
    /// </summary>
    /// <param name="s">The string to parse for a value</param>
    /// <param name="style">The number style to allow while parsing</param>
    /// <param name="provider">The provider for culture information during parsing, or null if they should be inferred from the string itself.</param>
    /// <param name="result">The parsed value.</param>
    /// <returns><c>true</c> if the parse was successful; otherwise, <c>false</c>.</returns>
    public static bool TryParse(
        ReadOnlySpan<char> s,
        System.Globalization.NumberStyles style,
        IFormatProvider? provider,
        out byte3 result)
        => StringHelpers.TryParse<byte3, byte>(s, style, provider, out result);

    #endregion
    #region IComponentTuple


    /// <summary>
    /// The number of bytes a component in this vector occupies.
    /// For composite vectors, this is the maximum any of the components occupy.
    /// </summary>
    public static int ComponentSize => sizeof(byte);

    /// <summary>
    /// The number of components this value tuple consists of. 
    /// </summary>
    public static int ComponentCount => 3;

    /// <summary> 
    /// Allows get and set access to an element of this vector.
    /// </summary>
    byte IVector3<byte3, byte>.X { readonly get => X; set => X = value; }
    /// <summary> 
    /// Allows get and set access to an element of this vector.
    /// </summary>
    byte IVector3<byte3, byte>.Y { readonly get => Y; set => Y = value; }
    /// <summary> 
    /// Allows get and set access to an element of this vector.
    /// </summary>
    byte IVector3<byte3, byte>.Z { readonly get => Z; set => Z = value; }

    /// <summary>
    /// Converts a tuple containing a number <see cref="ComponentCount"/> of <see cref="byte" /> values into a <see cref="byte3" />.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public byte3(byte x, byte y, byte z)
    {
        // The indexer, AsSpan, CopyTo and the span constructor all treat X, Y and Z as three
        // consecutive bytes in this order. The components must keep that order with no padding
        // between them.
        X = x;
        Y = y;
        Z = z;
    }

    /// <summary>
    /// Converts a set of <see cref="byte" /> values into a <see cref="ComponentCount" />-tuple where all components are the same value.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public byte3(byte xyz)
        : this(xyz, xyz, xyz) { }

    /// <summary>
    /// Converts a tuple containing a number of <see cref="byte" /> values into a <see cref="byte3" />, x and y from byte2.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public byte3(byte2 xy, byte z)
        : this(xy.X, xy.Y, z) { }

    /// <summary>
    /// Creates a new Vector from the specified read-only span, which must be of the expected dimension.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public byte3(ReadOnlySpan<byte> span)
    {
        // Longer spans are accepted. Shorter ones throw ArgumentOutOfRangeException here, while
        // CopyTo reports a short span as ArgumentException, so callers handling both need to
        // expect either type.
        if (span.Length < 3)
        {
            throw new ArgumentOutOfRangeException(nameof(span), "Length must be at least 3.");
        }

        // Reads the struct's size in bytes from the start of span and ignores anything after that.
        // A 5-byte span therefore yields a value built from bytes 0, 1 and 2 only. Unaligned
        // access allows a span that begins at any offset.
        this = Unsafe.ReadUnaligned<byte3>(ref Unsafe.As<byte, byte>(ref MemoryMarshal.GetReference(span)));
    }

    /// <summary>
    /// Unit vector in the X-direction
    /// </summary>
    public static byte3 UnitX => new byte3(1, 0, 0);

    /// <summary>
    /// Unit vector in the Y-direction
    /// </summary>
    public static byte3 UnitY => new byte3(0, 1, 0);

    /// <summary>
    /// Unit vector in the Z-direction
    /// </summary>
    public static byte3 UnitZ => new byte3(0, 0, 1);

    /// <summary>
    /// Converts a <see cref="ReadOnlySpan{T}"/> of <see cref="byte" /> to a <see cref="byte3" />.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static byte3 IComponentTuple<byte3, byte>.Create(ReadOnlySpan<byte> span)
        => new byte3(span);

    /// <summary>
    /// Allows get and set access to an element of this vector via an index.
    /// </summary>
    public byte this[int index]
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get
        {
            // Casting to uint turns a negative index into a huge value, so one comparison rejects
            // both ends. For example, -1 becomes 4294967295 and fails just like 3.
            if ((uint)index >= (uint)ComponentCount)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            // Reaches Y and Z as byte offsets 1 and 2 from X. This holds only while the three
            // components stay adjacent in X, Y, Z order. Unsafe.AsRef is needed because a readonly
            // getter sees X only as a read-only reference.
            return Unsafe.Add(ref Unsafe.AsRef(in X), index);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set
        {
            if ((uint)index >= (uint)ComponentCount)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            // Writes through a reference into this instance. Called on a copy, such as a value
            // returned from a property, only that copy changes.
            Unsafe.Add(ref X, index) = value;
        }
    }

    /// <summary>
    /// Deconstructs the vector into a tuple.
    /// </summary>
    public readonly void Deconstruct(out byte x, out byte y, out byte z)
    {
        x = X;
        y = Y;
        z = Z;
    }

    /// <summary>
    /// Provides access as <see cref="Span{T}" />.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public Span<byte> AsSpan() => MemoryMarshal.CreateSpan(ref Unsafe.As<byte3, byte>(ref this), ComponentCount);

    /// <summary>
    /// Provides access as <see cref="ReadOnlySpan{T}" />.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly ReadOnlySpan<byte> AsReadOnlySpan()
        => MemoryMarshal.CreateReadOnlySpan(in Unsafe.As<byte3, byte>(ref Unsafe.AsRef(in this)), ComponentCount);


    /// <summary>
    /// Gets the length of the vector.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly float Length() => (float) Math.Sqrt(
        X * X +
        Y * Y +
        Z * Z
    );

    /// <summary>
    /// Gets the squared length of the vector.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly int LengthSquared() => Dot(this, this);

    /// <summary>
    /// Calculates the distance between two vectors.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float Distance(byte3 a, byte3 b) => (float) Math.Sqrt(
        (a.X - b.X) * (a.X - b.X) +
        (a.Y - b.Y) * (a.Y - b.Y) +
        (a.Z - b.Z) * (a.Z - b.Z)
    );

    /// <summary>
    /// Calculates the squared distance between two vectors.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int DistanceSquared(byte3 a, byte3 b) =>
        (a.X - b.X) * (a.X - b.X) +
        (a.Y - b.Y) * (a.Y - b.Y) +
        (a.Z - b.Z) * (a.Z - b.Z);

    /// <summary>
    /// Calculates the dot product of two vectors.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int Dot(byte3 a, byte3 b) =>
        a.X * b.X +
        a.Y * b.Y +
        a.Z * b.Z;

    /// <summary>
    /// Calculates the cross product of two vectors.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 Cross(byte3 a, byte3 b) => new byte3(
        (byte) (a.Y * b.Z - a.Z * b.Y),
        (byte) (a.Z * b.X - a.X * b.Z),
        (byte) (a.X * b.Y - a.Y * b.X)
    );

    #endregion

    #region IBinaryNumber

    /// <summary>
    /// Through IBinaryNumber the vector counts as a power of two only if every component is one.
    /// Zero is not a power of two, so (1, 0, 4) gives false. The public IsPow2 below reports each
    /// component separately.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool IBinaryNumber<byte3>.IsPow2(byte3 value)
        => byte.IsPow2(value.X)
        && byte.IsPow2(value.Y)
        && byte.IsPow2(value.Z);

    /// <summary>
    /// Floor of the base-2 logarithm per component: (1, 8, 200) gives (0, 3, 7). A zero component
    /// yields 0, the same as a component of 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 Log2(byte3 value)
        => new byte3(
            byte.Log2(value.X),
            byte.Log2(value.Y),
            byte.Log2(value.Z));

    // Bitwise operations
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 operator &(byte3 a, byte3 b)
        => new byte3(
            (byte) (a.X & b.X),
            (byte) (a.Y & b.Y),
            (byte) (a.Z & b.Z));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 operator |(byte3 a, byte3 b)
        => new byte3(
            (byte) (a.X | b.X),
            (byte) (a.Y | b.Y),
            (byte) (a.Z | b.Z));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 operator ^(byte3 a, byte3 b)
        => new byte3(
            (byte) (a.X ^ b.X),
            (byte) (a.Y ^ b.Y),
            (byte) (a.Z ^ b.Z));

    /// <summary>
    /// ~ promotes each byte to int, and the cast keeps the low 8 bits, so ~0x0F gives 0xF0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] 
    public static byte3 operator ~(byte3 value)
        => new byte3(
            (byte) ~value.X,
            (byte) ~value.Y,
            (byte) ~value.Z);

    /// <summary>
    /// Per-component result: (1, 0, 4) gives (true, false, true).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsPow2(byte3 value)
        => new bool3(
            byte.IsPow2(value.X),
            byte.IsPow2(value.Y),
            byte.IsPow2(value.Z));

    /// <summary>
    /// Counts set bits per component: (255, 3, 0) gives (8, 2, 0).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 PopCount(byte3 value)
        => new byte3(
            byte.PopCount(value.X),
            byte.PopCount(value.Y),
            byte.PopCount(value.Z));

    /// <summary>
    /// Counts within 8 bits per component, so 0 gives 8 and 1 gives 7.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 LeadingZeroCount(byte3 value)
        => new byte3(
            byte.LeadingZeroCount(value.X),
            byte.LeadingZeroCount(value.Y),
            byte.LeadingZeroCount(value.Z));

    /// <summary>
    /// A zero component gives 8, and 12 gives 2.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 TrailingZeroCount(byte3 value)
        => new byte3(
            byte.TrailingZeroCount(value.X),
            byte.TrailingZeroCount(value.Y),
            byte.TrailingZeroCount(value.Z));

    /// <summary>
    /// Every component rotates by the same amount within its own 8 bits. Only the low three bits of
    /// rotateAmount count, so 9 acts like 1. For example, 0x81 rotated left by 1 gives 0x03.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 RotateLeft(byte3 value, int rotateAmount)
        => new byte3(
            byte.RotateLeft(value.X, rotateAmount),
            byte.RotateLeft(value.Y, rotateAmount),
            byte.RotateLeft(value.Z, rotateAmount));

    /// <summary>
    /// Same rule as RotateLeft in the other direction: 0x81 rotated right by 1 gives 0xC0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 RotateRight(byte3 value, int rotateAmount)
        => new byte3(
            byte.RotateRight(value.X, rotateAmount),
            byte.RotateRight(value.Y, rotateAmount),
            byte.RotateRight(value.Z, rotateAmount));

    #endregion
    #region INumberBase

    public static byte3 Zero { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new byte3(0); }

    /// <summary>
    /// Addition is component-wise, so Zero, which is (0, 0, 0), leaves any vector unchanged.
    /// </summary>
    static byte3 IAdditiveIdentity<byte3, byte3>.AdditiveIdentity => Zero;

    public static byte3 One { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new byte3(1); }

    /// <summary>
    /// Multiplication is component-wise, so the identity is One, which is (1, 1, 1), not a unit
    /// vector such as UnitX.
    /// </summary>
    static byte3 IMultiplicativeIdentity<byte3, byte3>.MultiplicativeIdentity => One;

    static int INumberBase<byte3>.Radix => 2;

    /// <summary>
    /// Components are unsigned, so the absolute value is the value itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static byte3 INumberBase<byte3>.Abs(byte3 value) => value;

    /// <summary>
    /// Every combination of three bytes is its own distinct value, so each one is canonical.
    /// </summary>
    static bool INumberBase<byte3>.IsCanonical(byte3 value) => true;

    static bool INumberBase<byte3>.IsComplexNumber(byte3 value) => false;

    static bool INumberBase<byte3>.IsImaginaryNumber(byte3 value) => false;

    /// <summary>
    /// Answers for the vector as a whole: true only when all three components are even. The public
    /// static IsEvenInteger returns a per-component bool3. Generic code constrained to INumberBase
    /// gets this all-components answer instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<byte3>.IsEvenInteger(byte3 value)
        => (value.X & 1) == 0
        && (value.Y & 1) == 0
        && (value.Z & 1) == 0;

    /// <summary>
    /// True only when every component is odd. A mixed vector such as (2, 3, 4) is therefore neither
    /// even nor odd through the INumberBase interface.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<byte3>.IsOddInteger(byte3 value)
        => (value.X & 1) == 1
        && (value.Y & 1) == 1
        && (value.Z & 1) == 1;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<byte3>.IsNegative(byte3 value) => false;

    /// <summary>
    /// Unsigned components are never negative, so this is true even for Zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<byte3>.IsPositive(byte3 value) => true;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<byte3>.IsFinite(byte3 value) => true;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<byte3>.IsInfinity(byte3 value) => false;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<byte3>.IsNegativeInfinity(byte3 value) => false;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<byte3>.IsPositiveInfinity(byte3 value) => false;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<byte3>.IsInteger(byte3 value) => true;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<byte3>.IsRealNumber(byte3 value) => true;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<byte3>.IsNaN(byte3 value) => false;

    /// <summary>
    /// True only when no component is zero: (1, 0, 5) gives false.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<byte3>.IsNormal(byte3 value)
        => value.X != 0
        && value.Y != 0
        && value.Z != 0;

    static bool INumberBase<byte3>.IsSubnormal(byte3 value) => false;

    /// <summary>
    /// With unsigned components magnitude equals value, so the magnitude forms reduce to Max and
    /// Min.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 MaxMagnitude(byte3 a, byte3 b) => Max(a, b);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 MaxMagnitudeNumber(byte3 a, byte3 b) => Max(a, b);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 MinMagnitude(byte3 a, byte3 b) => Min(a, b);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 MinMagnitudeNumber(byte3 a, byte3 b) => Min(a, b);

    /// <summary>
    /// Delegates to unary minus, so the result wraps instead of going negative. Negate of (1, 0, 2)
    /// is (255, 0, 254).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 Negate(byte3 value) => -value;

    /// <summary>
    /// Sums are computed in int and cast back, keeping the low 8 bits. In an unchecked context, 200
    /// + 100 gives 44.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 operator +(byte3 a, byte3 b)
        => new byte3(
            (byte) (a.X + b.X),
            (byte) (a.Y + b.Y),
            (byte) (a.Z + b.Z));

    /// <summary>
    /// Differences wrap the same way after the cast to byte: 5 - 10 gives 251.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 operator -(byte3 a, byte3 b)
        => new byte3(
            (byte) (a.X - b.X),
            (byte) (a.Y - b.Y),
            (byte) (a.Z - b.Z));

    /// <summary>
    /// Products keep only their low 8 bits: 16 * 16 = 256 gives 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 operator *(byte3 a, byte3 b)
        => new byte3(
            (byte) (a.X * b.X),
            (byte) (a.Y * b.Y),
            (byte) (a.Z * b.Z));

    /// <summary>
    /// Integer division per component, truncating: 7 / 2 gives 3. A zero in any component of b
    /// throws DivideByZeroException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 operator /(byte3 a, byte3 b)
        => new byte3(
            (byte) (a.X / b.X),
            (byte) (a.Y / b.Y),
            (byte) (a.Z / b.Z));

    /// <summary>
    /// Negation wraps: 1 becomes 255, and 0 stays 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 operator -(byte3 a)
        => new byte3(
            (byte) -a.X,
            (byte) -a.Y,
            (byte) -a.Z);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 operator +(byte3 a) => a;

    static bool INumberBase<byte3>.TryConvertFromChecked<TOther>(TOther value, out byte3 result)
        => NumberConversion.TryConvertFrom<byte3, byte, TOther, NumberConversion.Checked>(value, out result);

    static bool INumberBase<byte3>.TryConvertToChecked<TOther>(byte3 value, [System.Diagnostics.CodeAnalysis.MaybeNullWhen(false)] out TOther result)
    {
        result = default!;
        return false;
    }

    static bool INumberBase<byte3>.TryConvertFromSaturating<TOther>(TOther value, out byte3 result)
        => NumberConversion.TryConvertFrom<byte3, byte, TOther, NumberConversion.Saturating>(value, out result);

    static bool INumberBase<byte3>.TryConvertToSaturating<TOther>(byte3 value, [System.Diagnostics.CodeAnalysis.MaybeNullWhen(false)] out TOther result)
    {
        result = default!;
        return false;
    }

    static bool INumberBase<byte3>.TryConvertFromTruncating<TOther>(TOther value, out byte3 result)
        => NumberConversion.TryConvertFrom<byte3, byte, TOther, NumberConversion.Truncating>(value, out result);

    static bool INumberBase<byte3>.TryConvertToTruncating<TOther>(byte3 value, [System.Diagnostics.CodeAnalysis.MaybeNullWhen(false)] out TOther result)
    {
        result = default!;
        return false;
    }

    #endregion

    #region operators

    /// <summary>
    /// Evenly multiplies the specified vector by the specified value.
    /// </summary>
    /// <param name="a">The vector to multiply.</param>
    /// <param name="b">The value to multiply the vector by.</param>
    /// <returns>The multiplied vector.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 Multiply(byte a, byte3 b) => a * b;

    /// <summary>
    /// Multiplies the specified vector by the specified value.
    /// </summary>
    /// <param name="a">The vector to multiply.</param>
    /// <param name="b">The value to multiply the vector by.</param>
    /// <returns>The multiplied vector.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 operator *(byte3 a, byte b)
        => new byte3(
            (byte) (a.X * b),
            (byte) (a.Y * b),
            (byte) (a.Z * b));

    /// <summary>
    /// Divides the vector by the specified value.
    /// </summary>
    /// <param name="a">The vector.</param>
    /// <param name="b">The value to divide the vector by.</param>
    /// <returns>The vector resulting from the division.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 operator /(byte3 a, byte b)
        => new byte3(
            (byte) (a.X / b),
            (byte) (a.Y / b),
            (byte) (a.Z / b));

    /// <summary>
    /// Multiplies a vector by the given scalar.
    /// </summary>
    /// <param name="a">Scalar value on the left of the operator.</param>
    /// <param name="b">Vector on the right of the operator.</param>
    /// <returns>The result of the operation.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 operator *(byte a, byte3 b)
        => new byte3(
            (byte) (a * b.X),
            (byte) (a * b.Y),
            (byte) (a * b.Z));

    /// <summary>
    /// Applies min first, then max, and never throws. Where a min component exceeds the max
    /// component, max wins: value 5, min 10, max 8 gives 8.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 Clamp(byte3 value, byte3 min, byte3 max)
        => Min(Max(value, min), max);

    /// <summary>
    /// Picks each component separately, so the result can match neither input: Max((1, 9, 0), (5,
    /// 2, 0)) is (5, 9, 0).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 Max(byte3 a, byte3 b)
        => new byte3(
            byte.Max(a.X, b.X),
            byte.Max(a.Y, b.Y),
            byte.Max(a.Z, b.Z));

    /// <summary>
    /// Same per-component rule as Max: Min((1, 9, 0), (5, 2, 0)) is (1, 2, 0).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 Min(byte3 a, byte3 b)
        => new byte3(
            byte.Min(a.X, b.X),
            byte.Min(a.Y, b.Y),
            byte.Min(a.Z, b.Z));

    /// <summary>
    /// Byte components have no NaN, so the Number and Native forms here and below behave the same
    /// as plain Max, Min and Clamp.
    /// </summary>
    static byte3 INumber<byte3>.MaxNumber(byte3 a, byte3 b) => Max(a, b);

    static byte3 INumber<byte3>.MinNumber(byte3 a, byte3 b) => Min(a, b);

    /// <summary>
    /// Unsigned components have no sign to copy, so value comes back unchanged.
    /// </summary>
    static byte3 INumber<byte3>.CopySign(byte3 value, byte3 sign) => value;

    static byte3 INumber<byte3>.ClampNative(byte3 value, byte3 min, byte3 max) => Clamp(value, min, max);

    static byte3 INumber<byte3>.MaxNative(byte3 a, byte3 b) => Max(a, b);

    static byte3 INumber<byte3>.MinNative(byte3 a, byte3 b) => Min(a, b);

    /// <summary>
    /// A vector has no single sign, so this throws NotSupportedException rather than picking one
    /// component.
    /// </summary>
    static int INumber<byte3>.Sign(byte3 value) => throw new NotSupportedException($"{nameof(byte3)} has no scalar sign.");

    /// <summary>
    /// Assumes that the dividend vector and divisor vector are of the same dimensions and have non-zero values.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 operator %(byte3 a, byte3 b)
        => new byte3(
            (byte) (a.X % b.X),
            (byte) (a.Y % b.Y),
            (byte) (a.Z % b.Z));

    /// <summary>
    /// Vectors have no total order, so a default comparer call on byte3 throws. Sorting byte3
    /// values, or keying a sorted collection by them, needs an explicit comparer.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    int IComparable.CompareTo(object? obj) => throw new NotSupportedException($"{nameof(byte3)} has no total order.");

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    int IComparable<byte3>.CompareTo(byte3 other) => throw new NotSupportedException($"{nameof(byte3)} has no total order.");

    /// <summary>
    /// Generic code that compares through IComparisonOperators reaches these throwing versions.
    /// Code that knows the type is byte3 binds to the public operators below, which return a bool3
    /// mask.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool IComparisonOperators<byte3, byte3, bool>.operator <(byte3 a, byte3 b) => throw new NotSupportedException($"{nameof(byte3)} has no total order.");

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool IComparisonOperators<byte3, byte3, bool>.operator <=(byte3 a, byte3 b) => throw new NotSupportedException($"{nameof(byte3)} has no total order.");

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool IComparisonOperators<byte3, byte3, bool>.operator >(byte3 a, byte3 b) => throw new NotSupportedException($"{nameof(byte3)} has no total order.");

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool IComparisonOperators<byte3, byte3, bool>.operator >=(byte3 a, byte3 b) => throw new NotSupportedException($"{nameof(byte3)} has no total order.");

    /// <summary>
    /// Each component is compared on its own: (1, 5, 3) &lt; (2, 5, 0) gives (true, false, false).
    /// The result is a per-axis mask, not a single answer.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 operator <(byte3 a, byte3 b) => new bool3(a.X < b.X, a.Y < b.Y, a.Z < b.Z);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 operator <=(byte3 a, byte3 b) => new bool3(a.X <= b.X, a.Y <= b.Y, a.Z <= b.Z);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 operator >(byte3 a, byte3 b) => new bool3(a.X > b.X, a.Y > b.Y, a.Z > b.Z);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 operator >=(byte3 a, byte3 b) => new bool3(a.X >= b.X, a.Y >= b.Y, a.Z >= b.Z);

    /// <summary>
    /// Per-component zero test: (0, 3, 0) gives (true, false, true).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsZero(byte3 value)
        => new bool3(value.X == 0, value.Y == 0, value.Z == 0);

    /// <summary>
    /// Through INumberBase a vector is zero only when every component is.
    /// </summary>
    static bool INumberBase<byte3>.IsZero(byte3 value) => IsZero(value).All;

    /// <summary>
    /// Adds one to every component.
    /// </summary>
    public static byte3 operator ++(byte3 value) => value + One;

    /// <summary>
    /// Subtracts one from every component.
    /// </summary>
    public static byte3 operator --(byte3 value) => value - One;

    /// <summary>
    /// Component-wise even-integer test — X % 2 == 0 per axis.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsEvenInteger(byte3 value)
        => new bool3(byte.IsEvenInteger(value.X), byte.IsEvenInteger(value.Y), byte.IsEvenInteger(value.Z));

    /// <summary>
    /// Component-wise odd-integer test — X % 2 == 1 per axis.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsOddInteger(byte3 value)
        => new bool3(byte.IsOddInteger(value.X), byte.IsOddInteger(value.Y), byte.IsOddInteger(value.Z));

    #endregion

    #region Pack operations


    /// <summary>
    /// Copies the elements of a <see cref="Ellatix.Numerics.Unpack"/> vector to corresponding <see cref="byte"/> values.
    /// </summary>
    /// <param name="vector">The source vector to be copied.</param>
    /// <param name="elementConverter">The <see cref="Unpack.IntegerMixed.Func"/> used to convert each source element to a <see cref="byte"/> value.</param>
    /// <returns>An <see cref="byte"/> capable of containing the copied elements.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 Unpack(in sbyte3 vector, Func<sbyte, byte> elementConverter)
    {
        // The caller's elementConverter alone decides how each sbyte maps to a byte. A plain cast
        // turns -1 into 255.
        VectorPack.Pack(in vector, out byte3 result, elementConverter);
        return result;   
    }

    /// <summary>
    /// Copies the elements of a <see cref="Ellatix.Numerics.Pack"/> vector to corresponding <see cref="byte"/> values.
    /// </summary>
    /// <param name="vector">The source vector to be copied.</param>
    /// <param name="elementConverter">The <see cref="Pack.Integer.Func"/> used to convert each source element to a <see cref="byte"/> value.</param>
    /// <returns>An <see cref="byte"/> capable of containing the copied elements.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 Pack(in short3 vector, Func<short, byte> elementConverter)
    {
        // With a plain cast as the converter, only the low 8 bits survive: a short of 300 becomes
        // 44, and -1 becomes 255.
        VectorPack.Pack(in vector, out byte3 result, elementConverter);
        return result;   
    }

    /// <summary>
    /// Copies the elements of a <see cref="Ellatix.Numerics.Pack"/> vector to corresponding <see cref="byte"/> values.
    /// </summary>
    /// <param name="vector">The source vector to be copied.</param>
    /// <param name="elementConverter">The <see cref="Pack.Integer.Func"/> used to convert each source element to a <see cref="byte"/> value.</param>
    /// <returns>An <see cref="byte"/> capable of containing the copied elements.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 Pack(in ushort3 vector, Func<ushort, byte> elementConverter)
    {
        VectorPack.Pack(in vector, out byte3 result, elementConverter);
        return result;   
    }

    /// <summary>
    /// Copies the elements of a <see cref="Ellatix.Numerics.Pack"/> vector to corresponding <see cref="byte"/> values.
    /// </summary>
    /// <param name="vector">The source vector to be copied.</param>
    /// <param name="elementConverter">The <see cref="Pack.Integer.Func"/> used to convert each source element to a <see cref="byte"/> value.</param>
    /// <returns>An <see cref="byte"/> capable of containing the copied elements.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 Pack(in int3 vector, Func<int, byte> elementConverter)
    {
        // The same applies to int sources: the converter decides what happens to values outside 0
        // to 255.
        VectorPack.Pack(in vector, out byte3 result, elementConverter);
        return result;   
    }

    /// <summary>
    /// Copies the elements of a <see cref="Ellatix.Numerics.Pack"/> vector to corresponding <see cref="byte"/> values.
    /// </summary>
    /// <param name="vector">The source vector to be copied.</param>
    /// <param name="elementConverter">The <see cref="Pack.Integer.Func"/> used to convert each source element to a <see cref="byte"/> value.</param>
    /// <returns>An <see cref="byte"/> capable of containing the copied elements.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 Pack(in uint3 vector, Func<uint, byte> elementConverter)
    {
        VectorPack.Pack(in vector, out byte3 result, elementConverter);
        return result;   
    }

    /// <summary>
    /// Copies the elements of a <see cref="Ellatix.Numerics.Pack"/> vector to corresponding <see cref="byte"/> values.
    /// </summary>
    /// <param name="vector">The source vector to be copied.</param>
    /// <param name="elementConverter">The <see cref="Pack.Float.Func"/> used to convert each source element to a <see cref="byte"/> value.</param>
    /// <returns>An <see cref="byte"/> capable of containing the copied elements.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 Pack(in float3 vector, Func<float, byte> elementConverter)
    {
        // For float sources the converter also decides rounding, values outside 0 to 255, and NaN.
        VectorPack.Pack(in vector, out byte3 result, elementConverter);
        return result;   
    }

    /// <summary>
    /// Copies the elements of a <see cref="Ellatix.Numerics.Pack"/> vector to corresponding <see cref="byte"/> values.
    /// </summary>
    /// <param name="vector">The source vector to be copied.</param>
    /// <param name="elementConverter">The <see cref="Pack.Float.Func"/> used to convert each source element to a <see cref="byte"/> value.</param>
    /// <returns>An <see cref="byte"/> capable of containing the copied elements.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 Pack(in double3 vector, Func<double, byte> elementConverter)
    {
        VectorPack.Pack(in vector, out byte3 result, elementConverter);
        return result;   
    }


    /// <summary>
    /// Copies the elements of a <see cref="Ellatix.Numerics.Unpack"/> vector to corresponding <see cref="byte"/> values.
    /// </summary>
    /// <param name="vector">The source vector to be copied.</param>
    /// <param name="mode">The <see cref="Unpack.IntegerMixed"/> policy used to convert each source element to a <see cref="byte"/> value.</param>
    /// <returns>An <see cref="byte"/> capable of containing the copied elements.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 Unpack(in sbyte3 vector, Ellatix.Numerics.Unpack.IntegerMixed mode = Ellatix.Numerics.Unpack.IntegerMixed.Cast)
        => Unpack(in vector, PackUtils.SByte.ToByte(mode));

    /// <summary>
    /// Copies the elements of a <see cref="Ellatix.Numerics.Pack"/> vector to corresponding <see cref="byte"/> values.
    /// </summary>
    /// <param name="vector">The source vector to be copied.</param>
    /// <param name="mode">The <see cref="Pack.IntegerMixed"/> policy used to convert each source element to a <see cref="byte"/> value.</param>
    /// <returns>An <see cref="byte"/> capable of containing the copied elements.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 Pack(in short3 vector, Ellatix.Numerics.Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast)
        => Pack(in vector, PackUtils.Short.ToByte(mode));

    /// <summary>
    /// Copies the elements of a <see cref="Ellatix.Numerics.Pack"/> vector to corresponding <see cref="byte"/> values.
    /// </summary>
    /// <param name="vector">The source vector to be copied.</param>
    /// <param name="mode">The <see cref="Pack.Integer"/> policy used to convert each source element to a <see cref="byte"/> value.</param>
    /// <returns>An <see cref="byte"/> capable of containing the copied elements.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 Pack(in ushort3 vector, Ellatix.Numerics.Pack.Integer mode = Ellatix.Numerics.Pack.Integer.Cast)
        => Pack(in vector, PackUtils.UShort.ToByte(mode));

    /// <summary>
    /// Copies the elements of a <see cref="Ellatix.Numerics.Pack"/> vector to corresponding <see cref="byte"/> values.
    /// </summary>
    /// <param name="vector">The source vector to be copied.</param>
    /// <param name="mode">The <see cref="Pack.IntegerMixed"/> policy used to convert each source element to a <see cref="byte"/> value.</param>
    /// <returns>An <see cref="byte"/> capable of containing the copied elements.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 Pack(in int3 vector, Ellatix.Numerics.Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast)
        => Pack(in vector, PackUtils.Int.ToByte(mode));

    /// <summary>
    /// Copies the elements of a <see cref="Ellatix.Numerics.Pack"/> vector to corresponding <see cref="byte"/> values.
    /// </summary>
    /// <param name="vector">The source vector to be copied.</param>
    /// <param name="mode">The <see cref="Pack.Integer"/> policy used to convert each source element to a <see cref="byte"/> value.</param>
    /// <returns>An <see cref="byte"/> capable of containing the copied elements.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 Pack(in uint3 vector, Ellatix.Numerics.Pack.Integer mode = Ellatix.Numerics.Pack.Integer.Cast)
        => Pack(in vector, PackUtils.UInt.ToByte(mode));

    /// <summary>
    /// Copies the elements of a <see cref="Ellatix.Numerics.Pack"/> vector to corresponding <see cref="byte"/> values.
    /// </summary>
    /// <param name="vector">The source vector to be copied.</param>
    /// <param name="mode">The <see cref="Pack.Float"/> policy used to convert each source element to a <see cref="byte"/> value.</param>
    /// <returns>An <see cref="byte"/> capable of containing the copied elements.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 Pack(in float3 vector, Ellatix.Numerics.Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate)
        => Pack(in vector, PackUtils.Float.ToByte(mode));

    /// <summary>
    /// Copies the elements of a <see cref="Ellatix.Numerics.Pack"/> vector to corresponding <see cref="byte"/> values.
    /// </summary>
    /// <param name="vector">The source vector to be copied.</param>
    /// <param name="mode">The <see cref="Pack.Float"/> policy used to convert each source element to a <see cref="byte"/> value.</param>
    /// <returns>An <see cref="byte"/> capable of containing the copied elements.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte3 Pack(in double3 vector, Ellatix.Numerics.Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate)
        => Pack(in vector, PackUtils.Double.ToByte(mode));

    /// <summary>
    /// Copies the elements of a <see cref="Ellatix.Numerics.Unpack"/> vector to corresponding <see cref="byte"/> values.
    /// </summary>
    /// <param name="source">The source vector to be copied.</param>
    /// <param name="destination">The <see cref="byte"/> to the destination buffer to copy the elements.</param>
    /// <param name="elementConverter">The <see cref="Unpack.IntegerMixed.Func"/> used to convert each source element to a <see cref="byte"/> value.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void UnpackSpan(in ReadOnlySpan<sbyte3> source,
                                  Span<byte3> destination, Func<sbyte, byte> elementConverter)
        => VectorPack.Pack(source, destination, elementConverter);

    /// <summary>
    /// Copies the elements of a <see cref="Ellatix.Numerics.Pack"/> vector to corresponding <see cref="byte"/> values.
    /// </summary>
    /// <param name="source">The source vector to be copied.</param>
    /// <param name="destination">The <see cref="byte"/> to the destination buffer to copy the elements.</param>
    /// <param name="elementConverter">The <see cref="Pack.Integer.Func"/> used to convert each source element to a <see cref="byte"/> value.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void PackSpan(in ReadOnlySpan<short3> source,
                                Span<byte3> destination, Func<short, byte> elementConverter)
        => VectorPack.Pack(source, destination, elementConverter);

    /// <summary>
    /// Copies the elements of a <see cref="Ellatix.Numerics.Pack"/> vector to corresponding <see cref="byte"/> values.
    /// </summary>
    /// <param name="source">The source vector to be copied.</param>
    /// <param name="destination">The <see cref="byte"/> to the destination buffer to copy the elements.</param>
    /// <param name="elementConverter">The <see cref="Pack.Integer.Func"/> used to convert each source element to a <see cref="byte"/> value.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void PackSpan(in ReadOnlySpan<ushort3> source,
                                Span<byte3> destination, Func<ushort, byte> elementConverter)
        => VectorPack.Pack(source, destination, elementConverter);

    /// <summary>
    /// Copies the elements of a <see cref="Ellatix.Numerics.Pack"/> vector to corresponding <see cref="byte"/> values.
    /// </summary>
    /// <param name="source">The source vector to be copied.</param>
    /// <param name="destination">The <see cref="byte"/> to the destination buffer to copy the elements.</param>
    /// <param name="elementConverter">The <see cref="Pack.Integer.Func"/> used to convert each source element to a <see cref="byte"/> value.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void PackSpan(in ReadOnlySpan<int3> source,
                                Span<byte3> destination, Func<int, byte> elementConverter)
        => VectorPack.Pack(source, destination, elementConverter);

    /// <summary>
    /// Copies the elements of a <see cref="Ellatix.Numerics.Pack"/> vector to corresponding <see cref="byte"/> values.
    /// </summary>
    /// <param name="source">The source vector to be copied.</param>
    /// <param name="destination">The <see cref="byte"/> to the destination buffer to copy the elements.</param>
    /// <param name="elementConverter">The <see cref="Pack.Integer.Func"/> used to convert each source element to a <see cref="byte"/> value.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void PackSpan(in ReadOnlySpan<uint3> source,
                                Span<byte3> destination, Func<uint, byte> elementConverter)
        => VectorPack.Pack(source, destination, elementConverter);

    /// <summary>
    /// Copies the elements of a <see cref="Ellatix.Numerics.Pack"/> vector to corresponding <see cref="byte"/> values.
    /// </summary>
    /// <param name="source">The source vector to be copied.</param>
    /// <param name="destination">The <see cref="byte"/> to the destination buffer to copy the elements.</param>
    /// <param name="elementConverter">The <see cref="Pack.Float.Func"/> used to convert each source element to a <see cref="byte"/> value.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void PackSpan(in ReadOnlySpan<float3> source,
                                Span<byte3> destination, Func<float, byte> elementConverter)
        => VectorPack.Pack(source, destination, elementConverter);

    /// <summary>
    /// Copies the elements of a <see cref="Ellatix.Numerics.Pack"/> vector to corresponding <see cref="byte"/> values.
    /// </summary>
    /// <param name="source">The source vector to be copied.</param>
    /// <param name="destination">The <see cref="byte"/> to the destination buffer to copy the elements.</param>
    /// <param name="elementConverter">The <see cref="Pack.Float.Func"/> used to convert each source element to a <see cref="byte"/> value.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void PackSpan(in ReadOnlySpan<double3> source,
                                Span<byte3> destination, Func<double, byte> elementConverter)
        => VectorPack.Pack(source, destination, elementConverter);


    /// <summary>
    /// Copies the elements of a <see cref="Ellatix.Numerics.Unpack"/> vector to corresponding <see cref="byte"/> values.
    /// </summary>
    /// <param name="source">The source vector to be copied.</param>
    /// <param name="destination">The <see cref="byte"/> to the destination buffer to copy the elements.</param>
    /// <param name="mode">The <see cref="Unpack.IntegerMixed"/> policy used to convert each source element to a <see cref="byte"/> value.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void UnpackSpan(in ReadOnlySpan<sbyte3> source,
                                  Span<byte3> destination,
                                  Ellatix.Numerics.Unpack.IntegerMixed mode = Ellatix.Numerics.Unpack.IntegerMixed.Cast)
        => UnpackSpan(source, destination, PackUtils.SByte.ToByte(mode));

    /// <summary>
    /// Copies the elements of a <see cref="Ellatix.Numerics.Pack"/> vector to corresponding <see cref="byte"/> values.
    /// </summary>
    /// <param name="source">The source vector to be copied.</param>
    /// <param name="destination">The <see cref="byte"/> to the destination buffer to copy the elements.</param>
    /// <param name="mode">The <see cref="Pack.IntegerMixed"/> policy used to convert each source element to a <see cref="byte"/> value.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void PackSpan(in ReadOnlySpan<short3> source,
                                Span<byte3> destination,
                                Ellatix.Numerics.Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast)
        => PackSpan(source, destination, PackUtils.Short.ToByte(mode));

    /// <summary>
    /// Copies the elements of a <see cref="Ellatix.Numerics.Pack"/> vector to corresponding <see cref="byte"/> values.
    /// </summary>
    /// <param name="source">The source vector to be copied.</param>
    /// <param name="destination">The <see cref="byte"/> to the destination buffer to copy the elements.</param>
    /// <param name="mode">The <see cref="Pack.Integer"/> policy used to convert each source element to a <see cref="byte"/> value.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void PackSpan(in ReadOnlySpan<ushort3> source,
                                Span<byte3> destination,
                                Ellatix.Numerics.Pack.Integer mode = Ellatix.Numerics.Pack.Integer.Cast)
        => PackSpan(source, destination, PackUtils.UShort.ToByte(mode));

    /// <summary>
    /// Copies the elements of a <see cref="Ellatix.Numerics.Pack"/> vector to corresponding <see cref="byte"/> values.
    /// </summary>
    /// <param name="source">The source vector to be copied.</param>
    /// <param name="destination">The <see cref="byte"/> to the destination buffer to copy the elements.</param>
    /// <param name="mode">The <see cref="Pack.IntegerMixed"/> policy used to convert each source element to a <see cref="byte"/> value.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void PackSpan(in ReadOnlySpan<int3> source, Span<byte3> destination,
                                Ellatix.Numerics.Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast)
        => PackSpan(source, destination, PackUtils.Int.ToByte(mode));

    /// <summary>
    /// Copies the elements of a <see cref="Ellatix.Numerics.Pack"/> vector to corresponding <see cref="byte"/> values.
    /// </summary>
    /// <param name="source">The source vector to be copied.</param>
    /// <param name="destination">The <see cref="byte"/> to the destination buffer to copy the elements.</param>
    /// <param name="mode">The <see cref="Pack.Integer"/> policy used to convert each source element to a <see cref="byte"/> value.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void PackSpan(in ReadOnlySpan<uint3> source, Span<byte3> destination,
                                Ellatix.Numerics.Pack.Integer mode = Ellatix.Numerics.Pack.Integer.Cast)
        => PackSpan(source, destination, PackUtils.UInt.ToByte(mode));

    /// <summary>
    /// Copies the elements of a <see cref="Ellatix.Numerics.Pack"/> vector to corresponding <see cref="byte"/> values.
    /// </summary>
    /// <param name="source">The source vector to be copied.</param>
    /// <param name="destination">The <see cref="byte"/> to the destination buffer to copy the elements.</param>
    /// <param name="mode">The <see cref="Pack.Float"/> policy used to convert each source element to a <see cref="byte"/> value.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void PackSpan(in ReadOnlySpan<float3> source,
                                Span<byte3> destination,
                                Ellatix.Numerics.Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate)
        => PackSpan(source, destination, PackUtils.Float.ToByte(mode));

    /// <summary>
    /// Copies the elements of a <see cref="Ellatix.Numerics.Pack"/> vector to corresponding <see cref="byte"/> values.
    /// </summary>
    /// <param name="source">The source vector to be copied.</param>
    /// <param name="destination">The <see cref="byte"/> to the destination buffer to copy the elements.</param>
    /// <param name="mode">The <see cref="Pack.Float"/> policy used to convert each source element to a <see cref="byte"/> value.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void PackSpan(in ReadOnlySpan<double3> source,
                                Span<byte3> destination,
                                Ellatix.Numerics.Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate)
        => PackSpan(source, destination, PackUtils.Double.ToByte(mode));

    #endregion
    #region swizzling

    /// <summary>
    /// The getter copies into a new byte2. The setter writes value.X to X and value.Y to Y and
    /// leaves Z as it is.
    /// </summary>
    [XmlIgnore] public byte2 XY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new byte2(X, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { X = value.X; Y = value.Y; } }
    [XmlIgnore] public byte2 XZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new byte2(X, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { X = value.X; Z = value.Y; } }
    /// <summary>
    /// Reversed order: setting YX to (a, b) writes a into Y and b into X.
    /// </summary>
    [XmlIgnore] public byte2 YX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new byte2(Y, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Y = value.X; X = value.Y; } }
    [XmlIgnore] public byte2 YZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new byte2(Y, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Y = value.X; Z = value.Y; } }
    [XmlIgnore] public byte2 ZX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new byte2(Z, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Z = value.X; X = value.Y; } }
    [XmlIgnore] public byte2 ZY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new byte2(Z, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Z = value.X; Y = value.Y; } }

    /// <summary>
    /// The getter returns a copy of the whole vector, and the setter replaces all three components
    /// at once.
    /// </summary>
    [XmlIgnore] public byte3 XYZ { readonly get => this; set => this = value; }
    /// <summary>
    /// The setter inverts the getter, so v.XZY = v.XZY leaves v unchanged. Setting (a, b, c) stores
    /// X = a, Z = b, Y = c.
    /// </summary>
    [XmlIgnore] public byte3 XZY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new byte3(X, Z, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { X = value.X; Z = value.Y; Y = value.Z; } }
    [XmlIgnore] public byte3 YXZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new byte3(Y, X, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Y = value.X; X = value.Y; Z = value.Z; } }
    [XmlIgnore] public byte3 YZX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new byte3(Y, Z, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Y = value.X; Z = value.Y; X = value.Z; } }
    /// <summary>
    /// Setting (a, b, c) stores Z = a, X = b, Y = c, which inverts the getter's (Z, X, Y) order.
    /// </summary>
    [XmlIgnore] public byte3 ZXY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new byte3(Z, X, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Z = value.X; X = value.Y; Y = value.Z; } }
    [XmlIgnore] public byte3 ZYX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new byte3(Z, Y, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Z = value.X; Y = value.Y; X = value.Z; } }


    /// <summary>
    /// R, G and B are the same storage as X, Y and Z, not separate fields, so writing R changes X.
    /// </summary>
    [XmlIgnore] public byte R { readonly get => X; set => X = value; }
    [XmlIgnore] public byte G { readonly get => Y; set => Y = value; }
    [XmlIgnore] public byte B { readonly get => Z; set => Z = value; }

    /// <summary>
    /// Builds the byte2 from R then G. The setter reads value.R into R and value.G into G.
    /// </summary>
    [XmlIgnore] public byte2 RG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new byte2(R, G); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { R = value.R; G = value.G; } }
    [XmlIgnore] public byte2 RB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new byte2(R, B); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { R = value.R; B = value.G; } }
    [XmlIgnore] public byte2 GR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new byte2(G, R); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { G = value.R; R = value.G; } }
    [XmlIgnore] public byte2 GB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new byte2(G, B); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { G = value.R; B = value.G; } }
    [XmlIgnore] public byte2 BR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new byte2(B, R); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { B = value.R; R = value.G; } }
    [XmlIgnore] public byte2 BG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new byte2(B, G); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { B = value.R; G = value.G; } }

    /// <summary>
    /// Same as XYZ: the getter copies the whole vector, and the setter replaces all of it.
    /// </summary>
    [XmlIgnore] public byte3 RGB { readonly get => this; set => this = value; }
    /// <summary>
    /// Reads X, Z, Y, which are R, B, G because the color names share the vector's storage. The
    /// setter inverts this, storing R = value.R, B = value.G, G = value.B.
    /// </summary>
    [XmlIgnore] public byte3 RBG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new byte3(X, Z, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { R = value.R; B = value.G; G = value.B; } }
    [XmlIgnore] public byte3 GRB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new byte3(Y, X, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { G = value.R; R = value.G; B = value.B; } }
    [XmlIgnore] public byte3 GBR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new byte3(Y, Z, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { G = value.R; B = value.G; R = value.B; } }
    [XmlIgnore] public byte3 BRG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new byte3(Z, X, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { B = value.R; R = value.G; G = value.B; } }
    [XmlIgnore] public byte3 BGR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new byte3(Z, Y, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { B = value.R; G = value.G; R = value.B; } }
    #endregion
}
