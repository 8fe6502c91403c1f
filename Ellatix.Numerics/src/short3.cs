using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Ellatix.Numerics;

/// <summary>
/// Represents a 3-dimensional 16-bit integer vector.
/// </summary>
public partial struct short3 : IVector3<short3, short>
{
    #region Hot-Path Members

    /// <summary>
    /// Copies the components of this vector into the destination span.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly void CopyTo(Span<short> destination)
    {
        // WriteUnaligned does no bounds check of its own, so this length test is the only thing
        // stopping the write from running past the end of a span shorter than three. A longer span
        // is accepted and only its first three elements change.
        if (destination.Length < ComponentCount)
        {
            throw new ArgumentException("Length must be at least 3.", nameof(destination));
        }

        // WriteUnaligned stores the whole struct at once, so exactly three shorts, six bytes, land
        // at the start of the span. This relies on X, Y and Z sitting back to back with no gap,
        // the same layout the indexer and AsSpan rely on. Any element after the third is left as
        // it was.
        Unsafe.WriteUnaligned(
            ref Unsafe.As<short, byte>(ref MemoryMarshal.GetReference(destination)),
            this);
    }

    /// <summary>
    /// Tries to copy the components of this vector into the destination span.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool TryCopyTo(Span<short> destination)
    {
        // Unlike CopyTo, a span that is too short is reported by returning false, and the
        // destination is not touched at all.
        if (destination.Length < ComponentCount)
        {
            return false;
        }

        // Same raw six-byte store as CopyTo. It is reached only once the length has been confirmed
        // to be at least three.
        Unsafe.WriteUnaligned(
            ref Unsafe.As<short, byte>(ref MemoryMarshal.GetReference(destination)),
            this);

        // True means the first three elements of the destination now hold X, Y and Z in that
        // order.
        return true;
    }

    /// <see cref="object.GetHashCode"/>
    public override readonly int GetHashCode()
        => HashCode.Combine(X, Y, Z);

    /// <see cref="object.Equals(object)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool Equals(short3 other)
        => X.Equals(other.X)
        && Y.Equals(other.Y)
        && Z.Equals(other.Z);

    /// <see cref="object.Equals(object)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override readonly bool Equals([NotNullWhen(true)] object? obj)
        => obj is short3 other && Equals(other);

    /// <summary>
    /// Tests whether two <see cref="short3"/> instances are equal.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator ==(short3 a, short3 b)
        => a.X == b.X
        && a.Y == b.Y
        && a.Z == b.Z;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator !=(short3 a, short3 b) => !(a == b);

    /// <see cref="object.ToString()"/>
    public override readonly string ToString()
        => ToString(format: "G", formatProvider: CultureInfo.CurrentCulture);

    /// <see cref="IFormattable.ToString(string?, IFormatProvider?)"/>
    public readonly string ToString(string? format)
        => ToString(format, formatProvider: CultureInfo.CurrentCulture);

    /// <see cref="IFormattable.ToString(string?, IFormatProvider?)"/>
    public readonly string ToString(string? format, IFormatProvider? formatProvider)
    {
        // The group separator of the provider's culture is used between components. A null
        // provider falls back to the current culture through NumberFormatInfo.GetInstance. Under
        // en-US this is a comma, so (1, 2, 3) prints as "<1, 2, 3>". A culture whose group
        // separator is "." prints "<1. 2. 3>".
        var separator = NumberFormatInfo.GetInstance(formatProvider).NumberGroupSeparator;
        // Each component is formatted with the same format and provider, so a format such as "X4"
        // applies to all three. A space always follows each separator.
        return $"<{X.ToString(format, formatProvider)}{separator} {Y.ToString(format, formatProvider)}{separator} {Z.ToString(format, formatProvider)}>";
    }

    /// <see cref="ISpanFormattable.TryFormat"/>
    public readonly bool TryFormat(Span<char> destination, out int charsWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
        => StringHelpers.TryFormat<short3, short>(this, destination, out charsWritten, format, provider);

    /// <see cref="IUtf8SpanFormattable.TryFormat"/>
    public readonly bool TryFormat(Span<byte> destination, out int bytesWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
        => StringHelpers.TryFormat<short3, short>(this, destination, out bytesWritten, format, provider);

    /// <see cref="IParsable{TSelf}.Parse(string, IFormatProvider?)"/>
    public static short3 Parse(string s, IFormatProvider? provider)
    {
        // string.AsSpan turns null into an empty span rather than throwing. Without this check, a
        // null string would surface as a FormatException instead of ArgumentNullException. The
        // TryParse overloads that take a string skip this check and pass null on as an empty span.
        ArgumentNullException.ThrowIfNull(s);
        return Parse(s.AsSpan(), NumberStyles.Integer, provider);
    }

    /// <see cref="ISpanParsable{TSelf}.Parse(ReadOnlySpan{char}, IFormatProvider?)"/>
    public static short3 Parse(ReadOnlySpan<char> s, IFormatProvider? provider = null)
        => Parse(s, NumberStyles.Integer, provider);

    /// <see cref="INumberBase{TSelf}.Parse(string, NumberStyles, IFormatProvider?)"/>
    public static short3 Parse(string s, NumberStyles style, IFormatProvider? provider)
    {
        // Same null guard as the overload without a style, for the same reason.
        ArgumentNullException.ThrowIfNull(s);
        return Parse(s.AsSpan(), style, provider);
    }

    /// <see cref="INumberBase{TSelf}.Parse(ReadOnlySpan{char}, NumberStyles, IFormatProvider?)"/>
    public static short3 Parse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider)
    {
        // All Parse overloads funnel into TryParse, so Parse and TryParse accept exactly the same
        // inputs. Parse only adds the exception.
        if (!TryParse(s, style, provider, out short3 result))
        {
            // The rejected text is copied into the message as given, including any surrounding
            // whitespace.
            throw new FormatException($"'{s}' is not in a valid {nameof(short3)} format.");
        }

        // Reached only when TryParse succeeded, so the result is fully populated.
        return result;
    }

    /// <see cref="IParsable{TSelf}.TryParse(string?, IFormatProvider?, out TSelf)"/>
    public static bool TryParse([NotNullWhen(true)] string? s, IFormatProvider? provider, out short3 result)
        => TryParse(s.AsSpan(), NumberStyles.Integer, provider, out result);

    /// <see cref="ISpanParsable{TSelf}.TryParse(ReadOnlySpan{char}, IFormatProvider?, out TSelf)"/>
    public static bool TryParse(ReadOnlySpan<char> s, IFormatProvider? provider, out short3 result)
        => TryParse(s, NumberStyles.Integer, provider, out result);

    /// <see cref="INumberBase{TSelf}.TryParse(string?, NumberStyles, IFormatProvider?, out TSelf)"/>
    public static bool TryParse([NotNullWhen(true)] string? s, NumberStyles style, IFormatProvider? provider, out short3 result)
        => TryParse(s.AsSpan(), style, provider, out result);

    /// <see cref="INumberBase{TSelf}.TryParse(ReadOnlySpan{char}, NumberStyles, IFormatProvider?, out TSelf)"/>
    public static bool TryParse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider, out short3 result)
        => StringHelpers.TryParse<short3, short>(s, style, provider, out result);

    /// <see cref="IVectorBase{TVector}.ComponentSize"/>
    public static int ComponentSize
        => 2;

    /// <see cref="IVectorBase{TVector}.ComponentCount"/>
    public static int ComponentCount
        => 3;

    /// <summary>
    /// Explicit interface members let generic code reach the components through IVector3 by
    /// forwarding to the struct's own X, Y and Z. The getters are readonly, so they can be read
    /// through a readonly reference without the compiler making a defensive copy.
    /// </summary>
    short IVector3<short3, short>.X
    {
        readonly get => X;
        set => X = value;
    }

    short IVector3<short3, short>.Y
    {
        readonly get => Y;
        set => Y = value;
    }

    short IVector3<short3, short>.Z
    {
        readonly get => Z;
        set => Z = value;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="short3"/> structure.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public short3(short x, short y, short z)
    {
        // All three fields are assigned here, and every other constructor chains to this one.
        X = x;
        Y = y;
        Z = z;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="short3"/> structure.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public short3(short xyz)
        : this(xyz, xyz, xyz)
    { }

    /// <summary>
    /// Initializes a new instance of the <see cref="short3"/> structure.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public short3(short2 xy, short z)
        : this(xy.X, xy.Y, z)
    { }

    /// <summary>
    /// Initializes a new instance of the <see cref="short3"/> structure.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public short3(ReadOnlySpan<short> span)
    {
        // The check must come before the read, because ReadUnaligned would otherwise read past the
        // end of a span shorter than three. The literal 3 has the same value as ComponentCount.
        if (span.Length < 3)
        {
            // This throws ArgumentOutOfRangeException where CopyTo throws ArgumentException for
            // the same short span. The first derives from the second, so a catch of
            // ArgumentException handles both.
            throw new ArgumentOutOfRangeException(nameof(span), "Length must be at least 3.");
        }

        // Reads the first three shorts of the span as one short3. Any extra elements are ignored.
        // Reading unaligned means the start of the span needs no alignment beyond that of a short.
        this = Unsafe.ReadUnaligned<short3>(in Unsafe.As<short, byte>(ref MemoryMarshal.GetReference(span)));
    }

    /// <see cref="IComponentTuple{TSelf, TComponent}.Create(ReadOnlySpan{TComponent})"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static short3 IComponentTuple<short3, short>.Create(ReadOnlySpan<short> span)
        => new short3(span);

    /// <see cref="IVectorConstants{TVector}.UnitX"/>
    public static short3 UnitX => new short3(1, 0, 0);

    /// <see cref="IVectorConstants{TVector}.UnitY"/>
    public static short3 UnitY => new short3(0, 1, 0);

    /// <see cref="IVectorConstants{TVector}.UnitZ"/>
    public static short3 UnitZ => new short3(0, 0, 1);

    /// <see cref="IVector{TSelf, TComponent}.this"/>
    public unsafe short this[int index]
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get
        {
            // Casting to uint folds the negative case into the single upper-bound test. For
            // example, -1 becomes 4294967295, which is not below 3 and so is rejected along with 3
            // and above.
            if ((uint)index >= ComponentCount)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            // AsRef drops the readonly-ness of X only so that Unsafe.Add can step from it; nothing
            // is written through it. Index 1 reaches Y and index 2 reaches Z only because the
            // three fields are stored consecutively.
            return Unsafe.Add(ref Unsafe.AsRef(in X), index);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set
        {
            // Same single unsigned range test as the getter. Without it, the write below would
            // land in memory outside this struct.
            if ((uint)index >= ComponentCount)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            // Writes through a ref offset from X. This is the only path by which an index picks
            // the field that gets stored.
            Unsafe.Add(ref X, index) = value;
        }
    }

    /// <summary>
    /// Deconstructs the vector into its individual components.
    /// </summary>
    public readonly void Deconstruct(out short x, out short y, out short z)
    {
        x = X;
        y = Y;
        z = Z;
    }

    /// <see cref="IVectorBase{TVector}.AsSpan"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public Span<short> AsSpan()
        => MemoryMarshal.CreateSpan(ref Unsafe.As<short3, short>(ref this), 3);

    /// <see cref="IVectorBase{TVector}.AsReadOnlySpan"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly ReadOnlySpan<short> AsReadOnlySpan()
        => MemoryMarshal.CreateReadOnlySpan(in Unsafe.As<short3, short>(ref Unsafe.AsRef(in this)), 3);

    /// <see cref="ITotalOrderVector{TSelf}.Length"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly float Length()
        => (float)double.Sqrt((double)X * X + (double)Y * Y + (double)Z * Z);

    /// <see cref="ITotalOrderVector{TSelf}.LengthSquared"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly int LengthSquared()
        => Dot(this, this);

    /// <see cref="ITotalOrderVector{TSelf}.Distance"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float Distance(short3 a, short3 b)
        => (float)double.Sqrt(((double)a.X - b.X) * ((double)a.X - b.X) + ((double)a.Y - b.Y) * ((double)a.Y - b.Y) + ((double)a.Z - b.Z) * ((double)a.Z - b.Z));

    /// <see cref="ITotalOrderVector{TSelf}.DistanceSquared"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static long DistanceSquared(short3 a, short3 b)
        => ((long)a.X - b.X) * ((long)a.X - b.X) + ((long)a.Y - b.Y) * ((long)a.Y - b.Y) + ((long)a.Z - b.Z) * ((long)a.Z - b.Z);

    /// <see cref="IVector{TSelf, TComponent}.Dot"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int Dot(short3 a, short3 b)
        => a.X * b.X + a.Y * b.Y + a.Z * b.Z;

    /// <see cref="IVector3{TSelf, TComponent}.Cross"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short3 Cross(short3 a, short3 b)
        => new short3(
            (short)(a.Y * b.Z - a.Z * b.Y),
            (short)(a.Z * b.X - a.X * b.Z),
            (short)(a.X * b.Y - a.Y * b.X));

    #endregion

    #region Generic Math Members

    /// <see cref="IBinaryNumber{TSelf}.IsPow2(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool IBinaryNumber<short3>.IsPow2(short3 value)
        => short.IsPow2(value.X) && short.IsPow2(value.Y) && short.IsPow2(value.Z);

    /// <see cref="IBinaryNumber{TSelf}.Log2(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short3 Log2(short3 value)
        => new short3(short.Log2(value.X), short.Log2(value.Y), short.Log2(value.Z));

    /// <see cref="IBitwiseOperators{TSelf, TOther, TResult}.op_BitwiseAnd(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short3 operator &(short3 a, short3 b)
        => new short3(
            (short)(a.X & b.X),
            (short)(a.Y & b.Y),
            (short)(a.Z & b.Z));

    /// <see cref="IBitwiseOperators{TSelf, TOther, TResult}.op_BitwiseOr(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short3 operator |(short3 a, short3 b)
        => new short3(
            (short)(a.X | b.X),
            (short)(a.Y | b.Y),
            (short)(a.Z | b.Z));

    /// <see cref="IBitwiseOperators{TSelf, TOther, TResult}.op_ExclusiveOr(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short3 operator ^(short3 a, short3 b)
        => new short3(
            (short)(a.X ^ b.X),
            (short)(a.Y ^ b.Y),
            (short)(a.Z ^ b.Z));

    /// <see cref="IBitwiseOperators{TSelf, TOther, TResult}.op_OnesComplement(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short3 operator ~(short3 value)
        => new short3(
            (short)~value.X,
            (short)~value.Y,
            (short)~value.Z);

    /// <summary>
    /// Tests each component for being a power of two.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsPow2(short3 value)
        => new bool3(short.IsPow2(value.X), short.IsPow2(value.Y), short.IsPow2(value.Z));

    /// <see cref="IBinaryInteger{TSelf}.PopCount(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short3 PopCount(short3 value)
        => new short3(short.PopCount(value.X), short.PopCount(value.Y), short.PopCount(value.Z));

    /// <see cref="IBinaryInteger{TSelf}.LeadingZeroCount(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short3 LeadingZeroCount(short3 value)
        => new short3(short.LeadingZeroCount(value.X), short.LeadingZeroCount(value.Y), short.LeadingZeroCount(value.Z));

    /// <see cref="IBinaryInteger{TSelf}.TrailingZeroCount(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short3 TrailingZeroCount(short3 value)
        => new short3(short.TrailingZeroCount(value.X), short.TrailingZeroCount(value.Y), short.TrailingZeroCount(value.Z));

    /// <see cref="IBinaryInteger{TSelf}.RotateLeft(TSelf, int)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short3 RotateLeft(short3 value, int rotateAmount)
        => new short3(
            short.RotateLeft(value.X, rotateAmount),
            short.RotateLeft(value.Y, rotateAmount),
            short.RotateLeft(value.Z, rotateAmount));

    /// <see cref="IBinaryInteger{TSelf}.RotateRight(TSelf, int)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short3 RotateRight(short3 value, int rotateAmount)
        => new short3(
            short.RotateRight(value.X, rotateAmount),
            short.RotateRight(value.Y, rotateAmount),
            short.RotateRight(value.Z, rotateAmount));

    /// <see cref="INumberBase{TSelf}.Zero"/>
    public static short3 Zero { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new short3(0); }

    /// <see cref="INumberBase{TSelf}.One"/>
    public static short3 One { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new short3(1); }

    /// <see cref="IAdditiveIdentity{TSelf, TResult}.AdditiveIdentity"/>
    static short3 IAdditiveIdentity<short3, short3>.AdditiveIdentity => Zero;

    /// <see cref="IMultiplicativeIdentity{TSelf, TResult}.MultiplicativeIdentity"/>
    static short3 IMultiplicativeIdentity<short3, short3>.MultiplicativeIdentity => One;

    /// <see cref="INumberBase{TSelf}.Radix"/>
    static int INumberBase<short3>.Radix => 2;

    /// <see cref="INumberBase{TSelf}.Abs(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short3 Abs(short3 value)
        => new short3(WrappingAbs(value.X), WrappingAbs(value.Y), WrappingAbs(value.Z));

    /// <summary>
    /// Negation happens in int and is then cast back. For short.MinValue, -(-32768) is 32768, which
    /// does not fit in a short, so the cast wraps it back to -32768. Abs therefore leaves
    /// short.MinValue negative instead of throwing, and unchecked keeps it that way even in a
    /// checked build. Every other value gives the usual magnitude, for example -5 gives 5.
    /// </summary>
    private static short WrappingAbs(short value)
        => unchecked(value < 0 ? (short)-value : value);

    /// <see cref="INumberBase{TSelf}.IsCanonical(TSelf)"/>
    static bool INumberBase<short3>.IsCanonical(short3 value)
        => true;

    /// <see cref="INumberBase{TSelf}.IsComplexNumber(TSelf)"/>
    static bool INumberBase<short3>.IsComplexNumber(short3 value)
        => false;

    /// <see cref="INumberBase{TSelf}.IsImaginaryNumber(TSelf)"/>
    static bool INumberBase<short3>.IsImaginaryNumber(short3 value)
        => false;

    /// <see cref="INumberBase{TSelf}.IsEvenInteger(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<short3>.IsEvenInteger(short3 value)
        => (value.X & 1) == 0 && (value.Y & 1) == 0 && (value.Z & 1) == 0;

    /// <see cref="INumberBase{TSelf}.IsOddInteger(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<short3>.IsOddInteger(short3 value)
        => (value.X & 1) == 1 && (value.Y & 1) == 1 && (value.Z & 1) == 1;

    /// <see cref="INumberBase{TSelf}.IsNegative(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<short3>.IsNegative(short3 value)
        => value.X < 0 && value.Y < 0 && value.Z < 0;

    /// <see cref="INumberBase{TSelf}.IsPositive(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<short3>.IsPositive(short3 value)
        => value.X >= 0 && value.Y >= 0 && value.Z >= 0;

    /// <see cref="INumberBase{TSelf}.IsFinite(TSelf)"/>
    static bool INumberBase<short3>.IsFinite(short3 value)
        => true;

    /// <see cref="INumberBase{TSelf}.IsInfinity(TSelf)"/>
    static bool INumberBase<short3>.IsInfinity(short3 value)
        => false;

    /// <see cref="INumberBase{TSelf}.IsNegativeInfinity(TSelf)"/>
    static bool INumberBase<short3>.IsNegativeInfinity(short3 value)
        => false;

    /// <see cref="INumberBase{TSelf}.IsPositiveInfinity(TSelf)"/>
    static bool INumberBase<short3>.IsPositiveInfinity(short3 value)
        => false;

    /// <see cref="INumberBase{TSelf}.IsInteger(TSelf)"/>
    static bool INumberBase<short3>.IsInteger(short3 value)
        => true;

    /// <see cref="INumberBase{TSelf}.IsRealNumber(TSelf)"/>
    static bool INumberBase<short3>.IsRealNumber(short3 value)
        => true;

    /// <see cref="INumberBase{TSelf}.IsNaN(TSelf)"/>
    static bool INumberBase<short3>.IsNaN(short3 value)
        => false;

    /// <see cref="INumberBase{TSelf}.IsNormal(TSelf)"/>
    static bool INumberBase<short3>.IsNormal(short3 value)
        => value.X != 0 && value.Y != 0 && value.Z != 0;

    /// <see cref="INumberBase{TSelf}.IsSubnormal(TSelf)"/>
    static bool INumberBase<short3>.IsSubnormal(short3 value)
        => false;

    /// <see cref="INumberBase{TSelf}.MaxMagnitude(TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short3 MaxMagnitude(short3 a, short3 b)
        => new short3(short.MaxMagnitude(a.X, b.X), short.MaxMagnitude(a.Y, b.Y), short.MaxMagnitude(a.Z, b.Z));

    /// <see cref="INumberBase{TSelf}.MaxMagnitudeNumber(TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short3 MaxMagnitudeNumber(short3 a, short3 b)
        => new short3(short.MaxMagnitude(a.X, b.X), short.MaxMagnitude(a.Y, b.Y), short.MaxMagnitude(a.Z, b.Z));

    /// <see cref="INumberBase{TSelf}.MinMagnitude(TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short3 MinMagnitude(short3 a, short3 b)
        => new short3(short.MinMagnitude(a.X, b.X), short.MinMagnitude(a.Y, b.Y), short.MinMagnitude(a.Z, b.Z));

    /// <see cref="INumberBase{TSelf}.MinMagnitudeNumber(TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short3 MinMagnitudeNumber(short3 a, short3 b)
        => new short3(short.MinMagnitude(a.X, b.X), short.MinMagnitude(a.Y, b.Y), short.MinMagnitude(a.Z, b.Z));

    /// <see cref="INumberBase{TSelf}.Negate(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short3 Negate(short3 value)
        => -value;

    /// <see cref="IAdditionOperators{TSelf, TOther, TResult}.op_Addition(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short3 operator +(short3 a, short3 b)
        => new short3(
            (short)(a.X + b.X),
            (short)(a.Y + b.Y),
            (short)(a.Z + b.Z));

    /// <see cref="ISubtractionOperators{TSelf, TOther, TResult}.op_Subtraction(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short3 operator -(short3 a, short3 b)
        => new short3(
            (short)(a.X - b.X),
            (short)(a.Y - b.Y),
            (short)(a.Z - b.Z));

    /// <see cref="IMultiplyOperators{TSelf, TOther, TResult}.op_Multiply(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short3 operator *(short3 a, short3 b)
        => new short3(
            (short)(a.X * b.X),
            (short)(a.Y * b.Y),
            (short)(a.Z * b.Z));

    /// <see cref="IDivisionOperators{TSelf, TOther, TResult}.op_Division(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short3 operator /(short3 a, short3 b)
        => new short3(
            (short)(a.X / b.X),
            (short)(a.Y / b.Y),
            (short)(a.Z / b.Z));

    /// <see cref="IUnaryNegationOperators{TSelf, TResult}.op_UnaryNegation(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short3 operator -(short3 a)
        => new short3((short)-a.X, (short)-a.Y, (short)-a.Z);

    /// <see cref="IUnaryPlusOperators{TSelf, TResult}.op_UnaryPlus(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short3 operator +(short3 a)
        => a;

    /// <see cref="INumberBase{TSelf}.TryConvertFromChecked{TOther}(TOther, out TSelf)"/>
    static bool INumberBase<short3>.TryConvertFromChecked<TOther>(TOther value, out short3 result)
        => NumberConversion.TryConvertFrom<short3, short, TOther, NumberConversion.Checked>(value, out result);

    /// <see cref="INumberBase{TSelf}.TryConvertToChecked{TOther}(TSelf, out TOther)"/>
    static bool INumberBase<short3>.TryConvertToChecked<TOther>(short3 value, [MaybeNullWhen(false)] out TOther result)
    {
        // short3 never converts itself into another type through generic math. Returning false
        // with a default result reports that this side does not handle the conversion, whatever
        // TOther is.
        result = default;
        return false;
    }

    /// <see cref="INumberBase{TSelf}.TryConvertFromSaturating{TOther}(TOther, out TSelf)"/>
    static bool INumberBase<short3>.TryConvertFromSaturating<TOther>(TOther value, out short3 result)
        => NumberConversion.TryConvertFrom<short3, short, TOther, NumberConversion.Saturating>(value, out result);

    /// <see cref="INumberBase{TSelf}.TryConvertToSaturating{TOther}(TSelf, out TOther)"/>
    static bool INumberBase<short3>.TryConvertToSaturating<TOther>(short3 value, [MaybeNullWhen(false)] out TOther result)
    {
        // Declines every saturating conversion to another type, just as the checked variant does.
        result = default;
        return false;
    }

    /// <see cref="INumberBase{TSelf}.TryConvertFromTruncating{TOther}(TOther, out TSelf)"/>
    static bool INumberBase<short3>.TryConvertFromTruncating<TOther>(TOther value, out short3 result)
        => NumberConversion.TryConvertFrom<short3, short, TOther, NumberConversion.Truncating>(value, out result);

    /// <see cref="INumberBase{TSelf}.TryConvertToTruncating{TOther}(TSelf, out TOther)"/>
    static bool INumberBase<short3>.TryConvertToTruncating<TOther>(short3 value, [MaybeNullWhen(false)] out TOther result)
    {
        // Declines every truncating conversion to another type, just as the checked variant does.
        result = default;
        return false;
    }

    /// <summary>
    /// Multiplies each component of a vector by a scalar.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short3 Multiply(short a, short3 b)
        => a * b;

    /// <see cref="IMultiplyOperators{TSelf, TOther, TResult}.op_Multiply(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short3 operator *(short3 a, short b)
        => new short3(
            (short)(a.X * b),
            (short)(a.Y * b),
            (short)(a.Z * b));

    /// <see cref="IDivisionOperators{TSelf, TOther, TResult}.op_Division(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short3 operator /(short3 a, short b)
        => new short3(
            (short)(a.X / b),
            (short)(a.Y / b),
            (short)(a.Z / b));

    /// <see cref="IMultiplyOperators{TSelf, TOther, TResult}.op_Multiply(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short3 operator *(short a, short3 b)
        => new short3(
            (short)(a * b.X),
            (short)(a * b.Y),
            (short)(a * b.Z));

    /// <see cref="INumber{TSelf}.Clamp"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short3 Clamp(short3 value, short3 min, short3 max)
        => Min(Max(value, min), max);

    /// <see cref="INumber{TSelf}.Max"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short3 Max(short3 a, short3 b)
        => new short3(short.Max(a.X, b.X), short.Max(a.Y, b.Y), short.Max(a.Z, b.Z));

    /// <see cref="INumber{TSelf}.Min"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short3 Min(short3 a, short3 b)
        => new short3(short.Min(a.X, b.X), short.Min(a.Y, b.Y), short.Min(a.Z, b.Z));

    /// <see cref="INumber{TSelf}.MaxNumber(TSelf, TSelf)"/>
    static short3 INumber<short3>.MaxNumber(short3 a, short3 b)
        => Max(a, b);

    /// <see cref="INumber{TSelf}.MinNumber(TSelf, TSelf)"/>
    static short3 INumber<short3>.MinNumber(short3 a, short3 b)
        => Min(a, b);

    /// <see cref="INumber{TSelf}.CopySign(TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short3 CopySign(short3 value, short3 sign)
        => new short3(
            short.CopySign(value.X, sign.X),
            short.CopySign(value.Y, sign.Y),
            short.CopySign(value.Z, sign.Z));

    /// <see cref="INumber{TSelf}.ClampNative(TSelf, TSelf, TSelf)"/>
    static short3 INumber<short3>.ClampNative(short3 value, short3 min, short3 max)
        => Clamp(value, min, max);

    /// <see cref="INumber{TSelf}.MaxNative(TSelf, TSelf)"/>
    static short3 INumber<short3>.MaxNative(short3 a, short3 b)
        => Max(a, b);

    /// <see cref="INumber{TSelf}.MinNative(TSelf, TSelf)"/>
    static short3 INumber<short3>.MinNative(short3 a, short3 b)
        => Min(a, b);

    /// <see cref="INumber{TSelf}.Sign(TSelf)"/>
    static int INumber<short3>.Sign(short3 value)
        => throw new NotSupportedException("short3 has no scalar sign.");

    /// <see cref="IModulusOperators{TSelf, TOther, TResult}.op_Modulus(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static short3 operator %(short3 a, short3 b)
        => new short3(
            (short)(a.X % b.X),
            (short)(a.Y % b.Y),
            (short)(a.Z % b.Z));

    /// <see cref="IComparable.CompareTo(object?)"/>
    int IComparable.CompareTo(object? obj)
        => throw new NotSupportedException("short3 has no total order.");

    /// <see cref="IComparable{T}.CompareTo(T)"/>
    int IComparable<short3>.CompareTo(short3 other)
        => throw new NotSupportedException("short3 has no total order.");

    /// <see cref="IComparisonOperators{TSelf, TOther, TResult}.op_LessThan(TSelf, TOther)"/>
    static bool IComparisonOperators<short3, short3, bool>.operator <(short3 a, short3 b)
        => throw new NotSupportedException("short3 has no total order.");

    /// <see cref="IComparisonOperators{TSelf, TOther, TResult}.op_LessThanOrEqual(TSelf, TOther)"/>
    static bool IComparisonOperators<short3, short3, bool>.operator <=(short3 a, short3 b)
        => throw new NotSupportedException("short3 has no total order.");

    /// <see cref="IComparisonOperators{TSelf, TOther, TResult}.op_GreaterThan(TSelf, TOther)"/>
    static bool IComparisonOperators<short3, short3, bool>.operator >(short3 a, short3 b)
        => throw new NotSupportedException("short3 has no total order.");

    /// <see cref="IComparisonOperators{TSelf, TOther, TResult}.op_GreaterThanOrEqual(TSelf, TOther)"/>
    static bool IComparisonOperators<short3, short3, bool>.operator >=(short3 a, short3 b)
        => throw new NotSupportedException("short3 has no total order.");

    #endregion

    #region Concrete Class Members

    /// <summary>
    /// Compares two vectors component-wise for less-than.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 operator <(short3 a, short3 b)
        => new bool3(a.X < b.X, a.Y < b.Y, a.Z < b.Z);

    /// <summary>
    /// Compares two vectors component-wise for less-than-or-equal.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 operator <=(short3 a, short3 b)
        => new bool3(a.X <= b.X, a.Y <= b.Y, a.Z <= b.Z);

    /// <summary>
    /// Compares two vectors component-wise for greater-than.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 operator >(short3 a, short3 b)
        => new bool3(a.X > b.X, a.Y > b.Y, a.Z > b.Z);

    /// <summary>
    /// Compares two vectors component-wise for greater-than-or-equal.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 operator >=(short3 a, short3 b)
        => new bool3(a.X >= b.X, a.Y >= b.Y, a.Z >= b.Z);

    /// <summary>
    /// Tests each component for zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsZero(short3 value)
        => new bool3(value.X == 0, value.Y == 0, value.Z == 0);

    /// <summary>
    /// Through INumberBase a vector is zero only when every component is.
    /// </summary>
    static bool INumberBase<short3>.IsZero(short3 value) => IsZero(value).All;

    /// <summary>
    /// Adds one to every component.
    /// </summary>
    public static short3 operator ++(short3 value) => value + One;

    /// <summary>
    /// Subtracts one from every component.
    /// </summary>
    public static short3 operator --(short3 value) => value - One;

    /// <summary>
    /// Tests each component for being even.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsEvenInteger(short3 value)
        => new bool3(short.IsEvenInteger(value.X), short.IsEvenInteger(value.Y), short.IsEvenInteger(value.Z));

    /// <summary>
    /// Tests each component for being odd.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsOddInteger(short3 value)
        => new bool3(short.IsOddInteger(value.X), short.IsOddInteger(value.Y), short.IsOddInteger(value.Z));

    /// <summary>
    /// Tests each component for being negative.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsNegative(short3 value)
        => new bool3(short.IsNegative(value.X), short.IsNegative(value.Y), short.IsNegative(value.Z));

    /// <summary>
    /// Tests each component for being positive.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsPositive(short3 value)
        => new bool3(short.IsPositive(value.X), short.IsPositive(value.Y), short.IsPositive(value.Z));

    /// <summary>
    /// A vector with all components set to -1.
    /// </summary>
    public static short3 NegativeOne => new short3(-1);

    /// <summary>
    /// Unpacks a <see cref="short3"/> from a <see cref="sbyte3"/> using a custom scalar conversion.
    /// </summary>
    public static short3 Unpack(in sbyte3 vector, Func<sbyte, short> elementConverter)
    {
        // The same VectorPack.Pack routine serves both the Unpack and the Pack overloads. The name
        // Unpack is used where the source components, sbyte here, are narrower than short. Each
        // component goes through elementConverter, whose result is stored as given.
        VectorPack.Pack(vector, out short3 result, elementConverter);
        return result;
    }

    /// <summary>
    /// Unpacks a <see cref="short3"/> from a <see cref="byte3"/> using a custom scalar conversion.
    /// </summary>
    public static short3 Unpack(in byte3 vector, Func<byte, short> elementConverter)
    {
        // Byte components are narrower than short, hence Unpack. As with every overload here, the
        // caller-supplied converter decides the value of each component.
        VectorPack.Pack(vector, out short3 result, elementConverter);
        return result;
    }

    /// <summary>
    /// Packs a <see cref="short3"/> from a <see cref="ushort3"/> using a custom scalar conversion.
    /// </summary>
    public static short3 Pack(in ushort3 vector, Func<ushort, short> elementConverter)
    {
        // Ushort has the same width as short but a different sign range. How values above
        // short.MaxValue map is decided by elementConverter alone.
        VectorPack.Pack(vector, out short3 result, elementConverter);
        return result;
    }

    /// <summary>
    /// Packs a <see cref="short3"/> from a <see cref="int3"/> using a custom scalar conversion.
    /// </summary>
    public static short3 Pack(in int3 vector, Func<int, short> elementConverter)
    {
        // Int components are wider than short. Whether out-of-range values wrap, clamp or fail is
        // up to elementConverter.
        VectorPack.Pack(vector, out short3 result, elementConverter);
        return result;
    }

    /// <summary>
    /// Packs a <see cref="short3"/> from a <see cref="uint3"/> using a custom scalar conversion.
    /// </summary>
    public static short3 Pack(in uint3 vector, Func<uint, short> elementConverter)
    {
        // Uint components are wider and unsigned. elementConverter decides how values that do not
        // fit into a short are handled.
        VectorPack.Pack(vector, out short3 result, elementConverter);
        return result;
    }

    /// <summary>
    /// Packs a <see cref="short3"/> from a <see cref="float3"/> using a custom scalar conversion.
    /// </summary>
    public static short3 Pack(in float3 vector, Func<float, short> elementConverter)
    {
        // Float components pass through elementConverter, so rounding and out-of-range handling
        // come only from it.
        VectorPack.Pack(vector, out short3 result, elementConverter);
        return result;
    }

    /// <summary>
    /// Packs a <see cref="short3"/> from a <see cref="double3"/> using a custom scalar conversion.
    /// </summary>
    public static short3 Pack(in double3 vector, Func<double, short> elementConverter)
    {
        // Double components pass through elementConverter, so rounding and out-of-range handling
        // come only from it.
        VectorPack.Pack(vector, out short3 result, elementConverter);
        return result;
    }

    /// <summary>
    /// Unpacks a <see cref="short3"/> from a <see cref="sbyte3"/> using the specified integer conversion mode.
    /// </summary>
    public static short3 Unpack(in sbyte3 vector, Unpack.Integer mode = Ellatix.Numerics.Unpack.Integer.Cast)
        => Unpack(vector, PackUtils.SByte.ToShort(mode));

    /// <summary>
    /// Unpacks a <see cref="short3"/> from a <see cref="byte3"/> using the specified integer conversion mode.
    /// </summary>
    public static short3 Unpack(in byte3 vector, Unpack.IntegerMixed mode = Ellatix.Numerics.Unpack.IntegerMixed.Cast)
        => Unpack(vector, PackUtils.Byte.ToShort(mode));

    /// <summary>
    /// Packs a <see cref="short3"/> from a <see cref="ushort3"/> using the specified integer conversion mode.
    /// </summary>
    public static short3 Pack(in ushort3 vector, Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast)
        => Pack(vector, PackUtils.UShort.ToShort(mode));

    /// <summary>
    /// Packs a <see cref="short3"/> from a <see cref="int3"/> using the specified integer conversion mode.
    /// </summary>
    public static short3 Pack(in int3 vector, Pack.Integer mode = Ellatix.Numerics.Pack.Integer.Cast)
        => Pack(vector, PackUtils.Int.ToShort(mode));

    /// <summary>
    /// Packs a <see cref="short3"/> from a <see cref="uint3"/> using the specified integer conversion mode.
    /// </summary>
    public static short3 Pack(in uint3 vector, Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast)
        => Pack(vector, PackUtils.UInt.ToShort(mode));

    /// <summary>
    /// Packs a <see cref="short3"/> from a <see cref="float3"/> using the specified floating-point conversion mode.
    /// </summary>
    public static short3 Pack(in float3 vector, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate)
        => Pack(vector, PackUtils.Float.ToShort(mode));

    /// <summary>
    /// Packs a <see cref="short3"/> from a <see cref="double3"/> using the specified floating-point conversion mode.
    /// </summary>
    public static short3 Pack(in double3 vector, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate)
        => Pack(vector, PackUtils.Double.ToShort(mode));

    /// <summary>
    /// Unpacks a span of <see cref="sbyte3"/> values into a span of <see cref="short3"/> values using a custom scalar conversion.
    /// </summary>
    public static void UnpackSpan(in ReadOnlySpan<sbyte3> source, Span<short3> destination, Func<sbyte, short> elementConverter)
        => VectorPack.Pack(source, destination, elementConverter);

    /// <summary>
    /// Unpacks a span of <see cref="byte3"/> values into a span of <see cref="short3"/> values using a custom scalar conversion.
    /// </summary>
    public static void UnpackSpan(in ReadOnlySpan<byte3> source, Span<short3> destination, Func<byte, short> elementConverter)
        => VectorPack.Pack(source, destination, elementConverter);

    /// <summary>
    /// Packs a span of <see cref="ushort3"/> values into a span of <see cref="short3"/> values using a custom scalar conversion.
    /// </summary>
    public static void PackSpan(in ReadOnlySpan<ushort3> source, Span<short3> destination, Func<ushort, short> elementConverter)
        => VectorPack.Pack(source, destination, elementConverter);

    /// <summary>
    /// Packs a span of <see cref="int3"/> values into a span of <see cref="short3"/> values using a custom scalar conversion.
    /// </summary>
    public static void PackSpan(in ReadOnlySpan<int3> source, Span<short3> destination, Func<int, short> elementConverter)
        => VectorPack.Pack(source, destination, elementConverter);

    /// <summary>
    /// Packs a span of <see cref="uint3"/> values into a span of <see cref="short3"/> values using a custom scalar conversion.
    /// </summary>
    public static void PackSpan(in ReadOnlySpan<uint3> source, Span<short3> destination, Func<uint, short> elementConverter)
        => VectorPack.Pack(source, destination, elementConverter);

    /// <summary>
    /// Packs a span of <see cref="float3"/> values into a span of <see cref="short3"/> values using a custom scalar conversion.
    /// </summary>
    public static void PackSpan(in ReadOnlySpan<float3> source, Span<short3> destination, Func<float, short> elementConverter)
        => VectorPack.Pack(source, destination, elementConverter);

    /// <summary>
    /// Packs a span of <see cref="double3"/> values into a span of <see cref="short3"/> values using a custom scalar conversion.
    /// </summary>
    public static void PackSpan(in ReadOnlySpan<double3> source, Span<short3> destination, Func<double, short> elementConverter)
        => VectorPack.Pack(source, destination, elementConverter);

    /// <summary>
    /// Unpacks a span of <see cref="sbyte3"/> values into a span of <see cref="short3"/> values using the specified integer conversion mode.
    /// </summary>
    public static void UnpackSpan(in ReadOnlySpan<sbyte3> source, Span<short3> destination, Unpack.Integer mode = Ellatix.Numerics.Unpack.Integer.Cast)
        => UnpackSpan(source, destination, PackUtils.SByte.ToShort(mode));

    /// <summary>
    /// Unpacks a span of <see cref="byte3"/> values into a span of <see cref="short3"/> values using the specified integer conversion mode.
    /// </summary>
    public static void UnpackSpan(in ReadOnlySpan<byte3> source, Span<short3> destination, Unpack.IntegerMixed mode = Ellatix.Numerics.Unpack.IntegerMixed.Cast)
        => UnpackSpan(source, destination, PackUtils.Byte.ToShort(mode));

    /// <summary>
    /// Packs a span of <see cref="ushort3"/> values into a span of <see cref="short3"/> values using the specified integer conversion mode.
    /// </summary>
    public static void PackSpan(in ReadOnlySpan<ushort3> source, Span<short3> destination, Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast)
        => PackSpan(source, destination, PackUtils.UShort.ToShort(mode));

    /// <summary>
    /// Packs a span of <see cref="int3"/> values into a span of <see cref="short3"/> values using the specified integer conversion mode.
    /// </summary>
    public static void PackSpan(in ReadOnlySpan<int3> source, Span<short3> destination, Pack.Integer mode = Ellatix.Numerics.Pack.Integer.Cast)
        => PackSpan(source, destination, PackUtils.Int.ToShort(mode));

    /// <summary>
    /// Packs a span of <see cref="uint3"/> values into a span of <see cref="short3"/> values using the specified integer conversion mode.
    /// </summary>
    public static void PackSpan(in ReadOnlySpan<uint3> source, Span<short3> destination, Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast)
        => PackSpan(source, destination, PackUtils.UInt.ToShort(mode));

    /// <summary>
    /// Packs a span of <see cref="float3"/> values into a span of <see cref="short3"/> values using the specified floating-point conversion mode.
    /// </summary>
    public static void PackSpan(in ReadOnlySpan<float3> source, Span<short3> destination, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate)
        => PackSpan(source, destination, PackUtils.Float.ToShort(mode));

    /// <summary>
    /// Packs a span of <see cref="double3"/> values into a span of <see cref="short3"/> values using the specified floating-point conversion mode.
    /// </summary>
    public static void PackSpan(in ReadOnlySpan<double3> source, Span<short3> destination, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate)
        => PackSpan(source, destination, PackUtils.Double.ToShort(mode));

    /// <summary>
    /// x and y components of this vector.
    /// </summary>
    [XmlIgnore]
    public short2 XY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new short2(X, Y);
        // Only X and Y change, and Z keeps its value. Each two-component setter in this group
        // writes exactly the two fields named and leaves the third alone.
        set { X = value.X; Y = value.Y; }
    }

    /// <summary>
    /// x and z components of this vector.
    /// </summary>
    [XmlIgnore]
    public short2 XZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new short2(X, Z);
        // value.Y goes to Z, not to Y, because the second slot of XZ is Z.
        set { X = value.X; Z = value.Y; }
    }

    /// <summary>
    /// y and x components of this vector.
    /// </summary>
    [XmlIgnore]
    public short2 YX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new short2(Y, X);
        // The pair is stored swapped. Assigning (5, 7) sets Y to 5 and X to 7.
        set { Y = value.X; X = value.Y; }
    }

    /// <summary>
    /// y and z components of this vector.
    /// </summary>
    [XmlIgnore]
    public short2 YZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new short2(Y, Z);
        set { Y = value.X; Z = value.Y; }
    }

    /// <summary>
    /// z and x components of this vector.
    /// </summary>
    [XmlIgnore]
    public short2 ZX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new short2(Z, X);
        // Assigning (5, 7) sets Z to 5 and X to 7, leaving Y unchanged.
        set { Z = value.X; X = value.Y; }
    }

    /// <summary>
    /// z and y components of this vector.
    /// </summary>
    [XmlIgnore]
    public short2 ZY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new short2(Z, Y);
        set { Z = value.X; Y = value.Y; }
    }

    /// <summary>
    /// This vector with its components reordered.
    /// </summary>
    [XmlIgnore]
    public short3 XYZ
    {
        // The getter hands back a copy of the whole vector, and the setter replaces all three
        // components at once. XmlIgnore on this and the other views keeps the XML serializer from
        // writing the same components a second time.
        readonly get => this;
        set => this = value;
    }

    /// <summary>
    /// This vector with its components reordered.
    /// </summary>
    [XmlIgnore]
    public short3 XZY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new short3(X, Z, Y);
        // The setter is the exact inverse of the getter, so writing a value and reading it back
        // returns the same value. For example, on (1, 2, 3) the getter yields (1, 3, 2), and
        // assigning (1, 3, 2) restores (1, 2, 3).
        set { X = value.X; Z = value.Y; Y = value.Z; }
    }

    /// <summary>
    /// This vector with its components reordered.
    /// </summary>
    [XmlIgnore]
    public short3 YXZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new short3(Y, X, Z);
        set { Y = value.X; X = value.Y; Z = value.Z; }
    }

    /// <summary>
    /// This vector with its components reordered.
    /// </summary>
    [XmlIgnore]
    public short3 YZX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new short3(Y, Z, X);
        // For (1, 2, 3) the getter yields (2, 3, 1). The setter sends value.X to Y, value.Y to Z
        // and value.Z to X, so assigning (2, 3, 1) restores (1, 2, 3).
        set { Y = value.X; Z = value.Y; X = value.Z; }
    }

    /// <summary>
    /// This vector with its components reordered.
    /// </summary>
    [XmlIgnore]
    public short3 ZXY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new short3(Z, X, Y);
        // For (1, 2, 3) the getter yields (3, 1, 2). The setter undoes that same rotation, so
        // assigning (3, 1, 2) restores (1, 2, 3).
        set { Z = value.X; X = value.Y; Y = value.Z; }
    }

    /// <summary>
    /// This vector with its components reordered.
    /// </summary>
    [XmlIgnore]
    public short3 ZYX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new short3(Z, Y, X);
        // Reverses the order. Because X and Z simply trade places, applying ZYX twice gives back
        // the original vector.
        set { Z = value.X; Y = value.Y; X = value.Z; }
    }

    /// <summary>
    /// Red component of this vector.
    /// </summary>
    [XmlIgnore]
    public short R
    {
        readonly get => X;
        // R is an alias for X, not a separate field, so writing R changes X and the position
        // views. G maps to Y and B to Z in the same way.
        set => X = value;
    }

    /// <summary>
    /// Green component of this vector.
    /// </summary>
    [XmlIgnore]
    public short G
    {
        readonly get => Y;
        set => Y = value;
    }

    /// <summary>
    /// Blue component of this vector.
    /// </summary>
    [XmlIgnore]
    public short B
    {
        readonly get => Z;
        set => Z = value;
    }

    /// <summary>
    /// R and G components of this vector.
    /// </summary>
    [XmlIgnore]
    public short2 RG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new short2(R, G);
        // This setter reads short2's R and G members rather than its X and Y. Its result therefore
        // follows however short2 maps its colour names.
        set { R = value.R; G = value.G; }
    }

    /// <summary>
    /// R and B components of this vector.
    /// </summary>
    [XmlIgnore]
    public short2 RB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new short2(R, B);
        // Only R and B, that is X and Z, are written. G keeps its value.
        set { R = value.R; B = value.G; }
    }

    /// <summary>
    /// G and R components of this vector.
    /// </summary>
    [XmlIgnore]
    public short2 GR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new short2(G, R);
        set { G = value.R; R = value.G; }
    }

    /// <summary>
    /// G and B components of this vector.
    /// </summary>
    [XmlIgnore]
    public short2 GB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new short2(G, B);
        set { G = value.R; B = value.G; }
    }

    /// <summary>
    /// B and R components of this vector.
    /// </summary>
    [XmlIgnore]
    public short2 BR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new short2(B, R);
        set { B = value.R; R = value.G; }
    }

    /// <summary>
    /// B and G components of this vector.
    /// </summary>
    [XmlIgnore]
    public short2 BG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new short2(B, G);
        set { B = value.R; G = value.G; }
    }

    /// <summary>
    /// This vector with its components reordered.
    /// </summary>
    [XmlIgnore]
    public short3 RGB
    {
        // Like XYZ, this copies or replaces the whole vector at once, because R, G and B are X, Y
        // and Z.
        readonly get => this;
        set => this = value;
    }

    /// <summary>
    /// This vector with its components reordered.
    /// </summary>
    [XmlIgnore]
    public short3 RBG
    {
        // The getter uses X, Z and Y directly, which gives the same result as XZY because R, G and
        // B alias those fields.
        [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new short3(X, Z, Y);
        // Assigning (R, B, G) order puts value.G into B and value.B into G. This undoes the
        // getter, so RBG round-trips just as XZY does.
        set { R = value.R; B = value.G; G = value.B; }
    }

    /// <summary>
    /// This vector with its components reordered.
    /// </summary>
    [XmlIgnore]
    public short3 GRB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new short3(Y, X, Z);
        set { G = value.R; R = value.G; B = value.B; }
    }

    /// <summary>
    /// This vector with its components reordered.
    /// </summary>
    [XmlIgnore]
    public short3 GBR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new short3(Y, Z, X);
        // For (1, 2, 3) the getter yields (2, 3, 1). The setter sends the first slot to G, the
        // second to B and the third to R, which restores (1, 2, 3).
        set { G = value.R; B = value.G; R = value.B; }
    }

    /// <summary>
    /// This vector with its components reordered.
    /// </summary>
    [XmlIgnore]
    public short3 BRG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new short3(Z, X, Y);
        // For (1, 2, 3) the getter yields (3, 1, 2). The setter sends the first slot to B, the
        // second to R and the third to G, which restores (1, 2, 3).
        set { B = value.R; R = value.G; G = value.B; }
    }

    /// <summary>
    /// This vector with its components reordered.
    /// </summary>
    [XmlIgnore]
    public short3 BGR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new short3(Z, Y, X);
        // Reverses the order. R and B trade places while G stays put, so applying BGR twice gives
        // back the original vector.
        set { B = value.R; G = value.G; R = value.B; }
    }

    #endregion
}
