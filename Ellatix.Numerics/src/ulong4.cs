/*
 * Represents a vector of four unsigned 64-bit integers, X, Y, Z and W, and fits it into the
 * generic math interfaces. Most arithmetic, bitwise and predicate operations work one lane at a
 * time and return either a new ulong4 or a bool4 mask. Formatting and parsing go through
 * StringHelpers, and conversion from other number types goes through NumberConversion, with ulong
 * as the component type in both. CopyTo, the span constructor, AsSpan and the indexer treat the
 * struct as four consecutive ulongs, so they depend on X, Y, Z and W being stored back to back in
 * that order. Members that need one overall ordering or sign throw, while the public comparison
 * operators return per-lane masks.
 */
using System.Globalization;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace Ellatix.Numerics;

public partial struct ulong4 : ISpanFormattable, IFormattable, IUtf8SpanFormattable, IComparable
{
    /// <summary>
    /// Copies the whole vector into the first four slots of destination with a single unaligned
    /// write. Any slots after the fourth keep their old values.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly void CopyTo(Span<ulong> destination)
    {
        // Unsafe.WriteUnaligned does no bounds checking, so a span shorter than ComponentCount (4)
        // is rejected here with ArgumentException before anything is written.
        if (destination.Length < ComponentCount)
        {
            throw new ArgumentException($"Length must be at least {ComponentCount}.", nameof(destination));
        }

        // The reference to element 0 is reinterpreted as a byte reference because WriteUnaligned
        // takes a ref byte. X lands in slot 0, Y in slot 1, Z in slot 2 and W in slot 3.
        Unsafe.WriteUnaligned(
            ref Unsafe.As<ulong, byte>(
                ref MemoryMarshal.GetReference(destination)),
            this);
    }

    /// <summary>
    /// Does the same as CopyTo, but a span shorter than four reports false instead of throwing, and
    /// in that case destination is not touched.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool TryCopyTo(Span<ulong> destination)
    {
        if (destination.Length < ComponentCount)
        {
            return false;
        }

        Unsafe.WriteUnaligned(
            ref Unsafe.As<ulong, byte>(ref MemoryMarshal.GetReference(destination)),
            this);

        return true;
    }

    /// <summary>
    /// Hashes the same four components that Equals compares, so equal vectors hash alike.
    /// HashCode.Combine is seeded per process, so hash values must not be stored or compared across
    /// runs.
    /// </summary>
    public override readonly int GetHashCode()
    {
        return HashCode.Combine(X, Y, Z, W);
    }

    /// <summary>
    /// Compares lane by lane with ulong.Equals and gives the same answer as the == operator.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool Equals(ulong4 other)
    {
        return
            X.Equals(other.X) &&
            Y.Equals(other.Y) &&
            Z.Equals(other.Z) &&
            W.Equals(other.W);
    }

    /// <summary>
    /// Returns false for null or for any object that is not a boxed ulong4. A match is unboxed by
    /// the pattern and compared component by component.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override readonly bool Equals([NotNullWhen(true)] object? obj)
    {
        return
            obj is ulong4 other &&
            Equals(other);
    }

    /// <summary>
    /// Two vectors are equal only when all four lanes match. The &amp;&amp; chain stops at the
    /// first lane that differs.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator ==(ulong4 a, ulong4 b)
    {
        return
            a.X == b.X &&
            a.Y == b.Y &&
            a.Z == b.Z &&
            a.W == b.W;
    }

    /// <summary>
    /// Defined as the exact negation of ==, so the two operators can never disagree.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator !=(ulong4 a, ulong4 b) => !(a == b);

    /// <summary>
    /// Uses the general "G" format with the current culture, so the separator in the output changes
    /// with the thread culture.
    /// </summary>
    public override readonly string ToString()
    {
        return ToString("G", CultureInfo.CurrentCulture);
    }

    public readonly string ToString(string? format)
    {
        return ToString(format, CultureInfo.CurrentCulture);
    }

    /// <summary>
    /// Formats each component with the same format string and provider. The results are joined with
    /// the culture's NumberGroupSeparator followed by a space and wrapped in angle brackets. With
    /// the invariant culture, (1, 2, 3, 4) becomes "&lt;1, 2, 3, 4&gt;".
    /// </summary>
    public readonly string ToString(
        string? format,
        IFormatProvider? formatProvider)
    {
        // NumberFormatInfo.GetInstance returns the current culture's number format when
        // formatProvider is null, so a null provider still yields a separator.
        var separator =
            NumberFormatInfo
                .GetInstance(formatProvider)
                .NumberGroupSeparator;

        return
            $"<{X.ToString(format, formatProvider)}{separator} " +
            $"{Y.ToString(format, formatProvider)}{separator} " +
            $"{Z.ToString(format, formatProvider)}{separator} " +
            $"{W.ToString(format, formatProvider)}>";
    }

    /// <summary>
    /// Formats into a char buffer through the shared StringHelpers routine, typed with ulong as the
    /// component. The result and charsWritten both come from that routine.
    /// </summary>
    public readonly bool TryFormat(
        Span<char> destination,
        out int charsWritten,
        ReadOnlySpan<char> format,
        IFormatProvider? provider)
    {
        return StringHelpers.TryFormat<ulong4, ulong>(
            this,
            destination,
            out charsWritten,
            format,
            provider);
    }

    /// <summary>
    /// Same as the char overload, but writes UTF-8 bytes and reports the count in bytesWritten.
    /// </summary>
    public readonly bool TryFormat(
        Span<byte> destination,
        out int bytesWritten,
        ReadOnlySpan<char> format,
        IFormatProvider? provider)
    {
        return StringHelpers.TryFormat<ulong4, ulong>(
            this,
            destination,
            out bytesWritten,
            format,
            provider);
    }

    /// <summary>
    /// A null string throws ArgumentNullException here, before it reaches the span overloads.
    /// </summary>
    public static ulong4 Parse(string s, IFormatProvider? provider)
    {
        ArgumentNullException.ThrowIfNull(s);

        // Uses NumberStyles.Integer, which allows white space at either end and a leading sign,
        // and passes it on to the shared parse path.
        return Parse(
            s.AsSpan(),
            NumberStyles.Integer,
            provider);
    }

    /// <summary>
    /// The provider is optional. Null is passed through as is, so the shared parser decides which
    /// culture applies.
    /// </summary>
    public static ulong4 Parse(
        ReadOnlySpan<char> s,
        IFormatProvider? provider = null)
    {
        return Parse(
            s,
            NumberStyles.Integer,
            provider);
    }

    /// <summary>
    /// Unlike the try-variants, a null string throws ArgumentNullException here instead of being
    /// treated as empty text.
    /// </summary>
    public static ulong4 Parse(
        string s,
        NumberStyles style,
        IFormatProvider? provider)
    {
        ArgumentNullException.ThrowIfNull(s);

        return Parse(s.AsSpan(), style, provider);
    }

    /// <summary>
    /// Every Parse overload ends up here. It reuses TryParse and turns a false result into a
    /// FormatException.
    /// </summary>
    public static ulong4 Parse(
        ReadOnlySpan<char> s,
        NumberStyles style,
        IFormatProvider? provider)
    {
        if (!TryParse(s, style, provider, out ulong4 result))
        {
            // The span is interpolated as text, so the exception message quotes the exact input
            // that failed.
            throw new FormatException(
                $"'{s}' is not in a valid {nameof(ulong4)} format.");
        }

        return result;
    }

    /// <summary>
    /// s.AsSpan() on a null string gives an empty span instead of throwing, so a null input becomes
    /// an empty-text attempt. Per the attribute, s is known to be non-null when this returns true.
    /// </summary>
    public static bool TryParse(
        [NotNullWhen(true)] string? s,
        IFormatProvider? provider,
        out ulong4 result)
    {
        return TryParse(
            s.AsSpan(),
            NumberStyles.Integer,
            provider,
            out result);
    }

    /// <summary>
    /// Span variant with NumberStyles.Integer as the default style.
    /// </summary>
    public static bool TryParse(
        ReadOnlySpan<char> s,
        IFormatProvider? provider,
        out ulong4 result)
    {
        return TryParse(
            s,
            NumberStyles.Integer,
            provider,
            out result);
    }

    /// <summary>
    /// Here too, a null string becomes an empty span, so this never throws for null.
    /// </summary>
    public static bool TryParse(
        [NotNullWhen(true)] string? s,
        NumberStyles style,
        IFormatProvider? provider,
        out ulong4 result)
    {
        return TryParse(s.AsSpan(), style, provider, out result);
    }

    /// <summary>
    /// Every Parse and TryParse overload reaches the shared StringHelpers parser through this
    /// method, so a change to accepted syntax only has to be made once.
    /// </summary>
    public static bool TryParse(
        ReadOnlySpan<char> s,
        NumberStyles style,
        IFormatProvider? provider,
        out ulong4 result)
    {
        return StringHelpers.TryParse<ulong4, ulong>(
            s,
            style,
            provider,
            out result);
    }
}

// IVector<,>
public partial struct ulong4
{
    /// <summary>
    /// Evaluates to 8, the marshalled size of ulong.
    /// </summary>
    public static int ComponentSize =>
        System.Runtime.InteropServices.Marshal.SizeOf<ulong>();

    /// <summary>
    /// Fixed at 4. CopyTo, TryCopyTo and the indexer check against it.
    /// </summary>
    public static int ComponentCount => 4;

    /// <summary>
    /// Explicit IVector4 members that forward to the X, Y, Z and W components, so code that is
    /// generic over IVector4 reaches the same values as direct field access.
    /// </summary>
    ulong IVector4<ulong4, ulong>.X
    {
        readonly get => X;
        set => X = value;
    }

    ulong IVector4<ulong4, ulong>.Y
    {
        readonly get => Y;
        set => Y = value;
    }

    ulong IVector4<ulong4, ulong>.Z
    {
        readonly get => Z;
        set => Z = value;
    }

    ulong IVector4<ulong4, ulong>.W
    {
        readonly get => W;
        set => W = value;
    }

    /// <summary>
    /// Assigns each argument to the component of the same name. The shorter constructors below
    /// chain to this one.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ulong4(
        ulong x,
        ulong y,
        ulong z,
        ulong w)
    {
        X = x;
        Y = y;
        Z = z;
        W = w;
    }

    /// <summary>
    /// Repeats one value in every lane: new ulong4(7) is (7, 7, 7, 7). Zero and One are built this
    /// way.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ulong4(ulong xyzw)
        : this(xyzw, xyzw, xyzw, xyzw)
    {
    }

    /// <summary>
    /// Takes X, Y and Z from the ulong3 and W from the scalar.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ulong4(ulong3 xyz, ulong w)
        : this(xyz.X, xyz.Y, xyz.Z, w)
    {
    }

    /// <summary>
    /// The first ulong2 supplies X and Y, and the second supplies Z and W: ((1, 2), (3, 4)) gives
    /// (1, 2, 3, 4).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ulong4(ulong2 xy, ulong2 zw)
        : this(xy.X, xy.Y, zw.X, zw.Y)
    {
    }

    /// <summary>
    /// The ulong2 fills X and Y, and the scalars fill Z and W.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ulong4(ulong2 xy, ulong z, ulong w)
        : this(xy.X, xy.Y, z, w)
    {
    }

    /// <summary>
    /// Loads the first four elements of span into X, Y, Z and W. Extra elements are ignored. A
    /// shorter span throws ArgumentOutOfRangeException, whereas CopyTo raises ArgumentException for
    /// the matching case.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ulong4(ReadOnlySpan<ulong> span)
    {
        if (span.Length < 4)
        {
            throw new ArgumentOutOfRangeException(
                nameof(span),
                $"Length must be at least 4.");
        }

        // Unsafe.ReadUnaligned does no bounds checking, which is why the length test above must
        // come first. Assigning to this sets every field in one step.
        this = Unsafe.ReadUnaligned<ulong4>(
            ref Unsafe.As<ulong, byte>(
                ref MemoryMarshal.GetReference(span)));
    }

    /// <summary>
    /// Lets generic code create a ulong4 from a span through IComponentTuple while keeping the same
    /// length check as the public constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static ulong4 IComponentTuple<ulong4, ulong>.Create(
        ReadOnlySpan<ulong> span)
    {
        return new ulong4(span);
    }

    /// <summary>
    /// Unit vectors have 1 in one lane and 0 in the other three. UnitX is (1, 0, 0, 0).
    /// </summary>
    public static ulong4 UnitX => new(1, 0, 0, 0);

    public static ulong4 UnitY => new(0, 1, 0, 0);

    public static ulong4 UnitZ => new(0, 0, 1, 0);

    public static ulong4 UnitW => new(0, 0, 0, 1);

    /// <summary>
    /// Index 0 maps to X, 1 to Y, 2 to Z and 3 to W. Casting to uint turns a negative index into a
    /// huge value, so a single comparison rejects both -1 (which becomes 4294967295) and 4.
    /// </summary>
    public ulong this[int index]
    {
        // Unsafe.AsRef(in X) gets a reference inside a readonly member without copying. Unsafe.Add
        // then steps index ulongs forward from X.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get =>
            (uint)index < (uint)ComponentCount
                ? Unsafe.Add(ref Unsafe.AsRef(in X), index)
                : throw new ArgumentOutOfRangeException(nameof(index));

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set
        {
            // The bound is checked before the write, because Unsafe.Add itself would happily write
            // past W.
            if ((uint)index >= (uint)ComponentCount)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            // Writes through a reference offset from X, so setting this[2] changes Z in place.
            Unsafe.Add(ref X, index) = value;
        }
    }

    /// <summary>
    /// Enables tuple-style deconstruction, for example var (x, y, z, w) = v, in component order.
    /// </summary>
    public readonly void Deconstruct(
        out ulong x,
        out ulong y,
        out ulong z,
        out ulong w)
    {
        x = X;
        y = Y;
        z = Z;
        w = W;
    }

    /// <summary>
    /// The span points into this value's own storage, so writing span[1] changes Y. The span is
    /// only meaningful while the variable it was taken from is alive.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public Span<ulong> AsSpan()
    {
        return MemoryMarshal.CreateSpan(
            ref Unsafe.As<ulong4, ulong>(ref this),
            4);
    }

    /// <summary>
    /// Unsafe.AsRef removes the readonly qualifier so a reference can be formed, but the returned
    /// span is read-only, so the vector cannot be changed through it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly ReadOnlySpan<ulong> AsReadOnlySpan()
    {
        return MemoryMarshal.CreateReadOnlySpan(
            in Unsafe.As<ulong4, ulong>(ref Unsafe
                .AsRef(in this)),
            4);
    }

    /// <summary>
    /// Converts each component to double before squaring, so large components do not wrap. (3, 4,
    /// 0, 0) gives 5. Components above 2^53 lose precision in the conversion.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly double Length()
    {
        double x = X;
        double y = Y;
        double z = Z;
        double w = W;

        var squaredLength =
            x * x +
            y * y +
            z * z +
            w * w;

        return double.Sqrt(squaredLength);
    }

    /// <summary>
    /// Computed as Dot(this, this), so it stays in ulong and wraps modulo 2^64 under the default
    /// unchecked arithmetic. X = 2^32 contributes 2^64, which wraps to 0. Length works in double
    /// instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly ulong LengthSquared()
    {
        return Dot(this, this);
    }

    /// <summary>
    /// Each lane is subtracted in double, so a smaller a component gives a negative difference
    /// instead of wrapping: 2 - 5 is -3, which squares to 9.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double Distance(ulong4 a, ulong4 b)
    {
        double dx = (double)a.X - (double)b.X;
        double dy = (double)a.Y - (double)b.Y;
        double dz = (double)a.Z - (double)b.Z;
        double dw = (double)a.W - (double)b.W;

        var squaredDistance =
            dx * dx +
            dy * dy +
            dz * dz +
            dw * dw;

        return double.Sqrt(squaredDistance);
    }

    /// <summary>
    /// The ulong subtraction wraps, but the square of the wrapped value is still right modulo 2^64.
    /// For 2 - 5, dx is 2^64 - 3, and dx * dx modulo 2^64 is 9. The result is exact whenever the
    /// true sum fits in a ulong.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong DistanceSquared(ulong4 a, ulong4 b)
    {
        var dx = a.X - b.X;
        var dy = a.Y - b.Y;
        var dz = a.Z - b.Z;
        var dw = a.W - b.W;

        return
            dx * dx +
            dy * dy +
            dz * dz +
            dw * dw;
    }

    /// <summary>
    /// Sums the four lane products in ulong, wrapping modulo 2^64. (1, 2, 3, 4) · (5, 6, 7, 8) = 5
    /// + 12 + 21 + 32 = 70.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong Dot(ulong4 a, ulong4 b)
    {
        return
            a.X * b.X +
            a.Y * b.Y +
            a.Z * b.Z +
            a.W * b.W;
    }
}

// IBinaryInteger<>
public partial struct ulong4
{
    /// <summary>
    /// Through IBinaryNumber, the vector counts as a power of two only when every lane is one. Zero
    /// is not a power of two, so any zero lane makes this false.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool IBinaryNumber<ulong4>.IsPow2(ulong4 value)
    {
        return
            ulong.IsPow2(value.X) &&
            ulong.IsPow2(value.Y) &&
            ulong.IsPow2(value.Z) &&
            ulong.IsPow2(value.W);
    }

    /// <summary>
    /// Takes the floor of the base-2 logarithm in each lane: 8 gives 3, 10 gives 3, and 0 gives 0
    /// because ulong.Log2(0) returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong4 Log2(ulong4 value)
    {
        return new ulong4(
            ulong.Log2(value.X),
            ulong.Log2(value.Y),
            ulong.Log2(value.Z),
            ulong.Log2(value.W));
    }

    /// <summary>
    /// Bitwise AND in each lane. The |, ^ and ~ operators below follow the same per-lane pattern.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong4 operator &(ulong4 a, ulong4 b)
    {
        return new ulong4(
            a.X & b.X,
            a.Y & b.Y,
            a.Z & b.Z,
            a.W & b.W);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong4 operator |(ulong4 a, ulong4 b)
    {
        return new ulong4(
            a.X | b.X,
            a.Y | b.Y,
            a.Z | b.Z,
            a.W | b.W);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong4 operator ^(ulong4 a, ulong4 b)
    {
        return new ulong4(
            a.X ^ b.X,
            a.Y ^ b.Y,
            a.Z ^ b.Z,
            a.W ^ b.W);
    }

    /// <summary>
    /// Flips every bit in each lane, so 0 becomes ulong.MaxValue.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong4 operator ~(ulong4 value)
    {
        return new ulong4(
            ~value.X,
            ~value.Y,
            ~value.Z,
            ~value.W);
    }

    /// <summary>
    /// Unlike the explicit IBinaryNumber version, this returns one flag per lane: (1, 6, 0, 64)
    /// gives (true, false, false, true).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsPow2(ulong4 value)
    {
        return new bool4(
            ulong.IsPow2(value.X),
            ulong.IsPow2(value.Y),
            ulong.IsPow2(value.Z),
            ulong.IsPow2(value.W));
    }

    /// <summary>
    /// Counts the set bits in each lane and stores the count back as a ulong: 7 gives 3, and
    /// ulong.MaxValue gives 64.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong4 PopCount(ulong4 value)
    {
        return new ulong4(
            ulong.PopCount(value.X),
            ulong.PopCount(value.Y),
            ulong.PopCount(value.Z),
            ulong.PopCount(value.W));
    }

    /// <summary>
    /// Counts zero bits from the top of each 64-bit lane: 1 gives 63, and 0 gives 64.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong4 LeadingZeroCount(ulong4 value)
    {
        return new ulong4(
            ulong.LeadingZeroCount(value.X),
            ulong.LeadingZeroCount(value.Y),
            ulong.LeadingZeroCount(value.Z),
            ulong.LeadingZeroCount(value.W));
    }

    /// <summary>
    /// Counts zero bits from the bottom of each lane: 8 gives 3, and 0 gives 64.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong4 TrailingZeroCount(ulong4 value)
    {
        return new ulong4(
            ulong.TrailingZeroCount(value.X),
            ulong.TrailingZeroCount(value.Y),
            ulong.TrailingZeroCount(value.Z),
            ulong.TrailingZeroCount(value.W));
    }

    /// <summary>
    /// Uses the same rotate amount for all lanes. ulong.RotateLeft takes the amount modulo 64, so
    /// 65 acts like 1, and -1 acts like a right rotation by 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong4 RotateLeft(ulong4 value, int rotateAmount)
    {
        return new ulong4(
            ulong.RotateLeft(value.X, rotateAmount),
            ulong.RotateLeft(value.Y, rotateAmount),
            ulong.RotateLeft(value.Z, rotateAmount),
            ulong.RotateLeft(value.W, rotateAmount));
    }

    /// <summary>
    /// Mirror of RotateLeft: rotating 1 right by 1 moves the low bit to the top, giving 2^63.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong4 RotateRight(ulong4 value, int rotateAmount)
    {
        return new ulong4(
            ulong.RotateRight(value.X, rotateAmount),
            ulong.RotateRight(value.Y, rotateAmount),
            ulong.RotateRight(value.Z, rotateAmount),
            ulong.RotateRight(value.W, rotateAmount));
    }
}

// INumber<>
public partial struct ulong4
{
    /// <summary>
    /// All lanes 0. One, below, has all lanes 1. Both use the broadcast constructor.
    /// </summary>
    public static ulong4 Zero => new(0);

    public static ulong4 One => new(1);

    /// <summary>
    /// Generic code that sums or multiplies starts from these: Zero for sums and One for products.
    /// </summary>
    static ulong4 IAdditiveIdentity<ulong4, ulong4>.AdditiveIdentity
        => Zero;

    static ulong4 IMultiplicativeIdentity<ulong4, ulong4>.MultiplicativeIdentity
        => One;

    /// <summary>
    /// Reports binary representation, the same as the ulong components.
    /// </summary>
    static int INumberBase<ulong4>.Radix => 2;

    /// <summary>
    /// Unsigned values are their own absolute value, so the input comes back unchanged.
    /// </summary>
    static ulong4 INumberBase<ulong4>.Abs(ulong4 value) => value;

    /// <summary>
    /// Each bit pattern is the only encoding of its value, so every vector is canonical.
    /// </summary>
    static bool INumberBase<ulong4>.IsCanonical(ulong4 value) => true;

    static bool INumberBase<ulong4>.IsComplexNumber(ulong4 value) => false;

    static bool INumberBase<ulong4>.IsImaginaryNumber(ulong4 value) => false;

    /// <summary>
    /// Through INumberBase, the vector counts as even only when all four lanes have bit 0 clear.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<ulong4>.IsEvenInteger(ulong4 value)
    {
        return
            (value.X & 1) == 0 &&
            (value.Y & 1) == 0 &&
            (value.Z & 1) == 0 &&
            (value.W & 1) == 0;
    }

    /// <summary>
    /// Counts as odd only when all four lanes have bit 0 set. A mixed vector such as (1, 2, 3, 4)
    /// is neither even nor odd here.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<ulong4>.IsOddInteger(ulong4 value)
    {
        return
            (value.X & 1) == 1 &&
            (value.Y & 1) == 1 &&
            (value.Z & 1) == 1 &&
            (value.W & 1) == 1;
    }

    /// <summary>
    /// No lane can be negative. IsPositive below returns true even for the zero vector, which
    /// matches how ulong treats 0.
    /// </summary>
    static bool INumberBase<ulong4>.IsNegative(ulong4 value) => false;

    static bool INumberBase<ulong4>.IsPositive(ulong4 value) => true;

    /// <summary>
    /// Integer lanes have no NaN or infinity, so these predicates are constants.
    /// </summary>
    static bool INumberBase<ulong4>.IsFinite(ulong4 value) => true;

    static bool INumberBase<ulong4>.IsInfinity(ulong4 value) => false;

    static bool INumberBase<ulong4>.IsNegativeInfinity(ulong4 value) => false;

    static bool INumberBase<ulong4>.IsPositiveInfinity(ulong4 value) => false;

    static bool INumberBase<ulong4>.IsInteger(ulong4 value) => true;

    static bool INumberBase<ulong4>.IsRealNumber(ulong4 value) => true;

    static bool INumberBase<ulong4>.IsNaN(ulong4 value) => false;

    /// <summary>
    /// Counts as normal only when no lane is zero. (1, 0, 3, 4) gives false.
    /// </summary>
    static bool INumberBase<ulong4>.IsNormal(ulong4 value)
    {
        return
            value.X != 0 &&
            value.Y != 0 &&
            value.Z != 0 &&
            value.W != 0;
    }

    /// <summary>
    /// Integers have no subnormal range, so this is always false.
    /// </summary>
    static bool INumberBase<ulong4>.IsSubnormal(ulong4 value) => false;

    /// <summary>
    /// For unsigned lanes the magnitude equals the value, so the magnitude variants reduce to Max
    /// and Min per lane.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong4 MaxMagnitude(ulong4 a, ulong4 b)
    {
        return Max(a, b);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong4 MaxMagnitudeNumber(ulong4 a, ulong4 b)
    {
        return Max(a, b);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong4 MinMagnitude(ulong4 a, ulong4 b)
    {
        return Min(a, b);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong4 MinMagnitudeNumber(ulong4 a, ulong4 b)
    {
        return Min(a, b);
    }

    /// <summary>
    /// Forwards to unary minus, which wraps each lane modulo 2^64.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong4 Negate(ulong4 value)
    {
        return -value;
    }

    /// <summary>
    /// Adds lane by lane with unsigned wraparound: ulong.MaxValue + 1 in a lane becomes 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong4 operator +(ulong4 a, ulong4 b)
    {
        return new ulong4(
            a.X + b.X,
            a.Y + b.Y,
            a.Z + b.Z,
            a.W + b.W);
    }

    /// <summary>
    /// Subtracts lane by lane. A larger right operand wraps: 2 - 5 becomes 2^64 - 3.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong4 operator -(ulong4 a, ulong4 b)
    {
        return new ulong4(
            a.X - b.X,
            a.Y - b.Y,
            a.Z - b.Z,
            a.W - b.W);
    }

    /// <summary>
    /// Multiplies lane by lane, not as a dot product: (1, 2, 3, 4) * (5, 6, 7, 8) is (5, 12, 21,
    /// 32).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong4 operator *(ulong4 a, ulong4 b)
    {
        return new ulong4(
            a.X * b.X,
            a.Y * b.Y,
            a.Z * b.Z,
            a.W * b.W);
    }

    /// <summary>
    /// Integer division in each lane, rounding toward zero, so 7 / 2 is 3. A zero in any lane of b
    /// throws DivideByZeroException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong4 operator /(ulong4 a, ulong4 b)
    {
        return new ulong4(
            a.X / b.X,
            a.Y / b.Y,
            a.Z / b.Z,
            a.W / b.W);
    }

    /// <summary>
    /// C# has no unary minus for ulong, so each lane is computed as 0 - a, which wraps: 1 becomes
    /// ulong.MaxValue, and 0 stays 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong4 operator -(ulong4 a)
    {
        return new ulong4(
            0 - a.X,
            0 - a.Y,
            0 - a.Z,
            0 - a.W);
    }

    /// <summary>
    /// Unary plus returns its operand unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong4 operator +(ulong4 a) => a;

    /// <summary>
    /// Hands the conversion to NumberConversion with ulong as the component type and the Checked
    /// policy. Which TOther types succeed, and how they map to lanes, is decided there.
    /// </summary>
    static bool INumberBase<ulong4>.TryConvertFromChecked<TOther>(
        TOther value,
        out ulong4 result)
    {
        return NumberConversion.TryConvertFrom<
            ulong4,
            ulong,
            TOther,
            NumberConversion.Checked>(value, out result);
    }

    /// <summary>
    /// Always reports failure and sets result to default. Generic creation of another number type
    /// from a ulong4 therefore has to succeed in that type's own TryConvertFrom.
    /// </summary>
    static bool INumberBase<ulong4>.TryConvertToChecked<TOther>(
        ulong4 value,
        [MaybeNullWhen(false)] out TOther result)
    {
        result = default!;
        return false;
    }

    /// <summary>
    /// Same as the checked path, except that out-of-range values are handled by the Saturating
    /// policy.
    /// </summary>
    static bool INumberBase<ulong4>.TryConvertFromSaturating<TOther>(
        TOther value,
        out ulong4 result)
    {
        return NumberConversion.TryConvertFrom<
            ulong4,
            ulong,
            TOther,
            NumberConversion.Saturating>(value, out result);
    }

    /// <summary>
    /// Reports failure for every TOther, as the checked variant does.
    /// </summary>
    static bool INumberBase<ulong4>.TryConvertToSaturating<TOther>(
        ulong4 value,
        [MaybeNullWhen(false)] out TOther result)
    {
        result = default!;
        return false;
    }

    /// <summary>
    /// Same routing as the other two, using the Truncating policy.
    /// </summary>
    static bool INumberBase<ulong4>.TryConvertFromTruncating<TOther>(
        TOther value,
        out ulong4 result)
    {
        return NumberConversion.TryConvertFrom<
            ulong4,
            ulong,
            TOther,
            NumberConversion.Truncating>(value, out result);
    }

    /// <summary>
    /// Reports failure for every TOther, as the other TryConvertTo variants do.
    /// </summary>
    static bool INumberBase<ulong4>.TryConvertToTruncating<TOther>(
        ulong4 value,
        [MaybeNullWhen(false)] out TOther result)
    {
        result = default!;
        return false;
    }

    /// <summary>
    /// Scales every lane by a, using the scalar-on-the-left operator.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong4 Multiply(ulong a, ulong4 b)
    {
        return a * b;
    }

    /// <summary>
    /// Scales each lane by b with unsigned wraparound on overflow.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong4 operator *(ulong4 a, ulong b)
    {
        return new ulong4(
            a.X * b,
            a.Y * b,
            a.Z * b,
            a.W * b);
    }

    /// <summary>
    /// Divides every lane by the same scalar, rounding toward zero. A b of 0 throws
    /// DivideByZeroException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong4 operator /(ulong4 a, ulong b)
    {
        return new ulong4(
            a.X / b,
            a.Y / b,
            a.Z / b,
            a.W / b);
    }

    /// <summary>
    /// Same as the vector-times-scalar form, so scalar multiplication gives the same result
    /// whichever side the scalar is on.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong4 operator *(ulong a, ulong4 b)
    {
        return new ulong4(
            a * b.X,
            a * b.Y,
            a * b.Z,
            a * b.W);
    }

    /// <summary>
    /// Clamps each lane on its own: first raises it to min, then lowers it to max. Value (5, 0, 9,
    /// 3) with min 1 and max 4 in every lane becomes (5, 1, 9, 3) and then (4, 1, 4, 3). Where a
    /// lane's min exceeds its max, max wins: 5 with min 6 and max 4 gives 4.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong4 Clamp(ulong4 value, ulong4 min, ulong4 max)
    {
        return Min(Max(value, min), max);
    }

    /// <summary>
    /// Picks the larger value lane by lane, not the larger vector: (1, 9, 3, 0) and (2, 8, 3, 5)
    /// give (2, 9, 3, 5).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong4 Max(ulong4 a, ulong4 b)
    {
        return new ulong4(
            ulong.Max(a.X, b.X),
            ulong.Max(a.Y, b.Y),
            ulong.Max(a.Z, b.Z),
            ulong.Max(a.W, b.W));
    }

    /// <summary>
    /// Picks the smaller value in each lane, the counterpart of Max.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong4 Min(ulong4 a, ulong4 b)
    {
        return new ulong4(
            ulong.Min(a.X, b.X),
            ulong.Min(a.Y, b.Y),
            ulong.Min(a.Z, b.Z),
            ulong.Min(a.W, b.W));
    }

    /// <summary>
    /// Integer lanes have no NaN, so the NaN-aware and native variants all reduce to the plain
    /// per-lane Max, Min and Clamp.
    /// </summary>
    static ulong4 INumber<ulong4>.MaxNumber(ulong4 a, ulong4 b)
    {
        return Max(a, b);
    }

    static ulong4 INumber<ulong4>.MinNumber(ulong4 a, ulong4 b)
    {
        return Min(a, b);
    }

    /// <summary>
    /// Unsigned lanes carry no sign, so sign is ignored and value is returned as is.
    /// </summary>
    static ulong4 INumber<ulong4>.CopySign(
        ulong4 value,
        ulong4 sign)
    {
        return value;
    }

    static ulong4 INumber<ulong4>.ClampNative(
        ulong4 value,
        ulong4 min,
        ulong4 max)
    {
        return Clamp(value, min, max);
    }

    static ulong4 INumber<ulong4>.MaxNative(ulong4 a, ulong4 b)
    {
        return Max(a, b);
    }

    static ulong4 INumber<ulong4>.MinNative(ulong4 a, ulong4 b)
    {
        return Min(a, b);
    }

    /// <summary>
    /// INumber expects one int sign for the whole value, which a vector does not have. Generic code
    /// that calls Sign on a ulong4 gets NotSupportedException.
    /// </summary>
    static int INumber<ulong4>.Sign(ulong4 value)
    {
        throw new NotSupportedException($"{nameof(ulong4)} has no scalar sign.");
    }

    /// <summary>
    /// Remainder in each lane: (7, 8, 9, 10) % (4, 4, 4, 4) is (3, 0, 1, 2). A zero lane in b
    /// throws DivideByZeroException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ulong4 operator %(ulong4 a, ulong4 b)
    {
        return new ulong4(
            a.X % b.X,
            a.Y % b.Y,
            a.Z % b.Z,
            a.W % b.W);
    }
}

// IComparable<>
public partial struct ulong4
{
    /// <summary>
    /// Vectors are not ordered as wholes, so both CompareTo forms throw. Sorting or ordered
    /// collections that rely on the default comparer fail on ulong4.
    /// </summary>
    int IComparable.CompareTo(object? obj)
    {
        throw new NotSupportedException($"{nameof(ulong4)} has no total order.");
    }

    int IComparable<ulong4>.CompareTo(ulong4 other)
    {
        throw new NotSupportedException($"{nameof(ulong4)} has no total order.");
    }

    /// <summary>
    /// Reached only through IComparisonOperators, for example from generic code constrained to
    /// INumber. Writing a &lt; b directly on ulong4 binds to the public operator that returns a
    /// bool4 mask.
    /// </summary>
    static bool IComparisonOperators<ulong4, ulong4, bool>.
        operator <(ulong4 a, ulong4 b)
    {
        throw new NotSupportedException($"{nameof(ulong4)} has no total order.");
    }

    static bool IComparisonOperators<ulong4, ulong4, bool>.
        operator <=(ulong4 a, ulong4 b)
    {
        throw new NotSupportedException($"{nameof(ulong4)} has no total order.");
    }

    static bool IComparisonOperators<ulong4, ulong4, bool>.
        operator >(ulong4 a, ulong4 b)
    {
        throw new NotSupportedException($"{nameof(ulong4)} has no total order.");
    }

    static bool IComparisonOperators<ulong4, ulong4, bool>.
        operator >=(ulong4 a, ulong4 b)
    {
        throw new NotSupportedException($"{nameof(ulong4)} has no total order.");
    }

    /// <summary>
    /// Compares each lane: (1, 5, 3, 0) &lt; (2, 5, 1, 9) gives (true, false, false, true).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator <(ulong4 a, ulong4 b)
    {
        return new bool4(
            a.X < b.X,
            a.Y < b.Y,
            a.Z < b.Z,
            a.W < b.W);
    }

    /// <summary>
    /// Per-lane less-than-or-equal. Equal lanes give true.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator <=(ulong4 a, ulong4 b)
    {
        return new bool4(
            a.X <= b.X,
            a.Y <= b.Y,
            a.Z <= b.Z,
            a.W <= b.W);
    }

    /// <summary>
    /// Per-lane greater-than. Equal lanes give false.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator >(ulong4 a, ulong4 b)
    {
        return new bool4(
            a.X > b.X,
            a.Y > b.Y,
            a.Z > b.Z,
            a.W > b.W);
    }

    /// <summary>
    /// Per-lane greater-than-or-equal. Equal lanes give true.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 operator >=(ulong4 a, ulong4 b)
    {
        return new bool4(
            a.X >= b.X,
            a.Y >= b.Y,
            a.Z >= b.Z,
            a.W >= b.W);
    }
}

public partial struct ulong4
{
    /// <summary>
    /// Flags each lane that is exactly zero: (0, 3, 0, 1) gives (true, false, true, false).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsZero(ulong4 value)
    {
        return new bool4(
            value.X == 0,
            value.Y == 0,
            value.Z == 0,
            value.W == 0);
    }

    /// <summary>
    /// Through INumberBase a vector is zero only when every component is.
    /// </summary>
    static bool INumberBase<ulong4>.IsZero(ulong4 value) => IsZero(value).All;

    /// <summary>
    /// Adds one to every component.
    /// </summary>
    public static ulong4 operator ++(ulong4 value) => value + One;

    /// <summary>
    /// Subtracts one from every component.
    /// </summary>
    public static ulong4 operator --(ulong4 value) => value - One;
}

// VectorInteger<>
public partial struct ulong4
{
    /// <summary>
    /// Unlike the all-or-nothing INumberBase version, this returns one flag per lane: (1, 2, 3, 4)
    /// gives (false, true, false, true).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsEvenInteger(ulong4 value)
    {
        return new bool4(
            ulong.IsEvenInteger(value.X),
            ulong.IsEvenInteger(value.Y),
            ulong.IsEvenInteger(value.Z),
            ulong.IsEvenInteger(value.W));
    }

    /// <summary>
    /// Per-lane odd test, the complement of IsEvenInteger in every lane.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool4 IsOddInteger(ulong4 value)
    {
        return new bool4(
            ulong.IsOddInteger(value.X),
            ulong.IsOddInteger(value.Y),
            ulong.IsOddInteger(value.Z),
            ulong.IsOddInteger(value.W));
    }
}

// Swizzles
public partial struct ulong4
{
    /// <summary>
    /// Each swizzle getter copies the named components, in the order they are named, into a new
    /// vector. The setter writes the value's first component into the first named one, the second
    /// into the second, and so on. Components that are not named stay unchanged. XmlIgnore stops
    /// XmlSerializer from writing these aliases as extra copies of X, Y, Z and W.
    /// </summary>
    [XmlIgnore]
    public ulong2 XY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong2(X, Y);

        set
        {
            X = value.X;
            Y = value.Y;
        }
    }

    [XmlIgnore]
    public ulong2 XZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong2(X, Z);

        set
        {
            X = value.X;
            Z = value.Y;
        }
    }

    /// <summary>
    /// Order matters: assigning (a, b) to YX sets Y to a and X to b.
    /// </summary>
    [XmlIgnore]
    public ulong2 YX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong2(Y, X);

        set
        {
            Y = value.X;
            X = value.Y;
        }
    }

    [XmlIgnore]
    public ulong2 YZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong2(Y, Z);

        set
        {
            Y = value.X;
            Z = value.Y;
        }
    }

    [XmlIgnore]
    public ulong2 ZX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong2(Z, X);

        set
        {
            Z = value.X;
            X = value.Y;
        }
    }

    [XmlIgnore]
    public ulong2 ZY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong2(Z, Y);

        set
        {
            Z = value.X;
            Y = value.Y;
        }
    }

    /// <summary>
    /// Assigning (a, b) sets W to a and Y to b, leaving X and Z unchanged.
    /// </summary>
    [XmlIgnore]
    public ulong2 WY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong2(W, Y);

        set
        {
            W = value.X;
            Y = value.Y;
        }
    }

    [XmlIgnore]
    public ulong2 WZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong2(W, Z);

        set
        {
            W = value.X;
            Z = value.Y;
        }
    }

    [XmlIgnore]
    public ulong2 YW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong2(Y, W);

        set
        {
            Y = value.X;
            W = value.Y;
        }
    }

    [XmlIgnore]
    public ulong2 ZW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong2(Z, W);

        set
        {
            Z = value.X;
            W = value.Y;
        }
    }

    [XmlIgnore]
    public ulong2 XW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong2(X, W);

        set
        {
            X = value.X;
            W = value.Y;
        }
    }

    [XmlIgnore]
    public ulong2 WX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong2(W, X);

        set
        {
            W = value.X;
            X = value.Y;
        }
    }

    /// <summary>
    /// Setting XYZ changes the first three components and leaves W as it was.
    /// </summary>
    [XmlIgnore]
    public ulong3 XYZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(X, Y, Z);

        set
        {
            X = value.X;
            Y = value.Y;
            Z = value.Z;
        }
    }

    [XmlIgnore]
    public ulong3 XZY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(X, Z, Y);

        set
        {
            X = value.X;
            Z = value.Y;
            Y = value.Z;
        }
    }

    [XmlIgnore]
    public ulong3 YXZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(Y, X, Z);

        set
        {
            Y = value.X;
            X = value.Y;
            Z = value.Z;
        }
    }

    /// <summary>
    /// A rotation: (1, 2, 3, 4) reads as (2, 3, 1). Assigning (a, b, c) sets Y to a, Z to b and X
    /// to c.
    /// </summary>
    [XmlIgnore]
    public ulong3 YZX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(Y, Z, X);

        set
        {
            Y = value.X;
            Z = value.Y;
            X = value.Z;
        }
    }

    [XmlIgnore]
    public ulong3 ZXY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(Z, X, Y);

        set
        {
            Z = value.X;
            X = value.Y;
            Y = value.Z;
        }
    }

    [XmlIgnore]
    public ulong3 ZYX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(Z, Y, X);

        set
        {
            Z = value.X;
            Y = value.Y;
            X = value.Z;
        }
    }

    [XmlIgnore]
    public ulong3 WYZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(W, Y, Z);

        set
        {
            W = value.X;
            Y = value.Y;
            Z = value.Z;
        }
    }

    [XmlIgnore]
    public ulong3 WZY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(W, Z, Y);

        set
        {
            W = value.X;
            Z = value.Y;
            Y = value.Z;
        }
    }

    [XmlIgnore]
    public ulong3 YWZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(Y, W, Z);

        set
        {
            Y = value.X;
            W = value.Y;
            Z = value.Z;
        }
    }

    [XmlIgnore]
    public ulong3 YZW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(Y, Z, W);

        set
        {
            Y = value.X;
            Z = value.Y;
            W = value.Z;
        }
    }

    [XmlIgnore]
    public ulong3 ZWY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(Z, W, Y);

        set
        {
            Z = value.X;
            W = value.Y;
            Y = value.Z;
        }
    }

    [XmlIgnore]
    public ulong3 ZYW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(Z, Y, W);

        set
        {
            Z = value.X;
            Y = value.Y;
            W = value.Z;
        }
    }

    [XmlIgnore]
    public ulong3 XWZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(X, W, Z);

        set
        {
            X = value.X;
            W = value.Y;
            Z = value.Z;
        }
    }

    [XmlIgnore]
    public ulong3 XZW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(X, Z, W);

        set
        {
            X = value.X;
            Z = value.Y;
            W = value.Z;
        }
    }

    [XmlIgnore]
    public ulong3 WXZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(W, X, Z);

        set
        {
            W = value.X;
            X = value.Y;
            Z = value.Z;
        }
    }

    [XmlIgnore]
    public ulong3 WZX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(W, Z, X);

        set
        {
            W = value.X;
            Z = value.Y;
            X = value.Z;
        }
    }

    [XmlIgnore]
    public ulong3 ZXW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(Z, X, W);

        set
        {
            Z = value.X;
            X = value.Y;
            W = value.Z;
        }
    }

    [XmlIgnore]
    public ulong3 ZWX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(Z, W, X);

        set
        {
            Z = value.X;
            W = value.Y;
            X = value.Z;
        }
    }

    /// <summary>
    /// Writes X, Y and W from the value's three lanes and leaves Z untouched.
    /// </summary>
    [XmlIgnore]
    public ulong3 XYW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(X, Y, W);

        set
        {
            X = value.X;
            Y = value.Y;
            W = value.Z;
        }
    }

    [XmlIgnore]
    public ulong3 XWY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(X, W, Y);

        set
        {
            X = value.X;
            W = value.Y;
            Y = value.Z;
        }
    }

    [XmlIgnore]
    public ulong3 YXW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(Y, X, W);

        set
        {
            Y = value.X;
            X = value.Y;
            W = value.Z;
        }
    }

    [XmlIgnore]
    public ulong3 YWX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(Y, W, X);

        set
        {
            Y = value.X;
            W = value.Y;
            X = value.Z;
        }
    }

    [XmlIgnore]
    public ulong3 WXY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(W, X, Y);

        set
        {
            W = value.X;
            X = value.Y;
            Y = value.Z;
        }
    }

    [XmlIgnore]
    public ulong3 WYX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(W, Y, X);

        set
        {
            W = value.X;
            Y = value.Y;
            X = value.Z;
        }
    }

    /// <summary>
    /// The identity swizzle returns a copy of the whole vector and replaces all four components in
    /// one assignment.
    /// </summary>
    [XmlIgnore]
    public ulong4 XYZW
    {
        readonly get => this;
        set => this = value;
    }

    /// <summary>
    /// Each four-lane setter writes lanes back in the same order its getter reads them, so v.XYWZ =
    /// v.XYWZ leaves v unchanged. Here the value's Z goes to W and its W goes to Z.
    /// </summary>
    [XmlIgnore]
    public ulong4 XYWZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(X, Y, W, Z);

        set
        {
            X = value.X;
            Y = value.Y;
            W = value.Z;
            Z = value.W;
        }
    }

    [XmlIgnore]
    public ulong4 XZYW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(X, Z, Y, W);

        set
        {
            X = value.X;
            Z = value.Y;
            Y = value.Z;
            W = value.W;
        }
    }

    [XmlIgnore]
    public ulong4 XZWY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(X, Z, W, Y);

        set
        {
            X = value.X;
            Z = value.Y;
            W = value.Z;
            Y = value.W;
        }
    }

    [XmlIgnore]
    public ulong4 XWZY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(X, W, Z, Y);

        set
        {
            X = value.X;
            W = value.Y;
            Z = value.Z;
            Y = value.W;
        }
    }

    [XmlIgnore]
    public ulong4 YXZW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(Y, X, Z, W);

        set
        {
            Y = value.X;
            X = value.Y;
            Z = value.Z;
            W = value.W;
        }
    }

    [XmlIgnore]
    public ulong4 YXWZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(Y, X, W, Z);

        set
        {
            Y = value.X;
            X = value.Y;
            W = value.Z;
            Z = value.W;
        }
    }

    [XmlIgnore]
    public ulong4 YZXW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(Y, Z, X, W);

        set
        {
            Y = value.X;
            Z = value.Y;
            X = value.Z;
            W = value.W;
        }
    }

    /// <summary>
    /// Rotates left by one lane: (1, 2, 3, 4) reads as (2, 3, 4, 1). The setter undoes that mapping
    /// by writing the value's W into X.
    /// </summary>
    [XmlIgnore]
    public ulong4 YZWX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(Y, Z, W, X);

        set
        {
            Y = value.X;
            Z = value.Y;
            W = value.Z;
            X = value.W;
        }
    }

    [XmlIgnore]
    public ulong4 YWXZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(Y, W, X, Z);

        set
        {
            Y = value.X;
            W = value.Y;
            X = value.Z;
            Z = value.W;
        }
    }

    [XmlIgnore]
    public ulong4 YWZX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(Y, W, Z, X);

        set
        {
            Y = value.X;
            W = value.Y;
            Z = value.Z;
            X = value.W;
        }
    }

    [XmlIgnore]
    public ulong4 ZXYW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(Z, X, Y, W);

        set
        {
            Z = value.X;
            X = value.Y;
            Y = value.Z;
            W = value.W;
        }
    }

    [XmlIgnore]
    public ulong4 ZXWY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(Z, X, W, Y);

        set
        {
            Z = value.X;
            X = value.Y;
            W = value.Z;
            Y = value.W;
        }
    }

    [XmlIgnore]
    public ulong4 ZYXW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(Z, Y, X, W);

        set
        {
            Z = value.X;
            Y = value.Y;
            X = value.Z;
            W = value.W;
        }
    }

    [XmlIgnore]
    public ulong4 ZYWX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(Z, Y, W, X);

        set
        {
            Z = value.X;
            Y = value.Y;
            W = value.Z;
            X = value.W;
        }
    }

    /// <summary>
    /// Swaps the two halves: (1, 2, 3, 4) reads as (3, 4, 1, 2).
    /// </summary>
    [XmlIgnore]
    public ulong4 ZWXY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(Z, W, X, Y);

        set
        {
            Z = value.X;
            W = value.Y;
            X = value.Z;
            Y = value.W;
        }
    }

    [XmlIgnore]
    public ulong4 ZWYX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(Z, W, Y, X);

        set
        {
            Z = value.X;
            W = value.Y;
            Y = value.Z;
            X = value.W;
        }
    }

    [XmlIgnore]
    public ulong4 WXYZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(W, X, Y, Z);

        set
        {
            W = value.X;
            X = value.Y;
            Y = value.Z;
            Z = value.W;
        }
    }

    [XmlIgnore]
    public ulong4 WXZY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(W, X, Z, Y);

        set
        {
            W = value.X;
            X = value.Y;
            Z = value.Z;
            Y = value.W;
        }
    }

    [XmlIgnore]
    public ulong4 WYXZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(W, Y, X, Z);

        set
        {
            W = value.X;
            Y = value.Y;
            X = value.Z;
            Z = value.W;
        }
    }

    [XmlIgnore]
    public ulong4 WYZX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(W, Y, Z, X);

        set
        {
            W = value.X;
            Y = value.Y;
            Z = value.Z;
            X = value.W;
        }
    }

    [XmlIgnore]
    public ulong4 WZXY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(W, Z, X, Y);

        set
        {
            W = value.X;
            Z = value.Y;
            X = value.Z;
            Y = value.W;
        }
    }

    /// <summary>
    /// Reverses the lanes: (1, 2, 3, 4) reads as (4, 3, 2, 1).
    /// </summary>
    [XmlIgnore]
    public ulong4 WZYX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(W, Z, Y, X);

        set
        {
            W = value.X;
            Z = value.Y;
            Y = value.Z;
            X = value.W;
        }
    }

    /// <summary>
    /// R, G, B and A are aliases for X, Y, Z and W. They use the same storage, so setting R changes
    /// X.
    /// </summary>
    [XmlIgnore]
    public ulong R
    {
        readonly get => X;
        set => X = value;
    }

    [XmlIgnore]
    public ulong G
    {
        readonly get => Y;
        set => Y = value;
    }

    [XmlIgnore]
    public ulong B
    {
        readonly get => Z;
        set => Z = value;
    }

    [XmlIgnore]
    public ulong A
    {
        readonly get => W;
        set => W = value;
    }

    /// <summary>
    /// The color swizzles read through the R, G, B and A aliases. Their setters take the incoming
    /// ulong2's R and G members in that order.
    /// </summary>
    [XmlIgnore]
    public ulong2 RG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong2(R, G);

        set
        {
            R = value.R;
            G = value.G;
        }
    }

    [XmlIgnore]
    public ulong2 RB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong2(R, B);

        set
        {
            R = value.R;
            B = value.G;
        }
    }

    [XmlIgnore]
    public ulong2 GR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong2(G, R);

        set
        {
            G = value.R;
            R = value.G;
        }
    }

    [XmlIgnore]
    public ulong2 GB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong2(G, B);

        set
        {
            G = value.R;
            B = value.G;
        }
    }

    [XmlIgnore]
    public ulong2 BR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong2(B, R);

        set
        {
            B = value.R;
            R = value.G;
        }
    }

    [XmlIgnore]
    public ulong2 BG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong2(B, G);

        set
        {
            B = value.R;
            G = value.G;
        }
    }

    [XmlIgnore]
    public ulong2 AG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong2(A, G);

        set
        {
            A = value.R;
            G = value.G;
        }
    }

    [XmlIgnore]
    public ulong2 AB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong2(A, B);

        set
        {
            A = value.R;
            B = value.G;
        }
    }

    [XmlIgnore]
    public ulong2 GA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong2(G, A);

        set
        {
            G = value.R;
            A = value.G;
        }
    }

    [XmlIgnore]
    public ulong2 BA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong2(B, A);

        set
        {
            B = value.R;
            A = value.G;
        }
    }

    [XmlIgnore]
    public ulong2 RA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong2(R, A);

        set
        {
            R = value.R;
            A = value.G;
        }
    }

    [XmlIgnore]
    public ulong2 AR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong2(A, R);

        set
        {
            A = value.R;
            R = value.G;
        }
    }

    /// <summary>
    /// Setting RGB writes the first three components and leaves A, which is W, untouched.
    /// </summary>
    [XmlIgnore]
    public ulong3 RGB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(R, G, B);

        set
        {
            R = value.R;
            G = value.G;
            B = value.B;
        }
    }

    [XmlIgnore]
    public ulong3 RBG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(R, B, G);

        set
        {
            R = value.R;
            B = value.G;
            G = value.B;
        }
    }

    [XmlIgnore]
    public ulong3 GRB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(G, R, B);

        set
        {
            G = value.R;
            R = value.G;
            B = value.B;
        }
    }

    [XmlIgnore]
    public ulong3 GBR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(G, B, R);

        set
        {
            G = value.R;
            B = value.G;
            R = value.B;
        }
    }

    [XmlIgnore]
    public ulong3 BRG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(B, R, G);

        set
        {
            B = value.R;
            R = value.G;
            G = value.B;
        }
    }

    [XmlIgnore]
    public ulong3 BGR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(B, G, R);

        set
        {
            B = value.R;
            G = value.G;
            R = value.B;
        }
    }

    [XmlIgnore]
    public ulong3 AGB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(A, G, B);

        set
        {
            A = value.R;
            G = value.G;
            B = value.B;
        }
    }

    [XmlIgnore]
    public ulong3 ABG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(A, B, G);

        set
        {
            A = value.R;
            B = value.G;
            G = value.B;
        }
    }

    [XmlIgnore]
    public ulong3 GAB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(G, A, B);

        set
        {
            G = value.R;
            A = value.G;
            B = value.B;
        }
    }

    [XmlIgnore]
    public ulong3 GBA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(G, B, A);

        set
        {
            G = value.R;
            B = value.G;
            A = value.B;
        }
    }

    [XmlIgnore]
    public ulong3 BAG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(B, A, G);

        set
        {
            B = value.R;
            A = value.G;
            G = value.B;
        }
    }

    [XmlIgnore]
    public ulong3 BGA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(B, G, A);

        set
        {
            B = value.R;
            G = value.G;
            A = value.B;
        }
    }

    [XmlIgnore]
    public ulong3 RAB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(R, A, B);

        set
        {
            R = value.R;
            A = value.G;
            B = value.B;
        }
    }

    [XmlIgnore]
    public ulong3 RBA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(R, B, A);

        set
        {
            R = value.R;
            B = value.G;
            A = value.B;
        }
    }

    [XmlIgnore]
    public ulong3 ARB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(A, R, B);

        set
        {
            A = value.R;
            R = value.G;
            B = value.B;
        }
    }

    [XmlIgnore]
    public ulong3 ABR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(A, B, R);

        set
        {
            A = value.R;
            B = value.G;
            R = value.B;
        }
    }

    [XmlIgnore]
    public ulong3 BRA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(B, R, A);

        set
        {
            B = value.R;
            R = value.G;
            A = value.B;
        }
    }

    [XmlIgnore]
    public ulong3 BAR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(B, A, R);

        set
        {
            B = value.R;
            A = value.G;
            R = value.B;
        }
    }

    [XmlIgnore]
    public ulong3 RGA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(R, G, A);

        set
        {
            R = value.R;
            G = value.G;
            A = value.B;
        }
    }

    [XmlIgnore]
    public ulong3 RAG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(R, A, G);

        set
        {
            R = value.R;
            A = value.G;
            G = value.B;
        }
    }

    [XmlIgnore]
    public ulong3 GRA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(G, R, A);

        set
        {
            G = value.R;
            R = value.G;
            A = value.B;
        }
    }

    [XmlIgnore]
    public ulong3 GAR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(G, A, R);

        set
        {
            G = value.R;
            A = value.G;
            R = value.B;
        }
    }

    [XmlIgnore]
    public ulong3 ARG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(A, R, G);

        set
        {
            A = value.R;
            R = value.G;
            G = value.B;
        }
    }

    [XmlIgnore]
    public ulong3 AGR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong3(A, G, R);

        set
        {
            A = value.R;
            G = value.G;
            R = value.B;
        }
    }

    /// <summary>
    /// Whole-vector alias in color order, equivalent to XYZW.
    /// </summary>
    [XmlIgnore]
    public ulong4 RGBA
    {
        readonly get => this;
        set => this = value;
    }

    /// <summary>
    /// The getter is written with X, Y, Z and W names and the setter with R, G, B and A names.
    /// Because R = X, G = Y, B = Z and A = W, both describe the same mapping (R, G, A, B).
    /// </summary>
    [XmlIgnore]
    public ulong4 RGAB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(X, Y, W, Z);

        set
        {
            R = value.R;
            G = value.G;
            A = value.B;
            B = value.A;
        }
    }

    [XmlIgnore]
    public ulong4 RBGA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(X, Z, Y, W);

        set
        {
            R = value.R;
            B = value.G;
            G = value.B;
            A = value.A;
        }
    }

    [XmlIgnore]
    public ulong4 RBAG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(X, Z, W, Y);

        set
        {
            R = value.R;
            B = value.G;
            A = value.B;
            G = value.A;
        }
    }

    [XmlIgnore]
    public ulong4 RAGB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(X, W, Y, Z);

        set
        {
            R = value.R;
            A = value.G;
            G = value.B;
            B = value.A;
        }
    }

    [XmlIgnore]
    public ulong4 RABG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(X, W, Z, Y);

        set
        {
            R = value.R;
            A = value.G;
            B = value.B;
            G = value.A;
        }
    }

    [XmlIgnore]
    public ulong4 GRBA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(Y, X, Z, W);

        set
        {
            G = value.R;
            R = value.G;
            B = value.B;
            A = value.A;
        }
    }

    [XmlIgnore]
    public ulong4 GRAB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(Y, X, W, Z);

        set
        {
            G = value.R;
            R = value.G;
            A = value.B;
            B = value.A;
        }
    }

    [XmlIgnore]
    public ulong4 GBRA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(Y, Z, X, W);

        set
        {
            G = value.R;
            B = value.G;
            R = value.B;
            A = value.A;
        }
    }

    [XmlIgnore]
    public ulong4 GBAR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(Y, Z, W, X);

        set
        {
            G = value.R;
            B = value.G;
            A = value.B;
            R = value.A;
        }
    }

    [XmlIgnore]
    public ulong4 GARB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(Y, W, X, Z);

        set
        {
            G = value.R;
            A = value.G;
            R = value.B;
            B = value.A;
        }
    }

    [XmlIgnore]
    public ulong4 GABR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(Y, W, Z, X);

        set
        {
            G = value.R;
            A = value.G;
            B = value.B;
            R = value.A;
        }
    }

    [XmlIgnore]
    public ulong4 BRGA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(Z, X, Y, W);

        set
        {
            B = value.R;
            R = value.G;
            G = value.B;
            A = value.A;
        }
    }

    [XmlIgnore]
    public ulong4 BRAG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(Z, X, W, Y);

        set
        {
            B = value.R;
            R = value.G;
            A = value.B;
            G = value.A;
        }
    }

    [XmlIgnore]
    public ulong4 BGRA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(Z, Y, X, W);

        set
        {
            B = value.R;
            G = value.G;
            R = value.B;
            A = value.A;
        }
    }

    [XmlIgnore]
    public ulong4 BGAR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(Z, Y, W, X);

        set
        {
            B = value.R;
            G = value.G;
            A = value.B;
            R = value.A;
        }
    }

    [XmlIgnore]
    public ulong4 BARG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(Z, W, X, Y);

        set
        {
            B = value.R;
            A = value.G;
            R = value.B;
            G = value.A;
        }
    }

    [XmlIgnore]
    public ulong4 BAGR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(Z, W, Y, X);

        set
        {
            B = value.R;
            A = value.G;
            G = value.B;
            R = value.A;
        }
    }

    /// <summary>
    /// Moves alpha to the front: (1, 2, 3, 4) reads as (4, 1, 2, 3). Assigning it back writes
    /// value.R into A, value.G into R, and so on.
    /// </summary>
    [XmlIgnore]
    public ulong4 ARGB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(W, X, Y, Z);

        set
        {
            A = value.R;
            R = value.G;
            G = value.B;
            B = value.A;
        }
    }

    [XmlIgnore]
    public ulong4 ARBG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(W, X, Z, Y);

        set
        {
            A = value.R;
            R = value.G;
            B = value.B;
            G = value.A;
        }
    }

    [XmlIgnore]
    public ulong4 AGRB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(W, Y, X, Z);

        set
        {
            A = value.R;
            G = value.G;
            R = value.B;
            B = value.A;
        }
    }

    [XmlIgnore]
    public ulong4 AGBR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(W, Y, Z, X);

        set
        {
            A = value.R;
            G = value.G;
            B = value.B;
            R = value.A;
        }
    }

    [XmlIgnore]
    public ulong4 ABRG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(W, Z, X, Y);

        set
        {
            A = value.R;
            B = value.G;
            R = value.B;
            G = value.A;
        }
    }

    /// <summary>
    /// Reverses the color order: (1, 2, 3, 4) reads as (4, 3, 2, 1). The setter applies the same
    /// reversal, so a round trip leaves the vector unchanged.
    /// </summary>
    [XmlIgnore]
    public ulong4 ABGR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new ulong4(W, Z, Y, X);

        set
        {
            A = value.R;
            B = value.G;
            G = value.B;
            R = value.A;
        }
    }
}
