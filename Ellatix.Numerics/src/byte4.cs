/*
 * Defines a four-lane byte vector that also serves as an RGBA color, where X, Y, Z and W are read
 * and written under the names R, G, B and A. Arithmetic and bitwise operators work lane by lane:
 * each lane is computed as an int and cast back to byte, so in an unchecked context results wrap
 * modulo 256. Comparison comes in two forms. Public operators return a per-lane bool4, while the
 * generic-math comparison and ordering members throw because no single order exists. Every Parse
 * overload ends in one TryParse that hands the text to StringHelpers. Pack and Unpack pass each
 * lane of another vector type through a Func, given directly or chosen by PackUtils from a mode,
 * and leave the lane work to VectorPack.Pack. Raw memory access treats the components as
 * consecutive bytes in X, Y, Z, W order.
 */
using System;
using System.Buffers.Binary;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Ellatix.Numerics;

/// <summary>
/// Represents a four-dimensional vector containing byte(System.Byte) values.
/// </summary>
public partial struct byte4
    : IVector4<byte4, byte>,
      IUnpack<sbyte4, byte4>, IUnpack<sbyte4, byte4, Unpack.SignedIntegerMixed>, IUnpack<sbyte4, byte4, Unpack.Integer>,
      IPack<short4, byte4>, IPack<ushort4, byte4>, IPack<ushort4, byte4, Pack.Integer>,
      IPack<int4, byte4>, IPack<uint4, byte4>, IPack<uint4, byte4, Pack.Integer>,
      IPack<float4, byte4>, IPack<float4, byte4, Pack.Float>, IPack<double4, byte4>, IPack<double4, byte4, Pack.Float>
{
    /// <summary>Creates an opaque RGB color. Alpha defaults to 255.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte4 Rgb(byte r, byte g, byte b) => new(r, g, b, byte.MaxValue);

    /// <summary>Creates an opaque grayscale color. Alpha defaults to 255.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte4 Grayscale(byte v) => new(v, v, v, byte.MaxValue);

    /// <summary>Creates an RGBA color from 4 bytes.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte4 Rgba(byte r, byte g, byte b, byte a) => new(r, g, b, a);

    /// <summary>Creates an RGBA color from grayscale value.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte4 Grayscale(byte v, byte a) => new(v, v, v, a);

    /// <summary>Creates an RGBA color from a single 32-bit unsigned integer.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte4 Hex(uint hex)
        => new((byte)(hex >> 24),
               (byte)(hex >> 16),
               (byte)(hex >> 8),
               (byte)hex);

    /// <summary>Creates an RGBA color from a single 32-bit unsigned integer.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte4 HexColor(uint hex) => Hex(hex);

    /// <summary>Creates an RGBA color from a <c>0xRRGGBBAA</c> string.</summary>
    public static byte4 Hex(ReadOnlySpan<char> hex)
    {
        // The text must be exactly ComponentCount * 2 hex digits after a lowercase "0x" prefix,
        // which for four one-byte lanes is 10 characters such as "0x11223344". A capital "0X", a
        // missing prefix, or a string that is too short or too long is rejected here, before any
        // digit is parsed.
        if (hex.Length != byte4.ComponentCount * 2 + 2 || hex[0] != '0' || hex[1] != 'x')
        {
            // This check catches only a wrong length or prefix. Bad digits inside a correctly
            // shaped string are reported by uint.Parse instead, which also throws FormatException.
            throw new FormatException("Invalid hex format");
        }
        // The slice after the prefix is parsed as an unsigned hex number with a null provider and
        // passed to Hex(uint), so the first two digits become R and the last two become A.
        // ToHexString writes the same layout, so its output parses back to the same vector.
        return Hex(uint.Parse(hex[2..], NumberStyles.HexNumber, null));
    }

    /// <summary>Creates an RGBA color from a <c>0xRRGGBBAA</c> string.</summary>
    public static byte4 HexColor(ReadOnlySpan<char> hex) => Hex(hex);

    /// <summary>Converts the color to a hexadecimal string in the format <c>0xRRGGBBAA</c>.</summary>
    public readonly string ToHexString() => $"0x{R:X2}{G:X2}{B:X2}{A:X2}";

    /// <summary>
    /// Writes the four components into the first bytes of destination in X, Y, Z, W order and
    /// leaves any later bytes untouched. An empty or short span throws instead of being written.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly void CopyTo(Span<byte> destination)
    {
        // The length test must come before the write because Unsafe.WriteUnaligned does no bounds
        // checking of its own; without the test, a two-byte span would receive four bytes.
        if (destination.Length < ComponentCount)
        {
            throw new ArgumentException($"Length must be at least {byte4.ComponentCount}.", nameof(destination));
        }

        // GetReference yields the span's first byte, and WriteUnaligned stores the whole struct
        // there without any alignment requirement, so the write works at any offset into a byte
        // array. The Unsafe.As from byte to byte leaves the reference unchanged.
        Unsafe.WriteUnaligned(ref Unsafe.As<byte, byte>(ref MemoryMarshal.GetReference(destination)), this);
    }

    /// <summary>
    /// Does the same copy as CopyTo, but a destination shorter than ComponentCount makes it return
    /// false with nothing written, instead of throwing.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool TryCopyTo(Span<byte> destination)
    {
        if (destination.Length < ComponentCount)
        {
            return false;
        }

        Unsafe.WriteUnaligned(ref Unsafe.As<byte, byte>(ref MemoryMarshal.GetReference(destination)), this);
        // Returns true only after all ComponentCount bytes have been stored.
        return true;
    }

    /// <summary>
    /// The hash combines all four components, so vectors that are equal under Equals and == hash
    /// alike. HashCode.Combine is seeded per process, so hash values are not stable across runs.
    /// </summary>
    public override readonly int GetHashCode() => HashCode.Combine(X, Y, Z, W);

    /// <summary>
    /// Equality holds lane by lane, so one differing lane makes the vectors unequal; for example
    /// (1, 2, 3, 4) and (1, 2, 3, 5) differ.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool Equals(byte4 other) => X.Equals(other.X) && Y.Equals(other.Y) && Z.Equals(other.Z) && W.Equals(other.W);

    /// <summary>
    /// Returns false for null and for any boxed value that is not a byte4, then reuses the typed
    /// Equals.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override readonly bool Equals([NotNullWhen(true)] object? obj) => obj is byte4 other && Equals(other);

    /// <summary>
    /// Compares the same four lanes as Equals, so == and Equals always agree.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator ==(byte4 a, byte4 b) => a.X == b.X && a.Y == b.Y && a.Z == b.Z && a.W == b.W;

    /// <summary>
    /// Defined as the negation of ==, so the two operators give opposite answers for every pair.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator !=(byte4 a, byte4 b) => !(a == b);

    /// <summary>
    /// Uses general format with the current culture, so the separator between lanes follows the
    /// thread's culture settings.
    /// </summary>
    public override readonly string ToString() => ToString("G", CultureInfo.CurrentCulture);

    public readonly string ToString(string format) => ToString(format, CultureInfo.CurrentCulture);

    /// <summary>
    /// Each lane is formatted by byte.ToString with the same format and provider, and the four
    /// results are wrapped in angle brackets.
    /// </summary>
    public readonly string ToString(string? format, IFormatProvider? formatProvider)
    {
        // NumberFormatInfo.GetInstance falls back to the current culture when formatProvider is
        // null or supplies no number format. The culture's group separator goes between lanes, so
        // under the invariant culture (1, 2, 3, 4) prints as "<1, 2, 3, 4>".
        var separator = NumberFormatInfo.GetInstance(formatProvider).NumberGroupSeparator;
        // A space follows each separator, so under a culture whose group separator is "." the same
        // vector prints as "<1. 2. 3. 4>".
        return $"<{X.ToString(format, formatProvider)}{separator} {Y.ToString(format, formatProvider)}{separator} {Z.ToString(format, formatProvider)}{separator} {W.ToString(format, formatProvider)}>";
    }

    /// <summary>
    /// Span formatting is handed to StringHelpers with byte as the lane type, and both the return
    /// value and charsWritten come from there.
    /// </summary>
    public readonly bool TryFormat(Span<char> destination, out int charsWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
        => StringHelpers.TryFormat<byte4, byte>(this, destination, out charsWritten, format, provider);
    /// <summary>
    /// This is the UTF-8 counterpart of the char overload and reports bytesWritten instead of
    /// charsWritten.
    /// </summary>
    public readonly bool TryFormat(Span<byte> destination, out int bytesWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
        => StringHelpers.TryFormat<byte4, byte>(this, destination, out bytesWritten, format, provider);

    /// <summary>
    /// The string overloads reject null with ArgumentNullException before converting to a span, so
    /// the span path never sees a null string.
    /// </summary>
    public static byte4 Parse(string s, IFormatProvider? provider)
    {
        ArgumentNullException.ThrowIfNull(s);
        // Uses NumberStyles.Integer when no style is given. From here, every Parse overload
        // reaches Parse(span, style, provider).
        return Parse(s.AsSpan(), NumberStyles.Integer, provider);
    }
    /// <summary>
    /// The provider is optional here, so Parse(span) alone parses with NumberStyles.Integer and a
    /// null provider.
    /// </summary>
    public static byte4 Parse(ReadOnlySpan<char> s, IFormatProvider? provider = null) => Parse(s, NumberStyles.Integer, provider);
    public static byte4 Parse(string s, NumberStyles style, IFormatProvider? provider)
    {
        ArgumentNullException.ThrowIfNull(s);
        return Parse(s.AsSpan(), style, provider);
    }
    /// <summary>
    /// This is the only place where a failed TryParse becomes an exception, so Parse and TryParse
    /// accept exactly the same inputs.
    /// </summary>
    public static byte4 Parse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider)
    {
        if (!TryParse(s, style, provider, out var result))
        {
            // The message includes the rejected text, because interpolating a ReadOnlySpan<char>
            // appends its characters.
            throw new FormatException($"'{s}' is not in a valid {nameof(byte4)} format.");
        }

        return result;
    }

    /// <summary>
    /// A null string becomes an empty span through AsSpan, so null reaches StringHelpers as empty
    /// input rather than throwing. The NotNullWhen(true) annotation tells nullable analysis that s
    /// was not null whenever true is returned.
    /// </summary>
    public static bool TryParse([NotNullWhen(true)] string? s, IFormatProvider? provider, out byte4 result) => TryParse(s.AsSpan(), NumberStyles.Integer, provider, out result);
    public static bool TryParse(ReadOnlySpan<char> s, IFormatProvider? provider, out byte4 result) => TryParse(s, NumberStyles.Integer, provider, out result);
    public static bool TryParse([NotNullWhen(true)] string? s, NumberStyles style, IFormatProvider? provider, out byte4 result) => TryParse(s.AsSpan(), style, provider, out result);
    /// <summary>
    /// Every TryParse overload ends here. Splitting the text into lanes and parsing each byte are
    /// done by StringHelpers.
    /// </summary>
    public static bool TryParse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider, out byte4 result)
        => StringHelpers.TryParse<byte4, byte>(s, style, provider, out result);

    /// <summary>
    /// Each lane is one byte, so this is 1.
    /// </summary>
    public static int ComponentSize => Unsafe.SizeOf<byte>();
    /// <summary>
    /// Derived from the struct size rather than written as a literal. It is the bound used by the
    /// span constructor, CopyTo, TryCopyTo, the indexer and Hex(string). With four one-byte lanes
    /// it is 4.
    /// </summary>
    public static int ComponentCount => Unsafe.SizeOf<byte4>() / Unsafe.SizeOf<byte>();

    /// <summary>
    /// These explicit interface implementations forward to the components, so generic IVector4 code
    /// reads and writes the same storage as direct member access.
    /// </summary>
    byte IVector4<byte4, byte>.X { readonly get => X; set => X = value; }
    byte IVector4<byte4, byte>.Y { readonly get => Y; set => Y = value; }
    byte IVector4<byte4, byte>.Z { readonly get => Z; set => Z = value; }
    byte IVector4<byte4, byte>.W { readonly get => W; set => W = value; }

    /// <summary>
    /// Assigns each lane directly, and the chained constructors below delegate to it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public byte4(byte x, byte y, byte z, byte w) { X = x; Y = y; Z = z; W = w; }
    /// <summary>
    /// Copies one value into all four lanes; Zero and One are built this way.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public byte4(byte xyzw) : this(xyzw, xyzw, xyzw, xyzw) { }
    /// <summary>
    /// Takes X, Y and Z from the byte3 and adds w as the fourth lane.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public byte4(byte3 xyz, byte w) : this(xyz.X, xyz.Y, xyz.Z, w) { }
    /// <summary>
    /// The first byte2 fills X and Y, and the second fills Z and W.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public byte4(byte2 xy, byte2 zw) : this(xy.X, xy.Y, zw.X, zw.Y) { }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public byte4(byte2 xy, byte z, byte w) : this(xy.X, xy.Y, z, w) { }
    /// <summary>
    /// Reads the first four bytes of span as X, Y, Z and W and ignores any extra bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public byte4(ReadOnlySpan<byte> span)
    {
        // The length is checked before the read because ReadUnaligned would otherwise read past
        // the end of a short span.
        if (span.Length < byte4.ComponentCount)
        {
            // A short span throws ArgumentOutOfRangeException here, whereas CopyTo throws
            // ArgumentException for the same condition.
            throw new ArgumentOutOfRangeException(nameof(span), $"Length must be at least {byte4.ComponentCount}.");
        }

        // Assigning to this replaces all four components with one unaligned read, so the span
        // needs no particular alignment.
        this = Unsafe.ReadUnaligned<byte4>(ref Unsafe.As<byte, byte>(ref MemoryMarshal.GetReference(span)));
    }
    /// <summary>
    /// Lets generic IComponentTuple code build a byte4 from bytes; it goes through the span
    /// constructor and so shares its length check.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static byte4 IComponentTuple<byte4, byte>.Create(ReadOnlySpan<byte> span) => new(span);

    /// <summary>
    /// Each unit vector has 1 in exactly one lane and 0 in the other three.
    /// </summary>
    public static byte4 UnitX => new(1, 0, 0, 0);
    public static byte4 UnitY => new(0, 1, 0, 0);
    public static byte4 UnitZ => new(0, 0, 1, 0);
    public static byte4 UnitW => new(0, 0, 0, 1);

    /// <summary>
    /// Index 0 is X, 1 is Y, 2 is Z and 3 is W. The lane is reached by offsetting a reference from
    /// X, which relies on the components lying next to each other in that order.
    /// </summary>
    public byte this[int index]
    {
        // Casting to uint turns any negative index into a very large value, so one comparison
        // rejects both too-small and too-large indexes; for example, -1 becomes 4294967295, which
        // fails the test just as 4 does.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => (uint)index >= byte4.ComponentCount ? throw new ArgumentOutOfRangeException(nameof(index)) : Unsafe.Add(ref Unsafe.AsRef(in X), index);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set
        {
            // Uses the same single-comparison range check as the getter, done before the write so
            // that an out-of-range index never writes past the struct.
            if ((uint)index >= byte4.ComponentCount)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            // Writes through a reference to X offset by index, changing the struct in place.
            Unsafe.Add(ref X, index) = value;
        }
    }

    /// <summary>
    /// Enables tuple syntax such as var (r, g, b, a) = color.
    /// </summary>
    public readonly void Deconstruct(out byte x, out byte y, out byte z, out byte w) { x = X; y = Y; z = Z; w = W; }

    /// <summary>
    /// The span aliases this struct's own bytes, so writing span[2] changes Z. When called on a
    /// copy, such as a value returned from a method, the writes change only that copy. The span
    /// length is the literal 4, not ComponentCount.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public Span<byte> AsSpan() => MemoryMarshal.CreateSpan(ref Unsafe.As<byte4, byte>(ref this), 4);
    /// <summary>
    /// Returns a read-only view over the same bytes. Unsafe.AsRef removes the readonly of "in this"
    /// only to build the span, and the span itself allows no writes.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly ReadOnlySpan<byte> AsReadOnlySpan() => MemoryMarshal.CreateReadOnlySpan(ref Unsafe.As<byte4, byte>(ref Unsafe.AsRef(in this)), 4);

    /// <summary>
    /// Each byte is promoted to int before multiplying, so the sum of squares is at most 4 * 255 *
    /// 255 = 260100 and cannot overflow. The square root is taken in double and narrowed to float;
    /// for example, (3, 4, 0, 0) gives 25 and then 5.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly float Length() => (float)Math.Sqrt(X * X + Y * Y + Z * Z + W * W);
    /// <summary>
    /// Gives the exact integer square of Length by taking Dot with itself; (3, 4, 0, 0) gives 25.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly int LengthSquared() => Dot(this, this);

    /// <summary>
    /// Differences are taken as int, so they can be negative without wrapping, and squaring removes
    /// the sign. For a = (10, 0, 0, 0) and b = (13, 4, 0, 0), the differences are -3 and -4, their
    /// squares sum to 25, and the distance is 5.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float Distance(byte4 a, byte4 b) =>
        (float)Math.Sqrt((a.X - b.X) * (a.X - b.X) +
                   (a.Y - b.Y) * (a.Y - b.Y) +
                   (a.Z - b.Z) * (a.Z - b.Z) +
                   (a.W - b.W) * (a.W - b.W));

    /// <summary>
    /// Computes the same sum as Distance without the square root; the largest possible result is
    /// 260100, which fits an int.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int DistanceSquared(byte4 a, byte4 b) =>
        (a.X - b.X) * (a.X - b.X) +
        (a.Y - b.Y) * (a.Y - b.Y) +
        (a.Z - b.Z) * (a.Z - b.Z) +
        (a.W - b.W) * (a.W - b.W);

    /// <summary>
    /// Sums the per-lane products in int, so (255, 255, 255, 255) dotted with itself gives 260100
    /// rather than wrapping.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int Dot(byte4 a, byte4 b) => a.X * b.X + a.Y * b.Y + a.Z * b.Z + a.W * b.W;

    /// <summary>
    /// The generic-math form answers for the whole vector: it is true only when every lane is a
    /// power of two, so a single 0 lane makes it false.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool IBinaryNumber<byte4>.IsPow2(byte4 value) => byte.IsPow2(value.X) && byte.IsPow2(value.Y) && byte.IsPow2(value.Z) && byte.IsPow2(value.W);
    /// <summary>
    /// Takes the integer base-2 logarithm of each lane, rounded down, so 8 gives 3 and 9 also gives
    /// 3.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte4 Log2(byte4 value) => new(byte.Log2(value.X), byte.Log2(value.Y), byte.Log2(value.Z), byte.Log2(value.W));

    /// <summary>
    /// Each lane is promoted to int for the operator and then cast back; no bits are lost because
    /// both operands fit in eight bits.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte4 operator &(byte4 a, byte4 b) => new((byte)(a.X & b.X), (byte)(a.Y & b.Y), (byte)(a.Z & b.Z), (byte)(a.W & b.W));
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte4 operator |(byte4 a, byte4 b) => new((byte)(a.X | b.X), (byte)(a.Y | b.Y), (byte)(a.Z | b.Z), (byte)(a.W | b.W));
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte4 operator ^(byte4 a, byte4 b) => new((byte)(a.X ^ b.X), (byte)(a.Y ^ b.Y), (byte)(a.Z ^ b.Z), (byte)(a.W ^ b.W));
    /// <summary>
    /// Applying ~ to a promoted byte also sets the upper 24 bits, and the cast back to byte keeps
    /// only the low eight, so 0x0F becomes 0xF0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte4 operator ~(byte4 value) => new((byte)~value.X, (byte)~value.Y, (byte)~value.Z, (byte)~value.W);

    /// <summary>
    /// Returns one flag per lane, whereas the INumberBase IsPow2 above returns a single combined
    /// answer.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsPow2(byte4 value) => new(byte.IsPow2(value.X), byte.IsPow2(value.Y), byte.IsPow2(value.Z), byte.IsPow2(value.W));

    /// <summary>
    /// Counts the set bits in each lane, giving a value from 0 to 8.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte4 PopCount(byte4 value) => new(byte.PopCount(value.X), byte.PopCount(value.Y), byte.PopCount(value.Z), byte.PopCount(value.W));
    /// <summary>
    /// Counts within eight bits, so a lane of 1 gives 7 and a lane of 0 gives 8.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte4 LeadingZeroCount(byte4 value) => new(byte.LeadingZeroCount(value.X), byte.LeadingZeroCount(value.Y), byte.LeadingZeroCount(value.Z), byte.LeadingZeroCount(value.W));
    /// <summary>
    /// A lane of 0 gives 8, and a lane of 12 (binary 1100) gives 2.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte4 TrailingZeroCount(byte4 value) => new(byte.TrailingZeroCount(value.X), byte.TrailingZeroCount(value.Y), byte.TrailingZeroCount(value.Z), byte.TrailingZeroCount(value.W));
    /// <summary>
    /// Rotates within each byte, so bits leaving the top come back in at the bottom; 0x81 rotated
    /// left by 1 becomes 0x03. Every lane is rotated by the same amount.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte4 RotateLeft(byte4 value, int rotateAmount) => new(byte.RotateLeft(value.X, rotateAmount), byte.RotateLeft(value.Y, rotateAmount), byte.RotateLeft(value.Z, rotateAmount), byte.RotateLeft(value.W, rotateAmount));
    /// <summary>
    /// Mirrors RotateLeft: 0x81 rotated right by 1 becomes 0xC0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte4 RotateRight(byte4 value, int rotateAmount) => new(byte.RotateRight(value.X, rotateAmount), byte.RotateRight(value.Y, rotateAmount), byte.RotateRight(value.Z, rotateAmount), byte.RotateRight(value.W, rotateAmount));

    /// <summary>
    /// Builds a new value on each access using the broadcast constructor.
    /// </summary>
    public static byte4 Zero { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(0); }
    public static byte4 One { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(1); }

    /// <summary>
    /// These are the generic-math identities: adding Zero or multiplying by One leaves every lane
    /// unchanged.
    /// </summary>
    static byte4 IAdditiveIdentity<byte4, byte4>.AdditiveIdentity => Zero;
    static byte4 IMultiplicativeIdentity<byte4, byte4>.MultiplicativeIdentity => One;

    /// <summary>
    /// Lanes are binary integers, so the radix is 2.
    /// </summary>
    static int INumberBase<byte4>.Radix => 2;
    /// <summary>
    /// A byte is never negative, so the absolute value is the input itself.
    /// </summary>
    static byte4 INumberBase<byte4>.Abs(byte4 value) => value;
    /// <summary>
    /// Every byte value has one representation, so every vector counts as canonical.
    /// </summary>
    static bool INumberBase<byte4>.IsCanonical(byte4 value) => true;
    static bool INumberBase<byte4>.IsComplexNumber(byte4 value) => false;
    static bool INumberBase<byte4>.IsImaginaryNumber(byte4 value) => false;
    /// <summary>
    /// True only when every lane is even, so a vector such as (2, 3, 4, 6) is neither even nor odd
    /// under these two tests.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<byte4>.IsEvenInteger(byte4 value) => (value.X & 1) == 0 && (value.Y & 1) == 0 && (value.Z & 1) == 0 && (value.W & 1) == 0;
    /// <summary>
    /// True only when every lane is odd, which is tested through each lane's lowest bit.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<byte4>.IsOddInteger(byte4 value) => (value.X & 1) == 1 && (value.Y & 1) == 1 && (value.Z & 1) == 1 && (value.W & 1) == 1;
    /// <summary>
    /// No lane of an unsigned vector can be negative, so this answer and the infinity and NaN
    /// answers below are constants.
    /// </summary>
    static bool INumberBase<byte4>.IsNegative(byte4 value) => false;
    /// <summary>
    /// Returns true even for Zero, since zero has no sign in an unsigned type.
    /// </summary>
    static bool INumberBase<byte4>.IsPositive(byte4 value) => true;
    static bool INumberBase<byte4>.IsFinite(byte4 value) => true;
    static bool INumberBase<byte4>.IsInfinity(byte4 value) => false;
    static bool INumberBase<byte4>.IsNegativeInfinity(byte4 value) => false;
    static bool INumberBase<byte4>.IsPositiveInfinity(byte4 value) => false;
    /// <summary>
    /// Every lane is a whole number, so IsInteger and IsRealNumber are always true.
    /// </summary>
    static bool INumberBase<byte4>.IsInteger(byte4 value) => true;
    static bool INumberBase<byte4>.IsRealNumber(byte4 value) => true;
    static bool INumberBase<byte4>.IsNaN(byte4 value) => false;
    /// <summary>
    /// Here "normal" means every lane is nonzero, so a single zero lane makes the vector not
    /// normal.
    /// </summary>
    static bool INumberBase<byte4>.IsNormal(byte4 value) => value.X != 0 && value.Y != 0 && value.Z != 0 && value.W != 0;
    static bool INumberBase<byte4>.IsSubnormal(byte4 value) => false;
    /// <summary>
    /// With no negative values, magnitude equals value, so the four magnitude variants reduce to
    /// per-lane Max and Min.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte4 MaxMagnitude(byte4 a, byte4 b) => Max(a, b);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte4 MaxMagnitudeNumber(byte4 a, byte4 b) => Max(a, b);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte4 MinMagnitude(byte4 a, byte4 b) => Min(a, b);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte4 MinMagnitudeNumber(byte4 a, byte4 b) => Min(a, b);
    /// <summary>
    /// Forwards to unary minus, which wraps, so 1 becomes 255.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte4 Negate(byte4 value) => -value;

    /// <summary>
    /// Lane sums are computed in int and cast back, which in an unchecked context keeps only the
    /// low eight bits; for example, 200 + 100 = 300 stores 44.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte4 operator +(byte4 a, byte4 b) => new((byte)(a.X + b.X), (byte)(a.Y + b.Y), (byte)(a.Z + b.Z), (byte)(a.W + b.W));
    /// <summary>
    /// Subtraction wraps the same way: 5 - 10 = -5 stores 251.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte4 operator -(byte4 a, byte4 b) => new((byte)(a.X - b.X), (byte)(a.Y - b.Y), (byte)(a.Z - b.Z), (byte)(a.W - b.W));
    /// <summary>
    /// A product above 255 keeps only its low byte, so 16 * 16 = 256 stores 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte4 operator *(byte4 a, byte4 b) => new((byte)(a.X * b.X), (byte)(a.Y * b.Y), (byte)(a.Z * b.Z), (byte)(a.W * b.W));
    /// <summary>
    /// Integer division truncates each lane, so 7 / 2 gives 3; a zero lane in b throws
    /// DivideByZeroException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte4 operator /(byte4 a, byte4 b) => new((byte)(a.X / b.X), (byte)(a.Y / b.Y), (byte)(a.Z / b.Z), (byte)(a.W / b.W));
    /// <summary>
    /// Computed as 0 minus each lane, so the result wraps: 1 becomes 255, while 0 stays 0 and 128
    /// stays 128.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte4 operator -(byte4 a) => new((byte)(0 - a.X), (byte)(0 - a.Y), (byte)(0 - a.Z), (byte)(0 - a.W));
    /// <summary>
    /// Unary plus returns the value unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte4 operator +(byte4 a) => a;

    /// <summary>
    /// Conversions into byte4 are handed to NumberConversion, and the marker type chooses checked,
    /// saturating or truncating behaviour.
    /// </summary>
    static bool INumberBase<byte4>.TryConvertFromChecked<TOther>(TOther value, out byte4 result) => NumberConversion.TryConvertFrom<byte4, byte, TOther, NumberConversion.Checked>(value, out result);
    /// <summary>
    /// Conversions out of byte4 through generic math always return false with a default result, so
    /// a generic T.CreateChecked(byte4) succeeds only if T's own TryConvertFrom handles byte4.
    /// </summary>
    static bool INumberBase<byte4>.TryConvertToChecked<TOther>(byte4 value, [MaybeNullWhen(false)] out TOther result) { result = default; return false; }
    static bool INumberBase<byte4>.TryConvertFromSaturating<TOther>(TOther value, out byte4 result) => NumberConversion.TryConvertFrom<byte4, byte, TOther, NumberConversion.Saturating>(value, out result);
    static bool INumberBase<byte4>.TryConvertToSaturating<TOther>(byte4 value, [MaybeNullWhen(false)] out TOther result) { result = default; return false; }
    static bool INumberBase<byte4>.TryConvertFromTruncating<TOther>(TOther value, out byte4 result) => NumberConversion.TryConvertFrom<byte4, byte, TOther, NumberConversion.Truncating>(value, out result);
    static bool INumberBase<byte4>.TryConvertToTruncating<TOther>(byte4 value, [MaybeNullWhen(false)] out TOther result) { result = default; return false; }

    /// <summary>
    /// This is the scalar-first form of multiplication and forwards to operator *(byte, byte4).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte4 Multiply(byte a, byte4 b) => a * b;
    /// <summary>
    /// Scales every lane by one byte and wraps like the vector product: X = 100 multiplied by 3
    /// gives 300, which stores 44.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte4 operator *(byte4 a, byte b) => new((byte)(a.X * b), (byte)(a.Y * b), (byte)(a.Z * b), (byte)(a.W * b));
    /// <summary>
    /// Divides every lane by the same byte; a zero divisor throws DivideByZeroException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte4 operator /(byte4 a, byte b) => new((byte)(a.X / b), (byte)(a.Y / b), (byte)(a.Z / b), (byte)(a.W / b));
    /// <summary>
    /// Gives the same result as the vector-first scalar product, since multiplying bytes does not
    /// depend on operand order.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte4 operator *(byte a, byte4 b) => new((byte)(a * b.X), (byte)(a * b.Y), (byte)(a * b.Z), (byte)(a * b.W));

    /// <summary>
    /// Applies the lower bound first and the upper bound last, so in a lane where min exceeds max
    /// the result is max. For value 5, min 10 and max 3, Max gives 10 and then Min gives 3.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte4 Clamp(byte4 value, byte4 min, byte4 max) => Min(Max(value, min), max);
    /// <summary>
    /// Each lane is chosen independently, so the result may match neither input; for example, lanes
    /// (1, 9) against (5, 2) give (5, 9).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte4 Max(byte4 a, byte4 b) => new(byte.Max(a.X, b.X), byte.Max(a.Y, b.Y), byte.Max(a.Z, b.Z), byte.Max(a.W, b.W));
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte4 Min(byte4 a, byte4 b) => new(byte.Min(a.X, b.X), byte.Min(a.Y, b.Y), byte.Min(a.Z, b.Z), byte.Min(a.W, b.W));

    /// <summary>
    /// Bytes have no NaN, so the Number and Native variants reuse plain Max, Min and Clamp.
    /// </summary>
    static byte4 INumber<byte4>.MaxNumber(byte4 a, byte4 b) => Max(a, b);
    static byte4 INumber<byte4>.MinNumber(byte4 a, byte4 b) => Min(a, b);
    /// <summary>
    /// There is no sign bit to copy, so the value is returned as it is.
    /// </summary>
    static byte4 INumber<byte4>.CopySign(byte4 value, byte4 sign) => value;
    static byte4 INumber<byte4>.ClampNative(byte4 value, byte4 min, byte4 max) => Clamp(value, min, max);
    static byte4 INumber<byte4>.MaxNative(byte4 a, byte4 b) => Max(a, b);
    static byte4 INumber<byte4>.MinNative(byte4 a, byte4 b) => Min(a, b);
    /// <summary>
    /// A vector has no single sign, so generic code that asks for one gets NotSupportedException.
    /// </summary>
    static int INumber<byte4>.Sign(byte4 value) => throw new NotSupportedException($"{nameof(byte4)} has no scalar sign.");
    /// <summary>
    /// Takes the remainder per lane, so 7 % 3 gives 1; a zero lane in b throws
    /// DivideByZeroException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte4 operator %(byte4 a, byte4 b) => new((byte)(a.X % b.X), (byte)(a.Y % b.Y), (byte)(a.Z % b.Z), (byte)(a.W % b.W));

    /// <summary>
    /// Ordering through IComparable throws at run time, so sorting a collection of byte4 with the
    /// default comparer fails.
    /// </summary>
    int IComparable.CompareTo(object? obj) => throw new NotSupportedException($"{nameof(byte4)} has no total order.");
    int IComparable<byte4>.CompareTo(byte4 other) => throw new NotSupportedException($"{nameof(byte4)} has no total order.");
    /// <summary>
    /// These explicit implementations are reached only through the IComparisonOperators interface;
    /// a direct a &lt; b on byte4 binds to the public bool4 operators below.
    /// </summary>
    static bool IComparisonOperators<byte4, byte4, bool>.operator <(byte4 a, byte4 b) => throw new NotSupportedException($"{nameof(byte4)} has no total order.");
    static bool IComparisonOperators<byte4, byte4, bool>.operator <=(byte4 a, byte4 b) => throw new NotSupportedException($"{nameof(byte4)} has no total order.");
    static bool IComparisonOperators<byte4, byte4, bool>.operator >(byte4 a, byte4 b) => throw new NotSupportedException($"{nameof(byte4)} has no total order.");
    static bool IComparisonOperators<byte4, byte4, bool>.operator >=(byte4 a, byte4 b) => throw new NotSupportedException($"{nameof(byte4)} has no total order.");
    /// <summary>
    /// Compares lane by lane and returns one flag per lane; for example, first lanes (1, 5)
    /// compared with (3, 5) give (true, false).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator <(byte4 a, byte4 b) => new((a.X < b.X), (a.Y < b.Y), (a.Z < b.Z), (a.W < b.W));
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator <=(byte4 a, byte4 b) => new((a.X <= b.X), (a.Y <= b.Y), (a.Z <= b.Z), (a.W <= b.W));
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator >(byte4 a, byte4 b) => new((a.X > b.X), (a.Y > b.Y), (a.Z > b.Z), (a.W > b.W));
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator >=(byte4 a, byte4 b) => new((a.X >= b.X), (a.Y >= b.Y), (a.Z >= b.Z), (a.W >= b.W));

    /// <summary>
    /// Tests each lane for zero; the INumberBase form below collapses the result into one flag.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsZero(byte4 value) => new(value.X == 0, value.Y == 0, value.Z == 0, value.W == 0);

    /// <summary>
    /// Through INumberBase a vector is zero only when every component is.
    /// </summary>
    static bool INumberBase<byte4>.IsZero(byte4 value) => IsZero(value).All;

    /// <summary>
    /// Adds one to every component.
    /// </summary>
    public static byte4 operator ++(byte4 value) => value + One;

    /// <summary>
    /// Subtracts one from every component.
    /// </summary>
    public static byte4 operator --(byte4 value) => value - One;
    /// <summary>
    /// Gives per-lane parity flags, unlike the INumberBase forms, which need every lane to agree;
    /// (2, 3, 4, 6) gives (true, false, true, true).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsEvenInteger(byte4 value) => new(byte.IsEvenInteger(value.X), byte.IsEvenInteger(value.Y), byte.IsEvenInteger(value.Z), byte.IsEvenInteger(value.W));
    /// <summary>
    /// The same vector gives (false, true, false, false) here.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsOddInteger(byte4 value) => new(byte.IsOddInteger(value.X), byte.IsOddInteger(value.Y), byte.IsOddInteger(value.Z), byte.IsOddInteger(value.W));

    // Unpack and Pack convert lanes through the numeric conversion method chosen by each mode.

    #region Unpack

    /// <summary>Unpacks each lane using an explicit element converter.</summary>
    public static byte4 Unpack(in sbyte4 vector, Func<sbyte, byte> elementConverter)
    {
        // Although the method is named Unpack, VectorPack.Pack does the lane work. The converter
        // maps each sbyte lane to one byte, and the vector comes back through the out parameter.
        VectorPack.Pack<sbyte, sbyte4, byte, byte4>(vector, out var result, elementConverter);
        return result;
    }

    #endregion

    #region Pack

    /// <summary>Packs each lane using an explicit element converter.</summary>
    public static byte4 Pack(in short4 vector, Func<short, byte> elementConverter)
    {
        // Each short lane goes through elementConverter, so the converter passed in alone decides
        // what happens to values outside 0 to 255.
        VectorPack.Pack<short, short4, byte, byte4>(vector, out var result, elementConverter);
        return result;
    }

    /// <summary>Packs each lane using an explicit element converter.</summary>
    public static byte4 Pack(in ushort4 vector, Func<ushort, byte> elementConverter)
    {
        // Same pattern for ushort lanes. The generic arguments name the source element, source
        // vector, target element and target vector, in that order.
        VectorPack.Pack<ushort, ushort4, byte, byte4>(vector, out var result, elementConverter);
        return result;
    }

    /// <summary>Packs each lane using an explicit element converter.</summary>
    public static byte4 Pack(in int4 vector, Func<int, byte> elementConverter)
    {
        // Handles int lanes, which the caller's converter narrows to byte.
        VectorPack.Pack<int, int4, byte, byte4>(vector, out var result, elementConverter);
        return result;
    }

    /// <summary>Packs each lane using an explicit element converter.</summary>
    public static byte4 Pack(in uint4 vector, Func<uint, byte> elementConverter)
    {
        // Handles uint lanes, which the caller's converter narrows to byte.
        VectorPack.Pack<uint, uint4, byte, byte4>(vector, out var result, elementConverter);
        return result;
    }

    /// <summary>Packs each lane using an explicit element converter.</summary>
    public static byte4 Pack(in float4 vector, Func<float, byte> elementConverter)
    {
        // Handles float lanes; rounding and range handling come from the converter.
        VectorPack.Pack<float, float4, byte, byte4>(vector, out var result, elementConverter);
        return result;
    }

    /// <summary>Packs each lane using an explicit element converter.</summary>
    public static byte4 Pack(in double4 vector, Func<double, byte> elementConverter)
    {
        // Handles double lanes in the same way as the float overload.
        VectorPack.Pack<double, double4, byte, byte4>(vector, out var result, elementConverter);
        return result;
    }

    #endregion

    #region Unpack from Vector Types

    /// <summary>Unpacks each lane using the selected mode.</summary>
    public static byte4 Unpack(in sbyte4 vector, Unpack.IntegerMixed mode = Ellatix.Numerics.Unpack.IntegerMixed.Cast)
        => Unpack(vector, PackUtils.SByte.ToByte(mode));

    #endregion

    #region Pack from Vector Types

    /// <summary>Packs each lane using the selected mode.</summary>
    public static byte4 Pack(in short4 vector, Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast)
        => Pack(vector, PackUtils.Short.ToByte(mode));

    /// <summary>Packs each lane using the selected mode.</summary>
    public static byte4 Pack(in ushort4 vector, Pack.Integer mode = Ellatix.Numerics.Pack.Integer.Cast)
        => Pack(vector, PackUtils.UShort.ToByte(mode));

    /// <summary>Packs each lane using the selected mode.</summary>
    public static byte4 Pack(in int4 vector, Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast)
        => Pack(vector, PackUtils.Int.ToByte(mode));

    /// <summary>Packs each lane using the selected mode.</summary>
    public static byte4 Pack(in uint4 vector, Pack.Integer mode = Ellatix.Numerics.Pack.Integer.Cast)
        => Pack(vector, PackUtils.UInt.ToByte(mode));

    /// <summary>Packs each lane using the selected mode.</summary>
    public static byte4 Pack(in float4 vector, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate)
        => Pack(vector, PackUtils.Float.ToByte(mode));

    /// <summary>Packs each lane using the selected mode.</summary>
    public static byte4 Pack(in double4 vector, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate)
        => Pack(vector, PackUtils.Double.ToByte(mode));

    #endregion

    #region Unpack Spans

    /// <summary>Unpacks each lane using an explicit element converter.</summary>
    public static void UnpackSpan(in ReadOnlySpan<sbyte4> source, Span<byte4> destination, Func<sbyte, byte> elementConverter)
        => VectorPack.Pack<sbyte, sbyte4, byte, byte4>(source, destination, elementConverter);

    #endregion

    #region Pack Spans

    /// <summary>Packs each lane using an explicit element converter.</summary>
    public static void PackSpan(in ReadOnlySpan<short4> source, Span<byte4> destination, Func<short, byte> elementConverter)
        => VectorPack.Pack<short, short4, byte, byte4>(source, destination, elementConverter);

    /// <summary>Packs each lane using an explicit element converter.</summary>
    public static void PackSpan(in ReadOnlySpan<ushort4> source, Span<byte4> destination, Func<ushort, byte> elementConverter)
        => VectorPack.Pack<ushort, ushort4, byte, byte4>(source, destination, elementConverter);

    /// <summary>Packs each lane using an explicit element converter.</summary>
    public static void PackSpan(in ReadOnlySpan<int4> source, Span<byte4> destination, Func<int, byte> elementConverter)
        => VectorPack.Pack<int, int4, byte, byte4>(source, destination, elementConverter);

    /// <summary>Packs each lane using an explicit element converter.</summary>
    public static void PackSpan(in ReadOnlySpan<uint4> source, Span<byte4> destination, Func<uint, byte> elementConverter)
        => VectorPack.Pack<uint, uint4, byte, byte4>(source, destination, elementConverter);

    /// <summary>Packs each lane using an explicit element converter.</summary>
    public static void PackSpan(in ReadOnlySpan<float4> source, Span<byte4> destination, Func<float, byte> elementConverter)
        => VectorPack.Pack<float, float4, byte, byte4>(source, destination, elementConverter);

    /// <summary>Packs each lane using an explicit element converter.</summary>
    public static void PackSpan(in ReadOnlySpan<double4> source, Span<byte4> destination, Func<double, byte> elementConverter)
        => VectorPack.Pack<double, double4, byte, byte4>(source, destination, elementConverter);

    #endregion

    #region Unpack Spans from Vector Types

    /// <summary>Unpacks each lane using the selected mode.</summary>
    public static void UnpackSpan(in ReadOnlySpan<sbyte4> source, Span<byte4> destination, Unpack.IntegerMixed mode = Ellatix.Numerics.Unpack.IntegerMixed.Cast)
        => UnpackSpan(source, destination, PackUtils.SByte.ToByte(mode));

    #endregion

    #region Pack Spans from Vector Types

    /// <summary>Packs each lane using the selected mode.</summary>
    public static void PackSpan(in ReadOnlySpan<short4> source, Span<byte4> destination, Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast)
        => PackSpan(source, destination, PackUtils.Short.ToByte(mode));

    /// <summary>Packs each lane using the selected mode.</summary>
    public static void PackSpan(in ReadOnlySpan<ushort4> source, Span<byte4> destination, Pack.Integer mode = Ellatix.Numerics.Pack.Integer.Cast)
        => PackSpan(source, destination, PackUtils.UShort.ToByte(mode));

    /// <summary>Packs each lane using the selected mode.</summary>
    public static void PackSpan(in ReadOnlySpan<int4> source, Span<byte4> destination, Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast)
        => PackSpan(source, destination, PackUtils.Int.ToByte(mode));

    /// <summary>Packs each lane using the selected mode.</summary>
    public static void PackSpan(in ReadOnlySpan<uint4> source, Span<byte4> destination, Pack.Integer mode = Ellatix.Numerics.Pack.Integer.Cast)
        => PackSpan(source, destination, PackUtils.UInt.ToByte(mode));

    /// <summary>Packs each lane using the selected mode.</summary>
    public static void PackSpan(in ReadOnlySpan<float4> source, Span<byte4> destination, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate)
        => PackSpan(source, destination, PackUtils.Float.ToByte(mode));

    /// <summary>Packs each lane using the selected mode.</summary>
    public static void PackSpan(in ReadOnlySpan<double4> source, Span<byte4> destination, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate)
        => PackSpan(source, destination, PackUtils.Double.ToByte(mode));

    #endregion

    #region Unsafe

    /// <summary>
    /// Reinterprets the four bytes as one uint without arithmetic, so the value depends on machine
    /// byte order: on little-endian hardware X is the lowest byte, and (0x11, 0x22, 0x33, 0x44)
    /// becomes 0x44332211. Hex(uint) puts X in the highest byte, so on such hardware passing this
    /// uint back to Hex reverses the lanes. Because the conversion is implicit, it also happens
    /// silently wherever a byte4 is passed as a uint.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static implicit operator uint(byte4 v) => Unsafe.BitCast<byte4, uint>(v);

    #endregion

    #region Swizzles

#pragma warning disable CA1720 // Identifier contains type name: these vector swizzles intentionally match lane letters.
    /// <summary>
    /// Two-lane swizzles: the getter copies the named lanes, in the named order, into a new byte2,
    /// and the setter writes value.X to the first named lane and value.Y to the second, leaving the
    /// others untouched. XmlIgnore stops XmlSerializer from writing these views as extra elements.
    /// </summary>
    [XmlIgnore] public byte2 XY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { X = value.X; Y = value.Y; } }
    [XmlIgnore] public byte2 XZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { X = value.X; Z = value.Y; } }
    /// <summary>
    /// A reversed pair swaps on both read and write: YX read from (1, 2, 3, 4) gives (2, 1), and
    /// assigning (7, 8) sets Y to 7 and X to 8.
    /// </summary>
    [XmlIgnore] public byte2 YX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Y = value.X; X = value.Y; } }
    [XmlIgnore] public byte2 YZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Y = value.X; Z = value.Y; } }
    [XmlIgnore] public byte2 ZX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Z = value.X; X = value.Y; } }
    [XmlIgnore] public byte2 ZY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Z = value.X; Y = value.Y; } }
    /// <summary>
    /// Pairs that start with W put that lane first; assigning (9, 0) to WY sets W to 9 and Y to 0.
    /// </summary>
    [XmlIgnore] public byte2 WY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { W = value.X; Y = value.Y; } }
    [XmlIgnore] public byte2 WZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { W = value.X; Z = value.Y; } }
    [XmlIgnore] public byte2 YW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, W); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Y = value.X; W = value.Y; } }
    [XmlIgnore] public byte2 ZW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, W); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Z = value.X; W = value.Y; } }
    [XmlIgnore] public byte2 XW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, W); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { X = value.X; W = value.Y; } }
    [XmlIgnore] public byte2 WX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { W = value.X; X = value.Y; } }

    /// <summary>
    /// Three-lane swizzles follow the same rule: the n-th named lane is read into, and written
    /// from, the n-th component of the byte3.
    /// </summary>
    [XmlIgnore] public byte3 XYZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Y, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { X = value.X; Y = value.Y; Z = value.Z; } }
    [XmlIgnore] public byte3 XZY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Z, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { X = value.X; Z = value.Y; Y = value.Z; } }
    [XmlIgnore] public byte3 YXZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, X, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Y = value.X; X = value.Y; Z = value.Z; } }
    /// <summary>
    /// A rotating order such as YZX reads (2, 3, 1) from (1, 2, 3, 4), and the setter undoes the
    /// rotation, so assigning back what was read leaves the vector unchanged.
    /// </summary>
    [XmlIgnore] public byte3 YZX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, Z, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Y = value.X; Z = value.Y; X = value.Z; } }
    [XmlIgnore] public byte3 ZXY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, X, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Z = value.X; X = value.Y; Y = value.Z; } }
    [XmlIgnore] public byte3 ZYX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, Y, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Z = value.X; Y = value.Y; X = value.Z; } }
    /// <summary>
    /// When set, each three-lane swizzle leaves the one lane it omits as it was.
    /// </summary>
    [XmlIgnore] public byte3 WYZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, Y, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { W = value.X; Y = value.Y; Z = value.Z; } }
    [XmlIgnore] public byte3 WZY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, Z, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { W = value.X; Z = value.Y; Y = value.Z; } }
    [XmlIgnore] public byte3 YWZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, W, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Y = value.X; W = value.Y; Z = value.Z; } }
    [XmlIgnore] public byte3 YZW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, Z, W); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Y = value.X; Z = value.Y; W = value.Z; } }
    [XmlIgnore] public byte3 ZWY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, W, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Z = value.X; W = value.Y; Y = value.Z; } }
    [XmlIgnore] public byte3 ZYW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, Y, W); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Z = value.X; Y = value.Y; W = value.Z; } }
    [XmlIgnore] public byte3 XWZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, W, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { X = value.X; W = value.Y; Z = value.Z; } }
    [XmlIgnore] public byte3 XZW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Z, W); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { X = value.X; Z = value.Y; W = value.Z; } }
    [XmlIgnore] public byte3 WXZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, X, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { W = value.X; X = value.Y; Z = value.Z; } }
    [XmlIgnore] public byte3 WZX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, Z, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { W = value.X; Z = value.Y; X = value.Z; } }
    [XmlIgnore] public byte3 ZXW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, X, W); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Z = value.X; X = value.Y; W = value.Z; } }
    [XmlIgnore] public byte3 ZWX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, W, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Z = value.X; W = value.Y; X = value.Z; } }
    [XmlIgnore] public byte3 XYW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Y, W); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { X = value.X; Y = value.Y; W = value.Z; } }
    [XmlIgnore] public byte3 XWY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, W, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { X = value.X; W = value.Y; Y = value.Z; } }
    [XmlIgnore] public byte3 YXW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, X, W); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Y = value.X; X = value.Y; W = value.Z; } }
    [XmlIgnore] public byte3 YWX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, W, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Y = value.X; W = value.Y; X = value.Z; } }
    [XmlIgnore] public byte3 WXY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, X, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { W = value.X; X = value.Y; Y = value.Z; } }
    [XmlIgnore] public byte3 WYX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, Y, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { W = value.X; Y = value.Y; X = value.Z; } }

    /// <summary>
    /// This is the identity swizzle: reading copies the whole struct, and setting replaces all four
    /// lanes at once.
    /// </summary>
    [XmlIgnore] public byte4 XYZW { readonly get => this; set => this = value; }
    /// <summary>
    /// Four-lane swizzles are permutations, so the setter writes every lane, and assigning a value
    /// read from the same swizzle restores the original vector.
    /// </summary>
    [XmlIgnore] public byte4 XYWZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Y, W, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { X = value.X; Y = value.Y; W = value.Z; Z = value.W; } }
    [XmlIgnore] public byte4 XZYW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Z, Y, W); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { X = value.X; Z = value.Y; Y = value.Z; W = value.W; } }
    [XmlIgnore] public byte4 XZWY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Z, W, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { X = value.X; Z = value.Y; W = value.Z; Y = value.W; } }
    [XmlIgnore] public byte4 XWZY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, W, Z, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { X = value.X; W = value.Y; Z = value.Z; Y = value.W; } }
    [XmlIgnore] public byte4 YXZW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, X, Z, W); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Y = value.X; X = value.Y; Z = value.Z; W = value.W; } }
    [XmlIgnore] public byte4 YXWZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, X, W, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Y = value.X; X = value.Y; W = value.Z; Z = value.W; } }
    [XmlIgnore] public byte4 YZXW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, Z, X, W); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Y = value.X; Z = value.Y; X = value.Z; W = value.W; } }
    /// <summary>
    /// YZWX rotates the lanes left by one, so (1, 2, 3, 4) reads as (2, 3, 4, 1).
    /// </summary>
    [XmlIgnore] public byte4 YZWX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, Z, W, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Y = value.X; Z = value.Y; W = value.Z; X = value.W; } }
    [XmlIgnore] public byte4 YWXZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, W, X, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Y = value.X; W = value.Y; X = value.Z; Z = value.W; } }
    [XmlIgnore] public byte4 YWZX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, W, Z, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Y = value.X; W = value.Y; Z = value.Z; X = value.W; } }
    [XmlIgnore] public byte4 ZXYW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, X, Y, W); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Z = value.X; X = value.Y; Y = value.Z; W = value.W; } }
    [XmlIgnore] public byte4 ZXWY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, X, W, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Z = value.X; X = value.Y; W = value.Z; Y = value.W; } }
    [XmlIgnore] public byte4 ZYXW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, Y, X, W); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Z = value.X; Y = value.Y; X = value.Z; W = value.W; } }
    [XmlIgnore] public byte4 ZYWX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, Y, W, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Z = value.X; Y = value.Y; W = value.Z; X = value.W; } }
    [XmlIgnore] public byte4 ZWXY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, W, X, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Z = value.X; W = value.Y; X = value.Z; Y = value.W; } }
    [XmlIgnore] public byte4 ZWYX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, W, Y, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Z = value.X; W = value.Y; Y = value.Z; X = value.W; } }
    /// <summary>
    /// WXYZ rotates the lanes right by one, so (1, 2, 3, 4) reads as (4, 1, 2, 3).
    /// </summary>
    [XmlIgnore] public byte4 WXYZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, X, Y, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { W = value.X; X = value.Y; Y = value.Z; Z = value.W; } }
    [XmlIgnore] public byte4 WXZY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, X, Z, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { W = value.X; X = value.Y; Z = value.Z; Y = value.W; } }
    [XmlIgnore] public byte4 WYXZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, Y, X, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { W = value.X; Y = value.Y; X = value.Z; Z = value.W; } }
    [XmlIgnore] public byte4 WYZX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, Y, Z, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { W = value.X; Y = value.Y; Z = value.Z; X = value.W; } }
    [XmlIgnore] public byte4 WZXY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, Z, X, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { W = value.X; Z = value.Y; X = value.Z; Y = value.W; } }
    /// <summary>
    /// WZYX reverses the lanes, so (1, 2, 3, 4) reads as (4, 3, 2, 1).
    /// </summary>
    [XmlIgnore] public byte4 WZYX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, Z, Y, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { W = value.X; Z = value.Y; Y = value.Z; X = value.W; } }

    /// <summary>
    /// The color names alias the vector lanes and share their storage: R is X, G is Y, B is Z and A
    /// is W.
    /// </summary>
    [XmlIgnore] public byte R { readonly get => X; set => X = value; }
    [XmlIgnore] public byte G { readonly get => Y; set => Y = value; }
    [XmlIgnore] public byte B { readonly get => Z; set => Z = value; }
    [XmlIgnore] public byte A { readonly get => W; set => W = value; }

    /// <summary>
    /// Color pair swizzles mirror the XYZW ones: the setter sends value.R to the first named
    /// channel and value.G to the second.
    /// </summary>
    [XmlIgnore] public byte2 RG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(R, G); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { R = value.R; G = value.G; } }
    [XmlIgnore] public byte2 RB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(R, B); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { R = value.R; B = value.G; } }
    [XmlIgnore] public byte2 GR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, R); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { G = value.R; R = value.G; } }
    [XmlIgnore] public byte2 GB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, B); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { G = value.R; B = value.G; } }
    [XmlIgnore] public byte2 BR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, R); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { B = value.R; R = value.G; } }
    [XmlIgnore] public byte2 BG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, G); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { B = value.R; G = value.G; } }
    /// <summary>
    /// Pairs that start with A read alpha first, so AG on (10, 20, 30, 40) gives (40, 20).
    /// </summary>
    [XmlIgnore] public byte2 AG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(A, G); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { A = value.R; G = value.G; } }
    [XmlIgnore] public byte2 AB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(A, B); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { A = value.R; B = value.G; } }
    [XmlIgnore] public byte2 GA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, A); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { G = value.R; A = value.G; } }
    [XmlIgnore] public byte2 BA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, A); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { B = value.R; A = value.G; } }
    [XmlIgnore] public byte2 RA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(R, A); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { R = value.R; A = value.G; } }
    [XmlIgnore] public byte2 AR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(A, R); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { A = value.R; R = value.G; } }

    /// <summary>
    /// In three-channel color swizzles, the setter assigns value.R, value.G and value.B to the
    /// named channels in order.
    /// </summary>
    [XmlIgnore] public byte3 RGB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(R, G, B); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { R = value.R; G = value.G; B = value.B; } }
    [XmlIgnore] public byte3 RBG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(R, B, G); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { R = value.R; B = value.G; G = value.B; } }
    [XmlIgnore] public byte3 GRB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, R, B); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { G = value.R; R = value.G; B = value.B; } }
    [XmlIgnore] public byte3 GBR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, B, R); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { G = value.R; B = value.G; R = value.B; } }
    [XmlIgnore] public byte3 BRG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, R, G); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { B = value.R; R = value.G; G = value.B; } }
    /// <summary>
    /// BGR reverses the color channels and leaves alpha alone, so (10, 20, 30, 40) reads as (30,
    /// 20, 10).
    /// </summary>
    [XmlIgnore] public byte3 BGR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, G, R); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { B = value.R; G = value.G; R = value.B; } }
    [XmlIgnore] public byte3 AGB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(A, G, B); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { A = value.R; G = value.G; B = value.B; } }
    [XmlIgnore] public byte3 ABG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(A, B, G); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { A = value.R; B = value.G; G = value.B; } }
    [XmlIgnore] public byte3 GAB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, A, B); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { G = value.R; A = value.G; B = value.B; } }
    [XmlIgnore] public byte3 GBA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, B, A); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { G = value.R; B = value.G; A = value.B; } }
    [XmlIgnore] public byte3 BAG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, A, G); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { B = value.R; A = value.G; G = value.B; } }
    [XmlIgnore] public byte3 BGA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, G, A); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { B = value.R; G = value.G; A = value.B; } }
    [XmlIgnore] public byte3 RAB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(R, A, B); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { R = value.R; A = value.G; B = value.B; } }
    [XmlIgnore] public byte3 RBA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(R, B, A); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { R = value.R; B = value.G; A = value.B; } }
    [XmlIgnore] public byte3 ARB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(A, R, B); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { A = value.R; R = value.G; B = value.B; } }
    [XmlIgnore] public byte3 ABR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(A, B, R); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { A = value.R; B = value.G; R = value.B; } }
    [XmlIgnore] public byte3 BRA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, R, A); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { B = value.R; R = value.G; A = value.B; } }
    [XmlIgnore] public byte3 BAR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, A, R); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { B = value.R; A = value.G; R = value.B; } }
    [XmlIgnore] public byte3 RGA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(R, G, A); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { R = value.R; G = value.G; A = value.B; } }
    [XmlIgnore] public byte3 RAG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(R, A, G); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { R = value.R; A = value.G; G = value.B; } }
    [XmlIgnore] public byte3 GRA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, R, A); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { G = value.R; R = value.G; A = value.B; } }
    [XmlIgnore] public byte3 GAR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, A, R); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { G = value.R; A = value.G; R = value.B; } }
    [XmlIgnore] public byte3 ARG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(A, R, G); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { A = value.R; R = value.G; G = value.B; } }
    [XmlIgnore] public byte3 AGR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(A, G, R); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { A = value.R; G = value.G; R = value.B; } }

    /// <summary>
    /// Behaves like XYZW: it reads and writes the whole struct.
    /// </summary>
    [XmlIgnore] public byte4 RGBA { readonly get => this; set => this = value; }
    /// <summary>
    /// The four-channel color getters build from X, Y, Z and W directly, which are the same lanes
    /// as R, G, B and A. RGAB swaps blue and alpha, so (10, 20, 30, 40) reads as (10, 20, 40, 30).
    /// </summary>
    [XmlIgnore] public byte4 RGAB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Y, W, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { R = value.R; G = value.G; A = value.B; B = value.A; } }
    [XmlIgnore] public byte4 RBGA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Z, Y, W); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { R = value.R; B = value.G; G = value.B; A = value.A; } }
    [XmlIgnore] public byte4 RBAG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Z, W, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { R = value.R; B = value.G; A = value.B; G = value.A; } }
    [XmlIgnore] public byte4 RAGB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, W, Y, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { R = value.R; A = value.G; G = value.B; B = value.A; } }
    [XmlIgnore] public byte4 RABG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, W, Z, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { R = value.R; A = value.G; B = value.B; G = value.A; } }
    [XmlIgnore] public byte4 GRBA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, X, Z, W); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { G = value.R; R = value.G; B = value.B; A = value.A; } }
    [XmlIgnore] public byte4 GRAB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, X, W, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { G = value.R; R = value.G; A = value.B; B = value.A; } }
    [XmlIgnore] public byte4 GBRA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, Z, X, W); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { G = value.R; B = value.G; R = value.B; A = value.A; } }
    [XmlIgnore] public byte4 GBAR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, Z, W, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { G = value.R; B = value.G; A = value.B; R = value.A; } }
    [XmlIgnore] public byte4 GARB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, W, X, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { G = value.R; A = value.G; R = value.B; B = value.A; } }
    [XmlIgnore] public byte4 GABR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, W, Z, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { G = value.R; A = value.G; B = value.B; R = value.A; } }
    [XmlIgnore] public byte4 BRGA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, X, Y, W); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { B = value.R; R = value.G; G = value.B; A = value.A; } }
    [XmlIgnore] public byte4 BRAG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, X, W, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { B = value.R; R = value.G; A = value.B; G = value.A; } }
    /// <summary>
    /// BGRA swaps R and B and keeps A last, so (10, 20, 30, 40) reads as (30, 20, 10, 40); the
    /// setter applies the same swap in reverse.
    /// </summary>
    [XmlIgnore] public byte4 BGRA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, Y, X, W); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { B = value.R; G = value.G; R = value.B; A = value.A; } }
    [XmlIgnore] public byte4 BGAR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, Y, W, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { B = value.R; G = value.G; A = value.B; R = value.A; } }
    [XmlIgnore] public byte4 BARG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, W, X, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { B = value.R; A = value.G; R = value.B; G = value.A; } }
    [XmlIgnore] public byte4 BAGR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, W, Y, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { B = value.R; A = value.G; G = value.B; R = value.A; } }
    /// <summary>
    /// ARGB moves alpha to the front, so (10, 20, 30, 40) reads as (40, 10, 20, 30). The setter
    /// sends value.R to A, value.G to R, value.B to G and value.A to B.
    /// </summary>
    [XmlIgnore] public byte4 ARGB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, X, Y, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { A = value.R; R = value.G; G = value.B; B = value.A; } }
    [XmlIgnore] public byte4 ARBG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, X, Z, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { A = value.R; R = value.G; B = value.B; G = value.A; } }
    [XmlIgnore] public byte4 AGRB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, Y, X, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { A = value.R; G = value.G; R = value.B; B = value.A; } }
    [XmlIgnore] public byte4 AGBR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, Y, Z, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { A = value.R; G = value.G; B = value.B; R = value.A; } }
    [XmlIgnore] public byte4 ABRG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, Z, X, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { A = value.R; B = value.G; R = value.B; G = value.A; } }
    /// <summary>
    /// ABGR fully reverses the channels, so (10, 20, 30, 40) reads as (40, 30, 20, 10).
    /// </summary>
    [XmlIgnore] public byte4 ABGR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, Z, Y, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { A = value.R; B = value.G; G = value.B; R = value.A; } }
#pragma warning restore CA1720
    #endregion
}
